using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Unity's part: the three scenes in build order, each built with its objects, components and the
/// references that the inspector would hold.
/// </summary>
public static class Scenes
{
	static int cell;

	public static void Register()
	{
		Engine.Register("MainMenu1", MainMenu1);
		Engine.Register("menu", Menu);
		Engine.Register("scene1", Scene1);
	}

	/// <summary>Fills the inspector fields: each Rect its own cell of a 10 x 16 grid in the 1280x800 design
	/// space, each style, texture, clip, shader and sprite a blank placeholder named after its field.</summary>
	static T Add<T>(GameObject go) where T : MonoBehaviour, new()
	{
		T c = go.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			Type t = f.FieldType;
			if (t == typeof(Rect))
			{
				f.SetValue(c, new Rect(cell % 10 * 128, cell / 10 * 50, 128, 50));
				cell++;
			}
			else if (t == typeof(GUIStyle))
				f.SetValue(c, new GUIStyle { name = f.Name });
			else if (t == typeof(UISprite))
				f.SetValue(c, Add<UISprite>(new GameObject(f.Name)));
			else if (t.IsSubclassOf(typeof(UnityEngine.Object)) && !t.IsSubclassOf(typeof(Component)) && t != typeof(GameObject))
			{
				UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance(t);
				o.name = f.Name;
				f.SetValue(c, o);
			}
		}
		return c;
	}

	static GameObject Object(string name, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>An object kept outside the scene, for Instantiate.</summary>
	static GameObject Prefab(string name)
	{
		GameObject go = new GameObject(name);
		Engine.objects.Remove(go);
		return go;
	}

	static void Sphere(GameObject go, float radius) { go.AddComponent<SphereCollider>().radius = radius; }

	static void MainMenu1()
	{
		cell = 0;
		GameObject menu = new GameObject("MainMenu1");
		Add<MainMenu1>(menu);
		Add<MenuGUI>(menu);
		Add<MainMenu>(menu);
		AudioSource music = menu.AddComponent<AudioSource>();
		music.clip = new AudioClip { name = "menuMusic" };
		music.loop = music.playOnAwake = true;
		GameObject heli = Object("heli", 0, 0, 0);
		Add<HeliRototMovementMainMenu>(heli).rotor = Object("rotor", 0, 1, 0);
		GameObject cam = Object("Main Camera", 0, 2, -10);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		Add<CameraRotation>(cam).target = heli.transform;
		Add<ColorCorrectionEffect>(cam);
	}

	static void Menu()
	{
		cell = 0;
		GameObject select = new GameObject("LevelGUI");
		Add<LevelGUI>(select);
		Add<LoadLevel>(select);
		GameObject cam = Object("Main Camera", 0, 0, -10);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
	}

	/// <summary>Spawn points 20 up; each level's landing point straight below its spawn point.</summary>
	static void Scene1()
	{
		cell = 0;
		string[] spawnOf = { "start", "playerPoint4", "playerPoint5", "playerPoint", "playerPoint4", "start", "playerPoint2", "playerPoint3", "playerPoint1", "start" };
		string[] spawns = { "start", "playerPoint", "playerPoint1", "playerPoint2", "playerPoint3", "playerPoint4", "playerPoint5" };
		for (int i = 1; i < spawns.Length; i++) Object(spawns[i], i * 100, 20, i % 2 * 100);
		for (int n = 1; n <= 10; n++)
		{
			int i = Array.IndexOf(spawns, spawnOf[n - 1]);
			Object("landingpoint" + n, i * 100, 0, i % 2 * 100);
		}
		Sphere(Object("obstacle", 0, 20, 40), 10);

		GameObject pad = Prefab("heliPad");
		pad.tag = "heliLanding";
		Add<HeliDetection>(pad);
		Sphere(pad, 1);

		GameObject ctrlObject = new GameObject("TouchController");
		TouchController ctrl = ctrlObject.AddComponent<TouchController>();
		ctrl.sticks = new TouchStick[] { new TouchStick { axisX = "Horizontal", axisY = "Vertical" }, new TouchStick() };
		ctrl.zones = new TouchZone[5];
		string[] buttons = { "Fire1", "Fire3", "Fire2", null, "Pause" };
		for (int i = 0; i < 5; i++) ctrl.zones[i] = new TouchZone { button = buttons[i] };
		Add<touch>(ctrlObject).ctrl = ctrl;

		GameObject player = Object("player", 0, 20, 0);
		player.tag = "Player";
		Add<movementJet>(player).explosion = Prefab("explosion");
		forwardnBackward engine = Add<forwardnBackward>(player);
		engine.ctrl = ctrl;
		engine.rotor = Object("rotor", 0, 21, 0);
		Add<CollisionDetection>(player);
		player.AddComponent<AudioSource>().clip = new AudioClip { name = "engineSound" };
		Sphere(player, 1);

		GameObject arrow = Object("arrow", 0, 23, 3);
		Add<arrowMovement>(arrow);
		sceneManager manager = Add<sceneManager>(new GameObject("sceneManager"));
		manager.prefab = pad;
		manager.player1 = player;
		manager.arrowDisble = arrow;
		GameOverGUI gui = Add<GameOverGUI>(new GameObject("GameOverGUI"));
		gui.playerSound = player;
		gui.control = ctrlObject;

		GameObject main = Object("Main Camera", 0, 22, -6);
		main.tag = "MainCamera";
		main.AddComponent<Camera>();
		smoothFollow follow = Add<smoothFollow>(main);
		follow.target = player.transform;
		follow.distance = 6;
		Add<EdgeDetectEffect>(main);
		GameObject behind = Object("followCamera", 0, 25, -10);
		behind.AddComponent<Camera>();
		Add<CameraBehaviour>(behind).player = player;
		GameObject viewport = Object("viewportCamera", 0, 30, 0);
		viewport.AddComponent<Camera>();
		UIViewport fit = Add<UIViewport>(viewport);
		fit.topLeft = Object("topLeft", -2, 23, 10).transform;
		fit.bottomRight = Object("bottomRight", 2, 19, 10).transform;
	}
}
