using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share one engine, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test runs the start's own scenes through the stand-in's frame loop and reads what the
// stand-ins printed.
public abstract class GameTest : IDisposable {
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter();

	protected GameTest() {
		Console.SetOut(printed);
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.InitState(1);
		HienThiDiem.score = 0;
		HienThiDiem.destroy = true;
		Scenes.Register();
	}
	// The stand-in prints a script's exception and goes on, so each test also fails on one.
	public void Dispose() {
		Console.SetOut(console);
		Assert.Equal(0, Printed("Exception"));
	}

	protected int Printed(string text) {
		return printed.ToString().Split('\n').Count(l => l.Contains(text));
	}
	protected static void Do(params string[] lines) {
		foreach (string line in lines) { Program.Run(line); }
	}
	protected static void Load(string scene) {
		Engine.LoadScene(scene);
		Engine.Frame();
	}
	protected static GameObject Find(string name) {
		return Engine.sceneObjects.FirstOrDefault(go => go.name == name);
	}
	protected static GameObject[] Enemies() {
		return Engine.sceneObjects.Where(go => go.layer == Scenes.EnemyLayer).ToArray();
	}
	// Drops the first enemy onto the player, so the round ends with the end menu.
	protected static void Die() {
		Load("Man2");
		Engine.Run(1f);
		Enemies()[0].transform.position = Find("vt1").transform.position;
		Engine.Run(1.2f);
	}
	protected static void Near(float expected, float actual) {
		Assert.InRange(actual, expected - 0.01f, expected + 0.01f);
	}
}
