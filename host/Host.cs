using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Unity's part: registers the scenes, runs frames of 1/60 s and reads the commands. Each command
/// runs at least one frame.
/// </summary>
public static class Host {

	public static void Start (string scene) {
		Engine.RegisterScene ("Splash", Scenes.Splash);
		Engine.RegisterScene ("CircleSwipe", Scenes.Game);
		Engine.RegisterScene ("Basics", Scenes.Basics);
		Engine.RegisterScene ("Sequences", Scenes.Sequences);
		Engine.LoadScene (scene);
	}

	public static void Run (string line) {
		string[] words = line.Trim ().Split (new char[] { ' ' }, 2);
		string arg = words.Length > 1 ? words[1].Trim () : "";
		try {
			switch (words[0]) {
			case "":
				return;
			case "wait":
				Frames ((int)Math.Round (float.Parse (arg, CultureInfo.InvariantCulture) * 60f));
				return;
			case "click":
				GameObject target = GameObject.Find (arg);
				Button button = target != null ? target.GetComponent<Button> () : null;
				if (button != null && button.enabled) button.onClick.Invoke ();
				else Console.WriteLine ("no enabled button on " + arg);
				break;
			case "press":
			case "release":
				UnityAction[] pair;
				if (GameObject.Find (arg) != null && Scenes.presses.TryGetValue (arg, out pair)) pair[words[0] == "press" ? 0 : 1] ();
				else Console.WriteLine ("nothing to " + words[0] + " on " + arg);
				break;
			case "key":
				if (arg != "right" && arg != "left" && arg != "escape") goto default;
				KeyCode key = arg == "right" ? KeyCode.RightArrow : arg == "left" ? KeyCode.LeftArrow : KeyCode.Escape;
				Engine.PressKey (key);
				Frames (1);
				Engine.ReleaseKey (key);
				break;
			case "swipe":
				if (arg != "right" && arg != "left") goto default;
				// One touch across the screen.
				float from = arg == "right" ? 0.2f : 0.8f;
				Engine.SetTouch (new Vector2 (Screen.width * from, Screen.height / 2), TouchPhase.Began);
				Frames (1);
				Engine.SetTouch (new Vector2 (Screen.width * (1f - from), Screen.height / 2), TouchPhase.Ended);
				break;
			case "answer":
				if (arg != "yes" && arg != "no") goto default;
				NativeDevice.Answer (arg == "yes" ? MNDialogResult.YES : MNDialogResult.NO);
				break;
			case "show":
				Show ();
				break;
			case "quit":
				Application.Quit ();
				return;
			default:
				Console.WriteLine ("commands: wait S, click NAME, press NAME, release NAME, key right|left|escape, swipe right|left, answer yes|no, show, quit");
				break;
			}
		} catch (Exception e) {
			Debug.LogException (e);
		}
		Frames (1);
	}

	static void Frames (int count) {
		for (int i = 0; i < Math.Max (count, 1) && !Engine.quit; i++) Engine.Frame ();
	}

	// Each active object: name, position, scale and, where it has them, turn, text, colour and material.
	static void Show () {
		foreach (GameObject o in Engine.ActiveObjects ()) {
			string line = o.name + " pos " + o.transform.position + " scale " + o.transform.localScale;
			if (o.transform.rotation.eulerAngles != Vector3.zero) line += " rot " + o.transform.rotation.eulerAngles;
			if (o.GetComponent<Text> () != null) line += " text \"" + o.GetComponent<Text> ().text + "\"";
			if (o.GetComponent<Graphic> () != null) line += " color " + o.GetComponent<Graphic> ().color;
			if (o.GetComponent<MeshRenderer> () != null && o.GetComponent<MeshRenderer> ().enabled) line += " material " + o.GetComponent<MeshRenderer> ().material;
			Console.WriteLine (line);
		}
	}
}
