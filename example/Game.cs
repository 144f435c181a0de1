// The host's part, that Unity plays in the game: builds each scene's objects in code, reads typed commands
// from standard input, one a line, and runs frames.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Main feeds standard input to Run; the tests call Start, Run and Find directly, so scene building
/// and command parsing all live here.
/// </summary>
public static class Game
{
	static void Main()
	{
		Start();
		string line;
		// Stops at the end of input, when ReadLine gives null, or as soon as Run reports that a
		// frame quit the game; Run reports its own errors and returns false.
		while ((line = Console.ReadLine()) != null && !Run(line)) { }
	}

	public static void Start()
	{
		// The order sets the level indexes: Load(0) builds the menu, and LoadLevel by number or by
		// name, like the load command, resolves to a position in this array.
		Host.levels = new[] { "menu", "worlds", "level 1", "flappy", "samples" };
		Host.build = Build;
		Host.Load(0);
	}

	/// <summary>
	/// Searches every object, inactive ones included, and gives null when no object has the name,
	/// so a command below that uses the result throws and is reported.
	/// </summary>
	public static GameObject Find(string name) { return Host.objects.FirstOrDefault(o => o.name == name); }

	// Runs one command line; true once the game has quit in a frame.
	public static bool Run(string line)
	{
		// Empty entries are dropped, so extra spaces do no harm; a blank line leaves w empty, and
		// w[0] throws into the catch.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// The words after the command, joined by single spaces, so a name with a space such as
		// level 1 stays whole.
		string rest = string.Join(" ", w.Skip(1));
		try
		{
			switch (w[0])
			{
				// An unknown name gives index -1, on which Host.Load throws; the catch reports the
				// line.
				case "load": Host.Load(Array.IndexOf(Host.levels, rest)); break;
				case "frame":
					// frame N runs N frames, one by default and none for 0, and stops early,
					// returning true, on the frame in which the game quits.
					for (int i = w.Length > 1 ? int.Parse(w[1]) : 1; i > 0; i--)
					{
						Host.Frame();
						if (Host.quit) return true;
					}
					break;
				// Host.Frame empties held and released after every frame, so a key or a key
				// release counts for the next frame only.
				case "key": Input.held.Add(rest); break;
				case "keyup": Input.released.Add(rest); break;
				case "axis":
					// Axes are never cleared, so a tilt set here lasts until the next axis
					// command.
					Input.axes["Horizontal"] = float.Parse(w[1]);
					Input.axes["Vertical"] = float.Parse(w[2]);
					break;
				case "touch":
					// The phase is matched ignoring case, so touch ended works; like a key, the
					// touch lasts one frame.
					Touch touch = new Touch { phase = Enum.Parse<TouchPhase>(w[1], true), position = new Vector2(float.Parse(w[2]), float.Parse(w[3])) };
					if (w.Length > 5) touch.deltaPosition = new Vector2(float.Parse(w[4]), float.Parse(w[5]));
					Input.touches.Add(touch);
					// The touch also moves the mouse position, so a later mousedown hits what the
					// touch was over.
					Input.mousePosition = touch.position;
					break;
				case "mouse": Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0); break;
				case "mousedown":
				case "mouseup":
					// The mouse point goes through the main camera into world space, and Physics2D
					// picks the first collider whose 1 x 1 box holds it; with nothing there the
					// collider is null and the next line throws.
					Collider2D under = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero).collider;
					under.gameObject.SendMessage(w[0] == "mousedown" ? "OnMouseDown" : "OnMouseUp");
					break;
				case "click": Find(rest).SendMessage("OnClick"); break;
				// During the next frame, the first GUI button drawn with this caption returns
				// true; Host.Frame clears the press after that frame either way.
				case "gui": Host.press = rest; break;
				// Sends the second object's Collider, Marble's by default; when that object or its
				// collider is missing, the argument is null.
				case "enter": Find(w[1]).SendMessage("OnTriggerEnter", Find(w.Length > 2 ? w[2] : "Marble")?.GetComponent<Collider>()); break;
				case "hit": Find(rest).SendMessage("OnCollisionEnter2D", new Collision2D()); break;
				case "show": Show(); break;
				default: throw new FormatException("no such command");
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("cannot read: " + line + " (" + e.Message + ")");
		}
		return false;
	}

	static void Show()
	{
		foreach (GameObject o in Host.Active())
		{
			string s = o.name + " " + o.transform.position;
			if (o.transform.eulerAngles != new Vector3()) s += " rotation " + o.transform.eulerAngles;
			Animator animator = o.GetComponent<Animator>();
			if (animator != null) s += string.Concat(animator.values.Select(v => " " + v.Key + "=" + v.Value));
			Rigidbody body = o.GetComponent<Rigidbody>();
			if (body != null) s += " velocity " + body.velocity + (body.isKinematic ? " kinematic" : "");
			Camera camera = o.GetComponent<Camera>();
			if (camera != null) s += " " + camera.rect + " size " + camera.orthographicSize;
			AudioSource audio = o.GetComponent<AudioSource>();
			if (audio != null) s += audio.isPlaying ? " audio playing" : " audio stopped";
			AdMobPlugin ad = o.GetComponent<AdMobPlugin>();
			if (ad != null) s += " banner " + ad.adUnitId + " " + ad.adSize + (ad.requested ? " requested" : "") + (ad.shown ? " shown" : "");
			Console.WriteLine(s);
		}
		// Every public static field of the game's assembly, constants left out, printed with its
		// current value.
		foreach (Type t in typeof(reload).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsLiteral))
				Console.WriteLine(t.Name + "." + f.Name + " = " + f.GetValue(null));
		Console.WriteLine("level " + Application.loadedLevel + ", timeScale " + Time.timeScale);
		Console.WriteLine("PlayerPrefs:" + string.Concat(PlayerPrefs.ints.Select(p => " " + p.Key + "=" + p.Value)));
		Console.WriteLine("GUI: " + string.Join(" | ", Host.drawn));
	}

	/// <summary>
	/// AddComponent runs each component's Awake as it is added, in the order given, so an Awake
	/// finds only the components added before it.
	/// </summary>
	static GameObject Make(string name, float x, float y, params Type[] types)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		foreach (Type t in types) o.AddComponent(t);
		return o;
	}

	static GameObject Make(string name, params Type[] types) { return Make(name, 0, 0, types); }

	static T Make<T>(string name, params Type[] others) where T : Component { return Make(name, others.Append(typeof(T)).ToArray()).GetComponent<T>(); }

	static GameObject Button(string name, float x, float y, string tag)
	{
		GameObject o = Make(name, x, y, typeof(Collider2D));
		o.tag = "MainMenu/" + tag;
		return o;
	}

	static void Build(string scene)
	{
		// Every scene gets this camera, tagged MainCamera for Camera.main; at z -10 with the
		// default size 5, one world unit is 600 / 2 / 5 = 60 pixels, centred on screen point (400,
		// 300).
		GameObject camera = Make("Main Camera", 0, 0, typeof(Camera));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		switch (scene)
		{
			case "menu":
				camera.AddComponent<AudioSource>();
				reload menu = camera.AddComponent<reload>();
				Button("Play", 0, 2, "Play");
				menu.easyBtn = Button("Easy", 6.5f, 0, "EasyButton").transform;
				menu.mediumBtn = Button("Medium", 4.7f, -1.5f, "MediumButton").transform;
				menu.hardBtn = Button("Hard", 4.7f, -3, "HardButton").transform;
				// Mute and UnMute share one spot; a touch there hits whichever active one comes
				// first in the object list.
				menu.unmuteBtn = Button("UnMute", -6, 4, "UnMuteButton");
				menu.muteBtn = Button("Mute", -6, 4, "MuteButton");
				Button("Cross", 6, 4, "CrossButton");
				Make("Exit", typeof(exit));
				Make("More", typeof(more));
				for (int i = 1; i <= 4; i++) Make<move_ad>("Ad" + i).ad_id = i;
				Make("Extra", typeof(extraclic));
				Make("ExtraPanel", typeof(Animator), typeof(extra));
				Make("PlayButton", typeof(playbuttoncontroller));
				Make<menu>("ImageButton").btnTexture = new Texture2D { name = "button" };
				Make("Ads", typeof(AdMobPlugin), typeof(addds));
				break;
			case "worlds":
				Make("Level1", typeof(extraclick1));
				Make<checkavailable>("Level2").number = 2;
				Make<checkavailable>("Level3").number = 3;
				break;
			case "level 1":
				// The marble is made first, so target is set after MarbleCamera's Awake but before
				// its first LateUpdate.
				camera.AddComponent<MarbleCamera>().target = Make("Marble", typeof(Rigidbody), typeof(Collider), typeof(MarbleControl)).transform;
				Make<boost>("Boost").x = 12;
				Make("CameraZone", typeof(relative_height));
				Make("Button1", typeof(portalbutton));
				Make("Button2", typeof(portalbutton2));
				Make("Button3", typeof(portalbutton3));
				Make("Lift1", typeof(Animator), typeof(btnlift));
				Make("Lift2", typeof(Animator), typeof(btnlift2));
				Make("Lift3", typeof(Animator), typeof(btnlift3));
				// A kinematic crate is skipped when Host.Frame moves bodies by their velocity.
				Make<Rigidbody>("Crate", typeof(rigidon)).isKinematic = true;
				Make("Finish", typeof(loadlevel));
				Make("Complete", typeof(Animator), typeof(complete));
				Make("Pause", typeof(pause));
				Make("Popup", typeof(Animator), typeof(popup));
				Make("PausePopup", typeof(Animator), typeof(popup_pause));
				Make("Restart", typeof(reloader));
				break;
			case "flappy":
				player bird = Make<player>("Bird", typeof(Rigidbody2D), typeof(Animator));
				bird.birdflap = new AudioClip { name = "flap" };
				bird.birdthud = new AudioClip { name = "thud" };
				bird.aoundfx = new AudioClip { name = "fall" };
				Make("Obstacle", 6, 2, typeof(obstacles), typeof(Rigidbody2D));
				break;
			case "samples":
				Make("MoveCube", typeof(MoveSample));
				Make("RotateCube", typeof(RotateSample));
				Make("Info", typeof(SampleInfo));
				UIViewport viewport = Make<UIViewport>("Viewport", typeof(Camera));
				viewport.topLeft = Make("TopLeft", -4, 2).transform;
				viewport.bottomRight = Make("BottomRight", 4, -2).transform;
				Make("Drag", typeof(move), typeof(Collider2D));
				Make("Finger", typeof(Animator), typeof(touch));
				Make("Pan", typeof(projectile));
				Make("Button", typeof(portalbutton));
				Make("Gate", typeof(Animator), typeof(btnobs1));
				break;
		}
	}
}
