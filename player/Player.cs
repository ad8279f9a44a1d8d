// Does the engine player's part: lays out the scene in code, calls the scripts as the engine would, and
// runs one frame of 0.1 s per typed line of standard input, printing what the scene holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
	public static GUIController gui;

	public static Camera camera;

	private static int frame;

	private static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

	public static void Main()
	{
		Load();
		Print();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (Frame(line))
			{
				Print();
			}
		}
	}

	/// <summary>
	/// Lays out a new scene, with the clock at 0 and no input, and starts its scripts.
	/// </summary>
	public static void Load()
	{
		GameObject.scene.Clear();
		started.Clear();
		frame = 0;
		Time.time = (float)0;
		Time.deltaTime = 0.1f;
		Screen.width = 1280;
		Screen.height = 720;
		Screen.orientation = ScreenOrientation.Portrait;
		Input.acceleration = Vector3.zero;
		Input.axes["Horizontal"] = (float)0;
		Input.axes["Vertical"] = (float)0;
		GameObject eye = new GameObject("camera");
		camera = eye.AddComponent<Camera>();
		camera.fieldOfView = 60f;
		eye.AddComponent<PinchZoom>();
		eye.AddComponent<DragAndDrop>();
		gui = new GameObject("table").AddComponent<GUIController>();
		gui.maxValueForRandomPosition = 3f;
		gui.maxValueForRandomMovement = 10f;
		gui.speed = 500f;
		gui.gravity = 10f;
		gui.dice4sides = Prefab("d4");
		gui.dice6sides = Prefab("d6");
		gui.dice8sides = Prefab("d8");
		gui.dice10sides = Prefab("d10");
		gui.dice12sides = Prefab("d12");
		gui.dice20sides = Prefab("d20");
		StartNewScripts();
	}

	/// <summary>
	/// As the engine does, a script's Start runs once, before its first Update.
	/// </summary>
	private static void StartNewScripts()
	{
		foreach (MonoBehaviour script in Scripts())
		{
			if (started.Add(script))
			{
				Call(script, "Start");
			}
		}
	}

	private static Transform Prefab(string name)
	{
		GameObject prefab = new GameObject(name, true);
		prefab.AddComponent<Rigidbody>();
		DiceControllerPC arrows = prefab.AddComponent<DiceControllerPC>();
		arrows.speed = 50f;
		arrows.gravity = 10f;
		prefab.AddComponent<DiceController>().speed = 50f;
		return prefab.transform;
	}

	/// <summary>
	/// Runs one frame with the input of a typed line: false, and no frame, for a line it can't read.
	/// </summary>
	public static bool Frame(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		float x = (float)0;
		float y = (float)0;
		KeyCode key = KeyCode.None;
		bool pair = words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
		if (!(command == "" || pair && (command == "click" || command == "keys" || command == "tilt") || command == "key" && words.Length == 2 && Enum.TryParse(words[1], out key)))
		{
			Console.WriteLine("can't read: " + line);
			return false;
		}
		GUI.click = command == "click" ? new Vector3(x, y, (float)0) : null;
		Input.keyDown = key;
		if (command == "keys")
		{
			Input.axes["Horizontal"] = x;
			Input.axes["Vertical"] = y;
		}
		if (command == "tilt")
		{
			Input.acceleration = new Vector3(x, y, (float)0);
		}
		frame++;
		Time.time = frame / 10f;
		StartNewScripts();
		foreach (MonoBehaviour script in Scripts())
		{
			Call(script, "Update");
		}
		foreach (MonoBehaviour script in Scripts())
		{
			Call(script, "OnGUI");
		}
		return true;
	}

	public static void Print()
	{
		Console.WriteLine("time " + Time.time.ToString(CultureInfo.InvariantCulture) + (camera.isOrthoGraphic ? ", orthographic size " + camera.orthographicSize.ToString(CultureInfo.InvariantCulture) : ", field of view " + camera.fieldOfView.ToString(CultureInfo.InvariantCulture)));
		foreach (GameObject die in Dice())
		{
			Console.WriteLine(die.name + " at " + die.transform.position + ", force " + die.rigidbody.force);
		}
	}

	/// <summary>
	/// The dice in the scene: the objects with a rigidbody, in the order they came.
	/// </summary>
	public static IEnumerable<GameObject> Dice()
	{
		return GameObject.scene.Where(obj => obj.rigidbody != null);
	}

	private static List<MonoBehaviour> Scripts()
	{
		return GameObject.scene.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList();
	}

	private static void Call(MonoBehaviour script, string message)
	{
		script.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(script, null);
	}
}
