// Stands in for the Unity engine (UnityEngine), which is not rebuilt: only what Store.cs, the iTween
// replacement and the example call. Every GameObject holds a GUITexture, as each in the store scene does.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Color
	{
		public float a;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public class Transform
	{
		public Vector3 position, localScale;
	}

	public class GameObject
	{
		static Dictionary<string, GameObject> scene = new Dictionary<string, GameObject> ();
		public Transform transform = new Transform ();
		public GUITexture guiTexture;
		public bool activeInHierarchy = true;

		public GameObject (string name)
		{
			scene[name] = this;
			guiTexture = new GUITexture { gameObject = this };
		}

		public static GameObject Find (string name)
		{
			GameObject found;
			scene.TryGetValue (name, out found);
			return found;
		}
	}

	public class GUITexture
	{
		public GameObject gameObject;
		public Rect pixelInset;
		public Color color = new Color { a = 1f };

		// in screen pixels: the position as fractions of the screen, plus the pixelInset
		public Rect GetScreenRect ()
		{
			Vector3 p = gameObject.transform.position;
			return new Rect (p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class MonoBehaviour
	{
		public static void print (object message) { Console.WriteLine (message); }
	}

	public static class Screen
	{
		/// <summary>
		/// These are plain fields here so the example can set them, unlike Unity, where
		/// Screen.width and height are read-only.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static int buttonDown = -1;

		/// <summary>
		/// This stays true until buttonDown is reset, unlike Unity, where it is true only in the
		/// frame the button went down.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == buttonDown; }
	}

	public static class Application
	{
		public static string loadedLevel, openedURL;

		public static void LoadLevel (string name)
		{
			loadedLevel = name;
			Console.WriteLine ("level loaded: " + name);
		}

		public static void OpenURL (string url)
		{
			openedURL = url;
			Console.WriteLine ("URL opened: " + url);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// This keeps values only in memory, unlike Unity, which saves them between runs.
		/// </summary>
		static Dictionary<string, string> saved = new Dictionary<string, string> ();

		public static void SetString (string key, string value) { saved[key] = value; }

		public static string GetString (string key)
		{
			string value;
			return saved.TryGetValue (key, out value) ? value : "";
		}

		public static int GetInt (string key)
		{
			int value;
			int.TryParse (GetString (key), out value);
			return value;
		}
	}
}
