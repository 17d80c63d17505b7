// The start. Unity can't run here, so this console program does the engine's host part and no more: it builds a
// scene's objects (Scenes.cs), runs Awake and Start, runs frames, feeds the typed input and prints what a player sees.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Host {
	/// <summary>
	/// Every Frame moves Time.time on by this much, so one second of "wait" is 50 frames.
	/// </summary>
	public const float frameTime = 0.02f;
	/// <summary>
	/// All three map levels build the same Scenes.Map scene. A name missing here is reported by
	/// Load as "no scene".
	/// </summary>
	private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> {
		{ "Story", Scenes.Story }, { "LevelSelection", Scenes.LevelSelection },
		{ "Map_1", Scenes.Map }, { "Map_2", Scenes.Map }, { "Map_3", Scenes.Map }
	};

	public static void Main() {
		// The story scene comes first; after that, each input line is one command until input
		// ends.
		Load("Story");
		string line;
		while((line = Console.ReadLine()) != null)
			Run(line);
	}

	//this runs one command, then loads the level that it asked for
	public static void Run(string line) {
		// At most three parts, so the last one keeps its spaces: "message 1 Enemies ahead" gives
		// "message", "1" and "Enemies ahead". A missing word throws an index error, which the
		// catch below prints.
		string[] words = line.Trim().Split(' ', 3);
		try {
			switch(words[0]) {
			case "click":
				// A click runs no frame; it only sends the mouse pair, and objects without those
				// methods are passed over in silence.
				GameObject clicked = Named(words[1]);
				clicked.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
				clicked.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
				break;
			case "send":
				Named(words[1]).SendMessage(words[2]);
				break;
			case "touch":
				GUITexture button = (GUITexture)Named(words[1]).GetComponent(typeof(GUITexture));
				if(!button)
					throw new ArgumentException(words[1] + " has no GUITexture");
				Rect place = button.GetScreenRect();
				// The touch lands at the centre of the button's screen rect, as a Began frame and
				// then an Ended frame. The list is emptied afterwards so later frames see no
				// touch.
				foreach(TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended }) {
					Input.touches = new[] { new Touch { position = new Vector2(place.x + place.width / 2, place.y + place.height / 2), phase = phase } };
					Frame();
				}
				Input.touches = new Touch[0];
				break;
			case "press":
				// Only a button drawn in the last OnGUI pass can be pressed. GUI.pressed makes
				// Button return true in one extra pass and is cleared before the frame, so the
				// press counts once.
				if(!GUI.drawn.Contains("button \"" + words[1] + "\""))
					throw new ArgumentException("no button " + words[1]);
				GUI.pressed = words[1];
				DrawGUI();
				GUI.pressed = null;
				Frame();
				break;
			case "wait":
				// Seconds are rounded to whole frames: "wait 0.1" runs 5, and anything under 0.01
				// runs none.
				for(int frames = (int)Math.Round(float.Parse(words[1]) / frameTime); frames > 0; frames--)
					Frame();
				break;
			case "message":
				// Uses Object's bool conversion to skip objects whose GetComponent gave null,
				// taking the first GameUI in scene order.
				GameUI gameUI = (GameUI)GameObject.objects.Select(obj => obj.GetComponent(typeof(GameUI))).FirstOrDefault(component => component);
				if(!gameUI)
					throw new ArgumentException("no GameUI in this scene");
				gameUI.ShowMessage(words[2], float.Parse(words[1]));
				break;
			case "pref":
				PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
				break;
			case "show":
				Show();
				break;
			default:
				throw new ArgumentException("unknown command " + words[0]);
			}
		} catch(Exception e) {
			// A failing command prints one error line and the loop goes on. A level requested
			// before the failure is still loaded below.
			Console.WriteLine("error: " + line + ": " + e.Message);
		}
		// LoadLevel only records the name, so the rest of this command still runs in the old scene
		// and the switch happens here.
		if(Application.levelToLoad != null)
			Load(Application.levelToLoad);
	}

	public static void Load(string level) {
		// Cleared before the new scene runs. A LoadLevel made during this load's Awake, Start or
		// first frame stays recorded and is loaded at the end of the next command.
		Application.levelToLoad = null;
		if(!scenes.ContainsKey(level)) {
			Console.WriteLine("error: no scene " + level);
			return;
		}
		GameObject.objects.Clear();
		// Pending coroutines are dropped with the old objects, so none resume in the new scene.
		// Prefs, GUI state, the clock and static script fields carry over.
		MonoBehaviour.waiting.Clear();
		scenes[level]();
		// Awake and Start reach every component, active or not, and every Awake finishes before
		// any Start.
		Each("Awake", true);
		Each("Start", true);
		Console.WriteLine("level loaded: " + level);
		// One frame right away gives an OnGUI record, so "press" can find the scene's first
		// buttons.
		Frame();
	}

	private static GameObject Named(string name) {
		GameObject obj = GameObject.Find(name);
		if(!obj)
			throw new ArgumentException("no object " + name);
		return obj;
	}

	private static void Frame() {
		Time.deltaTime = frameTime;
		Time.time += frameTime;
		// The order within a frame is Update, then due coroutines, then OnGUI.
		Each("Update", false);
		MonoBehaviour.ResumeCoroutines();
		DrawGUI();
	}

	//this is one OnGUI pass; a press is an extra pass in its frame, as the engine makes for a mouse event
	private static void DrawGUI() {
		GUI.drawn.Clear();
		// Color and skin are reset before each pass, so a value one OnGUI set doesn't carry into
		// the next pass.
		GUI.color = Color.white;
		GUI.skin = new GUISkin();
		Each("OnGUI", false);
	}

	//this calls the method on every component, or only on enabled behaviours of active objects
	private static void Each(string method, bool everyComponent) {
		// Both lists are copied first, so objects or components added during a call don't break
		// the loop; they are only called from the next pass on.
		foreach(GameObject obj in GameObject.objects.ToArray())
			foreach(Component component in obj.components.ToArray())
				if(everyComponent || (obj.activeSelf && component is Behaviour && ((Behaviour)component).enabled))
					GameObject.Call(component, method);
	}

	private static void Show() {
		foreach(GameObject obj in GameObject.objects) {
			string line = obj.name + (obj.activeSelf ? "" : " (inactive)") + ("Untagged" == obj.tag ? "" : " tag " + obj.tag);
			GUITexture button = (GUITexture)obj.GetComponent(typeof(GUITexture));
			if(button)
				line += " texture " + (button.texture ? button.texture.name : "none");
			AudioSource audio = (AudioSource)obj.GetComponent(typeof(AudioSource));
			if(audio)
				line += " audio " + (audio.enabled ? "on" : "off") + " volume " + audio.volume;
			// Position and rotation are printed only when they differ from their defaults, so
			// lines stay short.
			if(!obj.transform.position.Equals(Vector3.zero))
				line += " position " + obj.transform.position;
			if(!obj.transform.rotation.Equals(Quaternion.identity))
				line += " rotation " + obj.transform.rotation;
			foreach(MonoBehaviour script in obj.components.OfType<MonoBehaviour>().Where(script => !script.enabled))
				line += " " + script.GetType().Name + " disabled";
			Console.WriteLine(line);
		}
		Console.WriteLine("prefs: " + string.Join(", ", PlayerPrefs.saved.Select(pref => pref.Key + " " + pref.Value)));
		Console.WriteLine("lockCursor " + Screen.lockCursor + ", aimPressed " + WeaponScript.aimPressed);
		foreach(string drawing in GUI.drawn)
			Console.WriteLine("drawn: " + drawing);
	}
}
