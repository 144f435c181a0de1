using UnityEngine;

public class reload : MonoBehaviour {

	// Use this for initialization
	public bool DeleteAllPrefs;
	/// <summary>
	/// Static, so the mute choice survives returning to this scene; Start reapplies it.
	/// </summary>
	public static bool isMute;
	public static string levelDifficulty;
	public static int highScore = 0;
	
	public GUIStyle textStyle;
	public GUIStyle highScoreStyle;

	public Transform easyBtn;
	public Transform mediumBtn;
	public Transform hardBtn;
	
	public GameObject unmuteBtn;
	public GameObject muteBtn;
	
	string highScoreText;
	
	void Start () {
	
	if(DeleteAllPrefs)
	{
		PlayerPrefs.DeleteAll(); //for our own testing: deletes all saved data
	}
	highScoreText = "HighScore: ";

	// Keeps exactly one of muteBtn and unmuteBtn active, matching isMute.
	if(isMute)
	{    
		audio.Stop();
		muteBtn.SetActive(true);
		unmuteBtn.SetActive(false);
	}
	else
	{
		audio.Play();
		unmuteBtn.SetActive(true);
		muteBtn.SetActive(false);
		
	}

	// Gives 0 when the key was never saved.
	highScore = PlayerPrefs.GetInt("Highscore", 0);
	
	// Difficulty resets to Easy each time this scene starts.
	levelDifficulty = "Easy";

	}
	
	// Update is called once per frame
	void Update () {
			// A default Touch has phase Began, so with no touches none of the Ended checks below
			// pass.
			Touch touch = new Touch();

		if (Input.touchCount > 0){
			touch = Input.GetTouch(0);
		}

		// A zero-direction ray hits only the collider under that point.
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint( Input.mousePosition), Vector2.zero);

		// Escape is also the Android back button, so back quits from the menu.
		if (Input.GetKey(KeyCode.Escape)) 
		{
			Application.Quit();
		}


		if(hit.collider != null) // si on touche un boutonnnnn!
		{		
			// Loads the scene at build index 1.
			if(hit.collider.gameObject.tag == "MainMenu/Play" && touch.phase == TouchPhase.Ended) //On Tap 'Play Button'
			{		
				Application.LoadLevel(1);
				
				print("work");
			}

			if(hit.collider.gameObject.tag == "MainMenu/EasyButton" && touch.phase == TouchPhase.Ended) //On Tap 'Easy Button'
			{
				levelDifficulty = "Easy";
				// Buttons sit at x 4.7 (left) or 6.5 (right); exact comparison relies on positions
				// holding these literal values.
				if( mediumBtn.position.x == 6.5f) 
				//if Medium is to the right, teleport it to the left
				{
					// Going through Vector2 and back sets z to 0.
					Vector2 pos = mediumBtn.position;
					pos.x = 4.7f;
					mediumBtn.position = pos;

				}
				if( hardBtn.position.x == 6.5f )
				//if Hard is to the right, teleport it to the left
				{
					Vector2 pos = hardBtn.position;
					pos.x = 4.7f;
					hardBtn.position = pos;				
				}

				// The tapped button moves right, marking it as selected.
				if( hit.transform.position.x == 4.7f )
				//if is on the left, teleport it to the right
				{
					Vector2 pos = hit.transform.position;
					pos.x = 6.5f;
					hit.transform.position = pos;				
				}	 
			}			
			if(hit.collider.gameObject.tag == "MainMenu/MediumButton" && touch.phase == TouchPhase.Ended) //On Tap 'Medium Button'
			{
				levelDifficulty = "Medium";

				if( easyBtn.position.x == 6.5f) 
				//if Easy is to the right, teleport it to the left
				{
					Vector2 pos = easyBtn.position;
					pos.x = 4.7f;
					easyBtn.position = pos;

				}
				if( hardBtn.position.x == 6.5f )
				//if Hard is to the right, teleport it to the left
				{
					Vector2 pos = hardBtn.position;
					pos.x = 4.7f;
					hardBtn.position = pos;				
				}

				if( hit.transform.position.x == 4.7f )
				//if is on the left, teleport it to the right
				{
					Vector2 pos = hit.transform.position;
					pos.x = 6.5f;
					hit.transform.position = pos;				
				}			
			}
			if(hit.collider.gameObject.tag == "MainMenu/HardButton" && touch.phase == TouchPhase.Ended) //On Tap 'Hard Button'
			{
				levelDifficulty = "Hard";

				if( mediumBtn.position.x == 6.5f) 
				//if Medium is to the right, teleport it to the left
				{
					Vector2 pos = mediumBtn.position;
					pos.x = 4.7f;
					mediumBtn.position = pos;

				}
				if( easyBtn.position.x == 6.5f )
				//if Easy is to the right, teleport it to the left
				{
					Vector2 pos = easyBtn.position;
					pos.x = 4.7f;
					easyBtn.position = pos;				
				}

				if( hit.transform.position.x == 4.7f )
				//if is on the left, teleport it to the right
				{
					Vector2 pos = hit.transform.position;
					pos.x = 6.5f;
					hit.transform.position = pos;				
				}			
			}
			
			// Tapping the unmute button mutes; the two buttons then swap visibility.
			if(hit.collider.gameObject.tag == "MainMenu/UnMuteButton" && touch.phase == TouchPhase.Ended) 
			{
				audio.Stop();
				isMute = true;
				muteBtn.SetActive(true);
				unmuteBtn.SetActive(false);

			}
			
			if(hit.collider.gameObject.tag == "MainMenu/MuteButton" && touch.phase == TouchPhase.Ended) 
			{
				// The guard keeps a playing track from restarting at the beginning.
				if(!audio.isPlaying){
				audio.Play();
					
				}
				isMute = false;
				
				muteBtn.SetActive(false);
				unmuteBtn.SetActive(true);


			}
			
			if(hit.collider.gameObject.tag == "MainMenu/CrossButton" && touch.phase == TouchPhase.Ended) 
			{
				Application.Quit();
			}
		}

	}
	
	void OnGUI()
	{
		// Positions scale with the screen. Sizes use integer division, e.g. 1080 / 8 = 135 pixels
		// wide.
		GUI.Label (new Rect (Screen.width*0.3f, Screen.height*0.8f, Screen.width/8, Screen.height/8), highScoreText, textStyle);
		GUI.Label (new Rect (Screen.width*0.6f, Screen.height*0.8f, Screen.width/8, Screen.height/8), highScore.ToString(), highScoreStyle);
	}
	
}
