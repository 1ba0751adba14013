using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty level, as a fresh start of the game would, with the example's levels registered.
public abstract class Level
{
	protected Level()
	{
		Time.timeScale = 1;
		// Static, so a pause left by an earlier test would carry over without this.
		guicontroller.resume = true;
		Host.Opened.Clear();
		Host.IndicatorStarted = false;
		// Registered again for each test, since Build overwrites "Test" and the other levels must
		// stay as Program builds them.
		Host.Level("Menu", () => Program.Menu());
		Host.Level("GamePlay", Program.GamePlay);
		Build(() => { });
	}

	protected static void Build(Action build)
	{
		Host.Level("Test", build);
		Application.LoadLevel("Test");
	}

	protected static void Play(float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds / Program.Frame); frame++) Host.Frame(Program.Frame);
	}

	protected static void Tap(float x, float y)
	{
		Host.Click(x, y);
		Host.Frame(Program.Frame);
	}

	// Puts the deer (or anything) at a place, apart from all first, so that it meets what stands there.
	protected static void Knock(GameObject body, Vector3 at)
	{
		// One frame far away first, so the move counts as a new entry even if the body already
		// touched what stands there.
		body.transform.position = new Vector3(-100, 0, -100);
		Host.Frame(Program.Frame);
		body.transform.position = at;
		Host.Frame(Program.Frame);
	}

	protected static List<string> Heard(Component owner) => owner.audio.played.ConvertAll(clip => clip.name);
}

// Notes what its object meets, for the tests to read.
public class Probe : MonoBehaviour
{
	public readonly List<GameObject> met = new List<GameObject>();

	void OnTriggerEnter(Collider other) => met.Add(other.gameObject);
	void OnCollisionEnter(Collision other) => met.Add(other.gameObject);
}
