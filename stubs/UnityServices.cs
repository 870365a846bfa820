// Stand-in for Unity's services (UnityEngine): time, application, input, screen, log, PlayerPrefs,
// immediate-mode GUI, audio, cameras, materials and blits, asset placeholders and editor attributes.
// A plain stand-in: nothing is rendered or heard. GUI calls record what was drawn and where on the
// screen; AudioSource prints when it starts or stops; Graphics.Blit records the material it drew through.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
		public static int frameCount;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum KeyCode { Escape }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static void LoadLevel(string name) { Engine.Load(name); }
		public static void LoadLevel(int index) { Engine.Load(index); }
		public static void OpenURL(string url) { Debug.Log("open " + url); }

		public static void Quit()
		{
			Debug.Log("quit");
			Engine.quit = true;
		}
	}

	public static class Input
	{
		/// <summary>The keys that the example holds down.</summary>
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Integers kept in a small text file (a line "key\tvalue" each), so they outlive the program.</summary>
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		public static string path
		{
			get { return file; }
			set { file = value; values = null; }
		}

		static Dictionary<string, int> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					string[] kv = line.Split('\t');
					values[kv[0]] = int.Parse(kv[1]);
				}
			return values;
		}

		public static int GetInt(string key)
		{
			int v;
			return Values().TryGetValue(key, out v) ? v : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in values) lines.Add(kv.Key + "\t" + kv.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public class GUIStyle
	{
		public string name;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		/// <summary>What OnGUI drew this frame: kind, style or texture name, and the rect on the screen.</summary>
		public static readonly List<(string kind, string name, Rect screen)> drawn = new List<(string, string, Rect)>();
		/// <summary>A click that the example queued for the next frame, in screen pixels.</summary>
		public static Vector2? click;

		static Rect Draw(string kind, string name, Rect r)
		{
			Vector3 a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint(new Vector3(r.x + r.width, r.y + r.height, 0));
			Rect screen = new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
			drawn.Add((kind, name, screen));
			return screen;
		}

		/// <summary>True for the first button drawn under the queued click, which it uses up.</summary>
		public static bool Button(Rect r, string text, GUIStyle style)
		{
			if (!Draw("Button", style.name, r).Contains(click ?? new Vector2(-1, -1))) return false;
			click = null;
			return true;
		}

		public static void Box(Rect r, string text, GUIStyle style) { Draw("Box", style.name, r); }
		public static void DrawTexture(Rect r, Texture t) { Draw("Texture", t.name, r); }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class RenderTexture : Texture { }
	public class AudioClip : Object { }
	public class Shader : Object { }

	public class Material : Object
	{
		public readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public Material(Shader shader) { name = shader.name; }

		public void SetTexture(string property, Texture t) { properties[property] = t; }
		public void SetFloat(string property, float f) { properties[property] = f; }
	}

	public static class Graphics
	{
		/// <summary>No picture is made: the camera being drawn keeps the material of its image effect.</summary>
		public static void Blit(RenderTexture source, RenderTexture destination, Material material) { Camera.current.imageEffect = material; }
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;
		/// <summary>The material its image effect last blitted through.</summary>
		public Material imageEffect;

		public static Camera current;

		public static Camera main
		{
			get
			{
				Component c = Engine.Running().Find(x => x is Camera && x.tag == "MainCamera");
				return (Camera)c;
			}
		}

		/// <summary>A plain 60 degree perspective onto the whole screen, in pixels from the bottom left.</summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Quaternion back = transform.rotation;
			back.w = -back.w;
			Vector3 v = back * (p - transform.position);
			float f = Screen.height / 2f / (float)Math.Tan(30 * Mathf.Deg2Rad);
			return new Vector3(Screen.width / 2f + v.x / v.z * f, Screen.height / 2f + v.y / v.z * f, v.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log("sound: " + gameObject.name + " plays " + clip);
		}

		public void Pause()
		{
			if (isPlaying) Debug.Log("sound: " + gameObject.name + " stops " + clip);
			isPlaying = false;
		}
	}

	public class ExecuteInEditMode : Attribute { }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}
}
