using UnityEngine;
using System.Collections;

public class player : MonoBehaviour {
	public AudioClip aoundfx;
	public AudioClip birdthud;
	public AudioClip birdflap;
	public AnimationClip load;
	
	/// <summary>
	/// Set only by a collision. It blocks all input until the scene reloads.
	/// </summary>
	public bool death;
	public Vector2 jumpForce = new Vector2(0, 300);
	public Vector2 backForce = new Vector2(-50, -10);
	/// <summary>
	/// Static, so it is shared across instances and scene reloads. It gates all per-frame logic
	/// below.
	/// </summary>
	public static bool start = true;
	
	public Animator animator;
	public obstacles obs;

	// Use this for initialization
	void Start () {
	
	 // Time stays frozen until the first tap or space release sets timeScale to 1.
	 Time.timeScale = 0;
	 
	 //We are getting the component Animator.
	 animator = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
	if (obstacles.state)
	{
	print ("work");
	}
	//We can use go ahead and control our player's movements such as even tap input.
	if (start)
	{
	   if(!death)
	   { 
		  //We loop through to retrieve the touch data.
	      for(int i = 0; i < Input.touchCount; i ++)
	      {
	         //We wait for the user to tap on the screen. When the tap occurs, we will make our bird fly. 
	         if(Input.GetTouch(i).phase == TouchPhase.Began)
	         {
	         // The first tap starts the run: it unfreezes time and flags obstacles as started.
	         obstacles.state = true;
		     Time.timeScale = 1;
		     //We are going to eliminate all vertical velocity and add the positional force to control the bird's 'flappiness.'
		     rigidbody2D.velocity = Vector2.zero;
		     // Because velocity is zeroed first, every flap gives the same lift whatever the fall
		     // speed.
		     rigidbody2D.AddForce(jumpForce);
		     AudioSource.PlayClipAtPoint(birdflap, transform.position);
	         }
	      }
	      
	      // Releasing space acts exactly like a tap.
	      if (Input.GetKeyUp("space")){
	      
	      	   obstacles.state = true;
		     Time.timeScale = 1;
		       	     
		     rigidbody2D.velocity = Vector2.zero;
		     rigidbody2D.AddForce(jumpForce);
		     AudioSource.PlayClipAtPoint(birdflap, transform.position);
	      }
	   		
	     rigidbody2D.AddForce(backForce);//No touch needed to make the bird fall to the ground.
	      }
	      
	      // Runs even after death, so a dead bird leaving the left or bottom edge still reloads
	      // the level.
	      Vector3 screenPosition = Camera.main.WorldToScreenPoint(transform.position);
	      if(screenPosition.x < 0 || screenPosition.y < 0)
	      {
	         //We will use a private method here so we won't end up writing repeated lines of code.
	         Die();    
	      }
	     
	      if(screenPosition.y > Screen.height){
	      
	         screenPosition.y = screenPosition.y - 5;
	         transform.position = Camera.main.ScreenToWorldPoint(screenPosition);
	      }
	      
	      
	      
	   }
	}
	
	//catch the collision event from component colliders
	void OnCollisionEnter2D(Collision2D other)
	{
	   // This is when the bird dies which will complete a collision.
	   death = true;
	   
	   //When the bird dies we set the death variable to true and start the death animation.
	   animator.SetInteger("AnimState",1);
	   AudioSource.PlayClipAtPoint(birdthud, transform.position);
	}
	
	//And another method so we aren't dealing with code repetition.
	private void Die()
	{
	   //Once the player dies, we will also want to reload the level so we may be able to start the game all over again rather than the title
	   //screen.
	   AudioSource.PlayClipAtPoint(aoundfx, transform.position);
			StartCoroutine (onAttack ());
	   // Stops Update, so Die runs once; the coroutine goes on and reloads the level.
	   enabled = false;
	}
	
	
	
	
 	IEnumerator onAttack(){
			yield return new WaitForSeconds (20f);
			// timeScale is static and survives the reload; Start sets it back to 0 for the next run.
			Application.LoadLevel(Application.loadedLevel);//This reloads the current level.
	}
	
}
