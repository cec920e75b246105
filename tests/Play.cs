using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the host as a new run of the program would: a fresh engine, no saved values and
/// its own output. A script error fails the test.
/// </summary>
public abstract class Play : IDisposable {
	readonly StringWriter output = new StringWriter ();
	readonly TextWriter stdout = Console.Out;
	readonly TextWriter stderr = Console.Error;

	protected Play () {
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", Path.Combine (Path.GetTempPath (), "swipe-game-tests.txt"));
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
		Console.SetError (output);
	}

	public void Dispose () {
		Console.SetOut (stdout);
		Console.SetError (stderr);
		Assert.DoesNotContain ("[error]", Output);
	}

	// The statics a new process starts with.
	protected void Start (string scene) {
		Engine.Reset ();
		GUIManager.countValue = 0;
		GUIManager.circleMoneyCountValue = 0;
		GUIManager.speedGame = 0;
		IAPBootstrap.storePays = false;
		Host.Start (scene);
	}

	// The game scene with its menu in.
	protected GUIManager Menu () {
		Start ("CircleSwipe");
		Run ("wait 3.5");
		return Find ("GUI Manager").GetComponent<GUIManager> ();
	}

	protected void Run (params string[] lines) {
		foreach (string line in lines) Host.Run (line);
	}

	protected string Output { get { return output.ToString (); } }

	protected static GameObject Find (string name) { return GameObject.Find (name); }

	protected static string TextOf (string name) { return Find (name).GetComponent<UnityEngine.UI.Text> ().text; }

	// Waits until sphere n is level with its own circle, or with the other one, and says which way to send it.
	protected static string Aim (int n, bool own) {
		GameObject sphere = Find ("s" + n);
		bool right = (sphere.GetComponent<Sphere> ().numSphere == 0) == own;
		Transform circle = Find (right ? "Circle 1" : "Circle 2").transform;
		for (int i = 0; i < 600 && Math.Abs (sphere.transform.position.y - circle.position.y) > 0.2f; i++) Engine.Frame ();
		return right ? "right" : "left";
	}

	// A run that scores once, by key.
	protected void ScoreOne () {
		Run ("click Play", "wait 1.3");
		Run ("key " + Aim (1, true), "wait 0.5");
	}

	// A run that ends at once: the first sphere, sent while still low, misses its circle for a kick zone.
	protected void QuickGameOver () {
		Run ("click Play", "wait 1.3", "key right", "wait 1");
	}
}
