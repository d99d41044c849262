// The start: it does the Unity engine host's part and no more. It registers the scenes, loads the
// logo scene, runs the stand-in engine's frames and feeds typed input, one command a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	const string Usage = "commands: click X Y | drag X1 Y1 X2 Y2 | swipe X1 Y1 X2 Y2 | wait S | show (points in world units)";

	public static void Main() {
		Scenes.Register();
		Engine.LoadScene("DrabeVia");
		string line;
		while ((line = Console.ReadLine()) != null) { Run(line); }
	}

	public static void Run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			float[] n = words.Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
			switch (words.FirstOrDefault()) {
			case "click":
				// A tap lasts about 0.1 s.
				Press(n[0], n[1]);
				Engine.Run(0.08f);
				Release(n[0], n[1]);
				break;
			case "drag":
				Press(n[0], n[1]);
				// A finger moves at most 0.1 units a frame.
				int steps = (int)Math.Ceiling(Math.Max(Math.Abs(n[2] - n[0]), Math.Abs(n[3] - n[1])) / 0.1f);
				for (int i = 1; i <= steps; i++) {
					Input.SetMouse(Pixels(n[0] + (n[2] - n[0]) * i / steps, n[1] + (n[3] - n[1]) * i / steps), true);
					Engine.Frame();
				}
				Release(n[2], n[3]);
				break;
			case "swipe":
				Finger(n[0], n[1], TouchPhase.Began);
				Finger(n[2], n[3], TouchPhase.Ended);
				Input.touches = new Touch[0];
				break;
			case "wait":
				Engine.Run(n[0]);
				break;
			case "show":
				foreach (GameObject go in Engine.sceneObjects) {
					Console.WriteLine(FormattableString.Invariant($"{go.name} [{go.tag}] {go.transform.position.x:0.00} {go.transform.position.y:0.00}"));
				}
				break;
			case null:
				break;
			default:
				Console.WriteLine(Usage);
				break;
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine(Usage);
		}
	}

	static Vector3 Pixels(float x, float y) {
		return Camera.main.WorldToScreenPoint(new Vector3(x, y, 0f));
	}
	static void Press(float x, float y) {
		Input.SetMouse(Pixels(x, y), true);
		Engine.Frame();
	}
	static void Release(float x, float y) {
		Input.SetMouse(Pixels(x, y), false);
		Engine.Frame();
	}
	static void Finger(float x, float y, TouchPhase phase) {
		Input.touches = new[] { new Touch { position = Pixels(x, y), phase = phase } };
		Engine.Frame();
	}
}
