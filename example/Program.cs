// The host's part, which the engine and the editor's scenes would do: it builds each scene by its
// build index, wires the scripts' public fields, plays frames and passes the player's input, read
// as commands from standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Host
{
	private static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

	public static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start()
	{
		Engine.BuildScene = Build;
		Engine.quit = false;
		Engine.LoadLevel(0);
	}

	// 0 main menu, 1 loading screen, 2 battle, 3 card gallery.
	private static void Build(int index)
	{
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		if (index == 0 || index == 2)
			Make("Background", 0, 0, 1, 20, 12);
		if (index == 0)
		{
			Make("btnNewGame", 0, 2.4f, 0, 4, 1);
			Make("btnCards", 0, 1.2f, 0, 4, 1);
			Make("btnRules", 0, 0, 0, 4, 1);
			Make("btnAuthors", 0, -1.2f, 0, 4, 1);
			Make("btnExit", 0, -2.4f, 0, 4, 1);
			for (int i = 1; i <= 3; i++)
				Make("btnVK" + i, 2 * i - 4, -4.2f, 0, 1, 1);
			Panel("RulesMenu", "btnBack2");
			Panel("AuthorsMenu", "btnBack");
			Script<Menu_controller>(new GameObject("Menu"));
		}
		if (index == 1)
			Script<LoadingBattle>(new GameObject("Loading"));
		if (index == 2)
		{
			GameObject music = new GameObject("Sound_controller");
			music.AddComponent<AudioSource>().clip = new AudioClip { name = "Music" };
			music.audio.Play();
			for (int i = 1; i <= 5; i++)
			{
				new GameObject("card_point" + i);
				Make("Card" + i, 0, 0, 0, 1.6f, 2.2f);
				GameObject prefab = Make("EffectCard" + i, 0, 0, -0.4f);
				prefab.AddComponent<effect>();
				Engine.scene.Remove(prefab);
				prefabs[prefab.name] = prefab;
			}
			Make("CardP", -1.2f, 2.6f, 0);
			Make("CardE", 1.2f, 2.6f, 0);
			foreach (string part in new[] { "TowerP", "TowerE", "WallP", "WallE" })
			{
				Make(part, 0, 0, 0.4f);
				new GameObject(part + "x");
			}
			Panel("ExitMenu", "btnYes", "btnNo");
			Panel("VictoryMenu", "btnRestart", "btnMenu");
			Panel("DefeatMenu", "btnRestart", "btnMenu");
			GameObject game = new GameObject("Game");
			CardPoints points = Script<CardPoints>(game);
			for (int i = 0; i < 30; i++)
				points.CardMassive.Add(new Card { CardTexture = new Texture2D { name = "card" + i } });
			Script<ExitBattleMenu>(GameObject.Find("ExitMenu")).target = game;
			Script<VictoryMenu>(GameObject.Find("VictoryMenu"));
			Script<DefeatMenu>(GameObject.Find("DefeatMenu"));
		}
		if (index == 3)
		{
			Make("up", 7, 2, 0, 1.5f, 1.5f);
			Make("down", 7, -2, 0, 1.5f, 1.5f);
			Script<CardsPlane>(Make("PlaneCard", 0, -26.5f, 0.5f));
		}
	}

	// An object at (x, y, z), or that far from its parent, drawn with a blank texture of its name,
	// with a box collider of w by h where w > 0.
	private static GameObject Make(string name, float x, float y, float z, float w = 0, float h = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Renderer>().material.mainTexture = new Texture2D { name = name };
		go.transform.position = new Vector3(x, y, z);
		if (parent != null)
			go.transform.parent = parent.transform;
		if (w > 0)
			go.AddComponent<BoxCollider>().size = new Vector3(w, h, 0.1f);
		return go;
	}

	// A menu hidden behind the background at z 1.5, with its buttons in a row as its children.
	private static void Panel(string name, params string[] buttons)
	{
		GameObject panel = Make(name, 0, 0, 1.5f, 8, 5);
		for (int i = 0; i < buttons.Length; i++)
			Make(buttons[i], 3 * i - 1.5f * (buttons.Length - 1), -1, -0.1f, 2, 1, panel);
	}

	// Adds a script and an AudioSource, and wires the script's public fields as the editor would:
	// a sound or texture named after the field, a new style, the main camera, or the object of
	// the field's name.
	private static T Script<T>(GameObject go) where T : MonoBehaviour, new()
	{
		T script = go.AddComponent<T>();
		go.AddComponent<AudioSource>();
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			object value = null;
			if (f.FieldType == typeof(AudioClip))
				value = new AudioClip { name = f.Name };
			else if (f.FieldType == typeof(GUIStyle))
				value = new GUIStyle();
			else if (typeof(Texture).IsAssignableFrom(f.FieldType))
				value = new Texture2D { name = f.Name };
			else if (f.FieldType == typeof(Camera))
				value = Camera.main;
			else if (f.FieldType == typeof(GameObject))
				value = Find(f.Name, go);
			else if (f.FieldType == typeof(Transform))
				value = Find(f.Name, go).transform;
			if (value != null)
				f.SetValue(script, value);
		}
		return script;
	}

	// A child of owner by that name first, then any object in the scene, then a prefab.
	private static GameObject Find(string name, GameObject owner)
	{
		foreach (GameObject go in Engine.scene)
			if (go.name == name && go.transform.parent == owner.transform)
				return go;
		GameObject found = GameObject.Find(name);
		if (found == null)
			prefabs.TryGetValue(name, out found);
		return found;
	}

	public static void Run(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.Length == 0 ? "" : w[0])
			{
				case "click":
					if (w.Length == 3)
						Input.mousePosition = new Vector3(int.Parse(w[1]), int.Parse(w[2]), 0);
					else
						Point(w[1]);
					Hold(0, 1);
					break;
				case "drag":
					Point(w[1]);
					Vector3 from = Input.mousePosition, to = new Vector3(int.Parse(w[2]), int.Parse(w[3]), 0);
					Input.SetMouseButton(0, true);
					Engine.Frame();
					int steps = (int)Math.Ceiling(Math.Max(Math.Abs(to.x - from.x), Math.Abs(to.y - from.y)) / 8);
					for (int i = 1; i <= steps; i++)
					{
						Input.mousePosition = from + (to - from) * ((float)i / steps);
						Engine.Frame();
					}
					Input.SetMouseButton(0, false);
					Engine.Frame();
					break;
				case "hold":
					Point(w[1]);
					Hold(0, int.Parse(w[2]));
					break;
				case "right":
					Hold(1, 1);
					break;
				case "middle":
					Hold(2, 1);
					break;
				case "key":
					Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
					Engine.Frame();
					break;
				case "wait":
					for (int i = int.Parse(w[1]); i > 0; i--)
						Engine.Frame();
					break;
				case "look":
					Look();
					break;
				default:
					throw new ArgumentException("commands: click NAME, click X Y, drag NAME X Y, hold NAME FRAMES, right, middle, key Escape, key Menu, wait FRAMES, look");
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("? " + line + ": " + e.Message);
		}
		Engine.Flush();
	}

	// The mouse to the centre on screen of an object named NAME, or PARENT/NAME.
	private static void Point(string name)
	{
		int slash = name.IndexOf('/');
		GameObject parent = slash < 0 ? null : GameObject.Find(name.Substring(0, slash));
		GameObject go = slash < 0 ? GameObject.Find(name) : parent == null ? null : Find(name.Substring(slash + 1), parent);
		if (go == null)
			throw new ArgumentException("no object " + name);
		Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
		Input.mousePosition = new Vector3(p.x, p.y, 0);
	}

	// The button down for that many frames, then up for one.
	private static void Hold(int button, int frames)
	{
		Input.SetMouseButton(button, true);
		for (int i = 0; i < frames; i++)
			Engine.Frame();
		Input.SetMouseButton(button, false);
		Engine.Frame();
	}

	// What OnGUI drew in the last frame (at its top left corner), then each drawn object in front
	// of the background (z < 1) at its centre; positions are screen pixels from the bottom left.
	private static void Look()
	{
		foreach (KeyValuePair<Rect, string> d in GUI.drawn)
		{
			Rect r = d.Key;
			string centre = d.Value.StartsWith("button") ? ", centre " + Math.Round(r.x + r.width / 2) + "," + Math.Round(Screen.height - r.y - r.height / 2) : "";
			Console.WriteLine(d.Value + " at " + Math.Round(r.x) + "," + Math.Round(Screen.height - r.y) + " size " + Math.Round(r.width) + "x" + r.height + centre);
		}
		foreach (GameObject go in Engine.scene)
			if (go.renderer != null && go.transform.position.z < 1)
			{
				Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
				Console.WriteLine(go.name + " at " + Math.Round(p.x) + "," + Math.Round(p.y) + " texture " + go.renderer.material.mainTexture.name + " colour " + go.renderer.material.color);
			}
	}
}
