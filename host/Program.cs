using System;
using UnityEngine;

// The start: builds the first scene (the splash, or Basics or Sequences) and runs one command a line.
public static class Program {
	public static void Main (string[] args) {
		Host.Start (args.Length > 0 ? args[0] : "Splash");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) Host.Run (line);
	}
}
