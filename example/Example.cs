// The start: does the engine's part for the store screen, and no more. It lays out the scene's objects
// with blank art, sets the screen and the saved PlayerPrefs, starts the real Store, and hands it each
// click from standard input ("x y" in screen pixels, origin bottom left) through Update.
using System;
using System.Reflection;
using UnityEngine;

public static class Example
{
	static readonly string[] sceneObjects = { "BG", "lvltext", "Noads", "trucks", "levels", "lock1", "lock2", "lock3", "home",
		"mgames", "completetext", "title", "facebook", "innerbox", "leveltext", "lBorad", "google", "Achievements" };

	// args: WIDTHxHEIGHT first, if given, then Key=value PlayerPrefs
	public static Store Open (params string[] args)
	{
		// Reset on every call, since Screen is static and an earlier Open may have set another
		// size.
		Screen.width = 1280;
		Screen.height = 720;
		foreach (string arg in args) {
			// Split at the first '=' only, so a value may itself hold '='.
			string[] pair = arg.Split ('=', 2);
			if (pair.Length == 2) {
				PlayerPrefs.SetString (pair[0], pair[1]);
			} else {
				// Any argument without '=' is taken as a size; one without 'x' or with a
				// non-number throws.
				string[] size = arg.Split ('x');
				Screen.width = int.Parse (size[0]);
				Screen.height = int.Parse (size[1]);
			}
		}
		// Each Open replaces these names in the static scene, so the new Store finds fresh
		// objects.
		foreach (string name in sceneObjects)
			new GameObject (name).guiTexture.pixelInset = new Rect (0, 0, 256, 128);
		Store store = new Store ();
		Call (store, "Start");
		return store;
	}

	public static void Click (Store store, float x, float y)
	{
		Input.mousePosition = new Vector3 (x, y, 0);
		// The button is down for this one Update only, so a later Update sees no click.
		Input.buttonDown = 0;
		Call (store, "Update");
		Input.buttonDown = -1;
	}

	// as the engine does: Unity scripts keep Start and Update private
	static void Call (Store store, string method)
	{
		typeof (Store).GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke (store, null);
	}

	static void Main (string[] args)
	{
		Store store = Open (args);
		Console.WriteLine ("screen {0}x{1}", Screen.width, Screen.height);
		foreach (string name in new[] { "Noads", "trucks", "levels", "home", "mgames" }) {
			GUITexture button = GameObject.Find (name).guiTexture;
			Rect rect = button.GetScreenRect ();
			Console.WriteLine ("{0}: x {1} y {2} width {3} height {4}, alpha {5}", name, rect.x, rect.y, rect.width, rect.height, button.color.a);
		}
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] xy = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			float x, y;
			// Lines that are not exactly two numbers are skipped without a click.
			if (xy.Length != 2 || !float.TryParse (xy[0], out x) || !float.TryParse (xy[1], out y))
				continue;
			Console.WriteLine ("click at " + line);
			Click (store, x, y);
		}
	}
}
