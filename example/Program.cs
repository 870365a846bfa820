using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: builds the scenes, loads build index 0 and reads commands, one a line, from standard
/// input or from the file named on the command line.
/// </summary>
public static class Program
{
	const string Usage = "commands: frames N | click STYLE | press NAME | release NAME | stick X Y | call TYPE.METHOD [N] | platform Android | show | where NAME";

	public static void Main(string[] args)
	{
		Start();
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			try
			{
				Command(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e);
			}
		}
	}

	/// <summary>A 1920x1200 screen, the scenes, and build index 0 loaded.</summary>
	public static void Start()
	{
		Screen.width = 1920;
		Screen.height = 1200;
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Frame();
	}

	public static void Command(string line)
	{
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = w.Length > 0 ? w[0] : "";
		if (verb == "frames" && w.Length == 2)
			for (int i = int.Parse(w[1]); i > 0 && !Engine.quit; i--) Engine.Frame();
		else if (verb == "click" && w.Length == 2)
			Click(w[1]);
		else if ((verb == "press" || verb == "release") && w.Length == 2)
			Touch(w[1], verb == "press");
		else if (verb == "stick" && w.Length == 3)
			Controller().GetStick(0).Move(new Vector2(float.Parse(w[1]), float.Parse(w[2])));
		else if (verb == "call" && w.Length >= 2 && w[1].Contains("."))
			Call(w[1], w.Length > 2 ? new object[] { int.Parse(w[2]) } : null);
		else if (verb == "platform" && w.Length == 2 && w[1] == "Android")
			Application.platform = RuntimePlatform.Android;
		else if (verb == "show" && w.Length == 1)
			Show();
		else if (verb == "where" && w.Length == 2)
		{
			GameObject go = GameObject.Find(w[1]);
			Console.WriteLine(go == null ? "no " + w[1] + " in the scene" : w[1] + " at " + go.transform.position + " angles " + go.transform.eulerAngles);
		}
		else
			Console.WriteLine(Usage);
	}

	/// <summary>Clicks the centre of the button last drawn with this style, in one frame.</summary>
	static void Click(string style)
	{
		int i = GUI.drawn.FindLastIndex(d => d.kind == "Button" && d.name == style);
		if (i < 0)
		{
			Console.WriteLine("no button " + style + " on screen");
			return;
		}
		Rect r = GUI.drawn[i].screen;
		GUI.click = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		Engine.Frame();
	}

	/// <summary>The scene's touch controller, also while it is hidden.</summary>
	static TouchController Controller()
	{
		GameObject go = Engine.objects.Find(o => o.GetComponent<TouchController>() != null);
		return go == null ? null : go.GetComponent<TouchController>();
	}

	/// <summary>Escape is a key; any other name is the touch zone bound to that button, touched in place.</summary>
	static void Touch(string name, bool down)
	{
		if (name == "Escape")
		{
			if (down) Input.held.Add(KeyCode.Escape); else Input.held.Remove(KeyCode.Escape);
			return;
		}
		TouchController ctrl = Controller();
		int i = ctrl == null ? -1 : Array.FindIndex(ctrl.zones, z => z.button == name);
		if (i < 0)
			Console.WriteLine("no zone " + name + " on screen");
		else if (down)
			ctrl.zones[i].Press(new Vector2(200 + i * 300, 100));
		else
			ctrl.zones[i].Release();
	}

	/// <summary>What an NGUI button does: a public method of the first running component of that type.</summary>
	static void Call(string target, object[] args)
	{
		string[] tm = target.Split('.');
		Component c = Engine.Running().Find(x => x.GetType().Name == tm[0]);
		MethodInfo m = c == null ? null : c.GetType().GetMethod(tm[1]);
		if (m == null)
		{
			Console.WriteLine("no " + target + " in the scene");
			return;
		}
		object result = m.Invoke(c, args);
		if (m.ReturnType != typeof(void)) Console.WriteLine(target + " = " + result);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Engine.scene);
		foreach (var d in GUI.drawn) Console.WriteLine("  " + d.kind + " " + d.name + " " + d.screen);
		List<string> sprites = new List<string>();
		foreach (Component c in Engine.Running())
		{
			if (c is UISprite) sprites.Add(c.gameObject.name);
			Camera cam = c as Camera;
			if (cam != null && cam.imageEffect != null)
				foreach (KeyValuePair<string, object> p in cam.imageEffect.properties)
					Console.WriteLine("  camera " + c.gameObject.name + " material " + cam.imageEffect + " " + p.Key + " = " + p.Value);
			AudioSource a = c as AudioSource;
			if (a != null && a.isPlaying) Console.WriteLine("  playing " + a.clip + " on " + c.gameObject.name);
		}
		if (sprites.Count > 0) Console.WriteLine("  sprites enabled: " + string.Join(" ", sprites));
	}
}
