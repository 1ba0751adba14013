// The host's part of the game. Unity starts the scripts from its scenes, which are not written here: this program builds
// the levels "Menu" and "GamePlay" from the real scripts, their public fields wired as a scene's inspector would (art and
// sound are blank named placeholders, waypoints plain objects), plays them at 50 frames a second on the stand-in engine,
// taps the buttons, moves the deer as the joystick would, and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Runs the game without its scenes. Main registers two level builders with Host, loads the menu,
/// and then alternates taps, timed play and a joystick-style walk, printing a report after each tap
/// and every 50th frame. Menu and GamePlay assemble each level and wire its public fields through
/// small builders such as Deer, Box and Animal, which the tests also call on their own. Those
/// builders store the objects that Show reports on in static fields, so a GamePlay report only
/// makes sense once that level's builder has run. Walk, Play and Tap all advance time through Step,
/// which keeps the frame count that dates each report.
/// </summary>
public static class Program
{
	/// <summary>
	/// Seconds per frame: 50 frames make one second at time scale 1, and the tests pace their
	/// frames by it too.
	/// </summary>
	public const float Frame = 0.02f;
	/// <summary>
	/// Hud, Deer, Star and Pickup set these when GamePlay builds; Walk reads joystick, and Show
	/// reads all five.
	/// </summary>
	static GameObject deer, joystick, starCube, sound, pickup;
	/// <summary>
	/// The movers made by Animal, whose clips Show lists; GamePlay clears it first so that a reload
	/// does not keep the last level's movers.
	/// </summary>
	static readonly List<MonoBehaviour> animals = new List<MonoBehaviour>();
	/// <summary>
	/// Every AudioSource made by Speaker, so that Show can gather and then clear the clips they
	/// played.
	/// </summary>
	static readonly List<AudioSource> speakers = new List<AudioSource>();
	/// <summary>
	/// opened counts the addresses Show has already printed; frames counts every Step, paused or
	/// not.
	/// </summary>
	static int opened, frames;

	public static void Main()
	{
		// Menu returns its script, and a method group with a return value can't convert to Action,
		// so a lambda discards it.
		Host.Level("Menu", () => Menu());
		Host.Level("GamePlay", GamePlay);
		// Called outside a frame, so Host builds the menu at once.
		Application.LoadLevel("Menu");
		Play(1);
		// Taps use screen coordinates, and each one takes a single frame.
		Tap("More", 297, 644);
		Tap("Rate", 727, 644);
		// The menu loads GamePlay one second after this tap, so the 1.1 s that follows covers the
		// load; Walk needs the deer and joystick that GamePlay sets.
		Tap("Play", 512, 471);
		Play(1.1f);
		// Goes out along x past every animal near the path, then back to 48: about 1500 and 1020
		// frames at 0.1 per frame.
		Walk(new Vector3(150, 0, 0), new Vector3(48, 0, 0));
		Tap("horn", 954, 698);
		Tap("pause", 959, 125);
		Play(1);
		Tap("Resume", 512, 322);
		Play(1);
		Tap("pause", 959, 125);
		// Restart reloads GamePlay, so the builders run again and the statics point at the new
		// objects.
		Tap("Restart", 512, 422);
		Play(1);
		Tap("pause", 959, 125);
		Tap("Menu", 512, 522);
		Play(1);
	}

	public static MenuScript Menu()
	{
		var menu = new GameObject("Menu");
		// MenuScript's sounds come from this object's speaker; the tests hear this clip on the
		// first frame.
		Speaker(menu).clip = Clip("menu music");
		var script = menu.AddComponent<MenuScript>();
		script.logo = Art("logo");
		script.sound = Clip("click");
		return script;
	}

	public static void GamePlay()
	{
		animals.Clear();
		Hud();
		Deer(Vector3.zero);
		string[] tags = { "Box", "Box2", "Box3", "Box4", "Box5", "Box6", "Box7", "Box8", "Box9" };
		// Boxes stand 5 apart from x 5 to 45 on the deer's way; every third one (i = 0, 3, 6,
		// which gives Box, Box4 and Box7) also gets a Rigidbody and a position reset.
		for (int i = 0; i < tags.Length; i++) Box(tags[i], new Vector3(5 + 5 * i, 0, 0), i % 3 == 0);
		// The fuse trigger at 53 holds the barrel at 50 as its obj.
		Fuse(Barrel(new Vector3(50, 0, 0)), new Vector3(53, 0, 0));
		Crate(new Vector3(58, 0, 0));
		Star(new Vector3(63, 0, 0));
		// The pickup has no collider, so the deer never meets it; Show prints only which way it
		// faces.
		Pickup(new Vector3(63, 0, 6));
		DoubleScore(new Vector3(68, 0, 0));
		// Near the deer's way, between x 80 and 150: each can see the deer come.
		Animal<PigAI, animal>(new Vector3(80, 0, 0));
		Animal<wolf, animal11>(new Vector3(90, 0, 0));
		Animal<bear2, animal8>(new Vector3(100, 0, 0));
		Animal<PIG, animal2>(new Vector3(110, 0, 0));
		Animal<PatrolBirdTwo, animal9>(new Vector3(120, 0, 0));
		Animal<boar1, animal7>(new Vector3(130, 0, 0));
		// CollisionDetection gets no animalN script, so its radius-8 trigger is added here by
		// hand.
		Collider(Animal<CollisionDetection>(new Vector3(140, 0, 0)).gameObject, 8, true);
		// Far from it, in a row of their own.
		Animal<wolf1, animal12>(new Vector3(0, 0, -60));
		Animal<bear1, animal1>(new Vector3(20, 0, -60));
		Animal<BoarAI, animal3>(new Vector3(40, 0, -60));
		Animal<PatrolBirdThree, animal10>(new Vector3(60, 0, -60));
		Animal<PatrolBirdFour, animal14>(new Vector3(80, 0, -60));
		Animal<PatrolBirdFive, animal15>(new Vector3(100, 0, -60));
		Animal<move>(new Vector3(0, 0, -90));
		Animal<movement>(new Vector3(20, 0, -90));
		Animal<elephant>(new Vector3(40, 0, -90));
		Animal<elephant1>(new Vector3(60, 0, -90));
		Animal<zebra>(new Vector3(80, 0, -90));
		Animal<zebra1>(new Vector3(100, 0, -90));
		Animal<Stag_Controller>(new Vector3(120, 0, -90));
	}

	// The pause menu, with the joystick that it hides.
	public static guicontroller Hud()
	{
		var hud = new GameObject("GUI");
		// This speaker carries the click that the controller plays.
		Speaker(hud);
		var script = hud.AddComponent<guicontroller>();
		script.gui = Art("gui");
		script.gamepaused = Art("gamepaused");
		script.counter = Art("counter");
		script.sound = Clip("click");
		// The joystick also goes into a static, so that Walk moves the deer only while the
		// controller shows it.
		script.movejoystick = joystick = new GameObject("joystick");
		return script;
	}

	public static GameObject Deer(Vector3 at)
	{
		// The deer is a solid radius-1 sphere, so solid boxes and crates meet it as collisions,
		// while triggers send OnTriggerEnter to both sides. Every animalN trigger checks for the
		// Player tag.
		deer = Collider(new GameObject("deer") { tag = "Player" }, 1, false);
		deer.transform.position = at;
		deer.AddComponent<Rigidbody>();
		deer.AddComponent<Animation>();
		Speaker(deer);
		var points = deer.AddComponent<countobject>();
		points.myTransform = deer.transform;
		points.style = Art("popup");
		points.soundtest = Clip("score");
		// countobject's popup object, also kept in a static for Show's report.
		points.sound = sound = new GameObject("sound");
		var counts = deer.AddComponent<objectcounts>();
		counts.myTransform = deer.transform;
		counts.soundtest = Clip("score");
		deer.AddComponent<score>();
		deer.AddComponent<attack>().myTransform = deer.transform;
		// Eye prints each thing the deer meets.
		deer.AddComponent<Eye>();
		return deer;
	}

	public static GameObject Box(string tag, Vector3 at, bool resets)
	{
		// Solid, so the deer knocks into it rather than entering it.
		var box = Prop(tag, at, false);
		box.tag = tag;
		if (resets)
		{
			box.AddComponent<Rigidbody>();
			box.AddComponent<ResetPosition_Script>();
		}
		return box;
	}

	/// <summary>
	/// The barrel is a trigger, so the deer enters it instead of knocking into it.
	/// </summary>
	public static InstantiateBarrel Barrel(Vector3 at) => Prop("barrel", at, true).AddComponent<InstantiateBarrel>();

	public static destroy Fuse(InstantiateBarrel barrel, Vector3 at)
	{
		var fuse = Prop("barrel fuse", at, true).AddComponent<destroy>();
		fuse.obj = barrel;
		return fuse;
	}

	public static LoadObject Crate(Vector3 at)
	{
		var crate = Prop("crate", at, false);
		crate.AddComponent<Rigidbody>();
		return crate.AddComponent<LoadObject>();
	}

	public static star Star(Vector3 at)
	{
		var script = Prop("star", at, false).AddComponent<star>();
		script.cube = starCube = new GameObject("star cube");
		return script;
	}

	public static Weapon_Rotation Pickup(Vector3 at)
	{
		pickup = new GameObject("pickup");
		pickup.transform.position = at;
		return pickup.AddComponent<Weapon_Rotation>();
	}

	public static collisionenter DoubleScore(Vector3 at) => Prop("double score", at, true).AddComponent<collisionenter>();

	// An animal with its mover, whose waypoints stand 8 apart from it on a circle, in the order the mover names them.
	public static T Animal<T>(Vector3 at) where T : MonoBehaviour, new()
	{
		var body = new GameObject(typeof(T).Name);
		body.transform.position = at;
		body.AddComponent<Animation>();
		var mover = body.AddComponent<T>();
		var points = Waypoints(typeof(T));
		// Every mover needs exactly one public field named mytransform (any letter case), or
		// Single throws; that field gets the body's transform.
		typeof(T).GetFields().Single(field => field.Name.ToLower() == "mytransform").SetValue(mover, body.transform);
		for (int i = 0; i < points.Count; i++)
		{
			// With four waypoints the angles are 0, 90, 180 and 270 degrees, which puts the
			// waypoints at offsets (0,0,8), (8,0,0), (0,0,-8) and (-8,0,0).
			double angle = 2 * Math.PI * i / points.Count;
			var point = new GameObject(typeof(T).Name + " " + points[i].Name);
			point.transform.position = at + new Vector3((float)Math.Sin(angle), 0, (float)Math.Cos(angle)) * 8;
			points[i].SetValue(mover, point.transform);
		}
		animals.Add(mover);
		return mover;
	}

	// A mover's waypoint fields in the order it names them: its Transforms, less its own.
	public static List<FieldInfo> Waypoints(Type mover) => mover.GetFields()
		.Where(field => field.FieldType == typeof(Transform) && field.Name.ToLower() != "mytransform").ToList();

	// An animal that flees: its animalN trigger stands around it.
	public static T Animal<T, N>(Vector3 at) where T : MonoBehaviour, new() where N : MonoBehaviour, new()
	{
		var mover = Animal<T>(at);
		// The radius-8 trigger meets the radius-1 deer once they are within 9 of each other; Host
		// then sends OnTriggerEnter to every script on the body, N among them.
		Collider(mover.gameObject, 8, true).AddComponent<N>();
		return mover;
	}

	static GameObject Prop(string name, Vector3 at, bool trigger)
	{
		var prop = Collider(new GameObject(name), 1, trigger);
		prop.transform.position = at;
		return prop;
	}

	public static GameObject Collider(GameObject body, float radius, bool trigger)
	{
		// Host's contact check reads only the first SphereCollider on an object.
		var collider = body.AddComponent<SphereCollider>();
		collider.radius = radius;
		collider.isTrigger = trigger;
		// Returning the body lets callers chain this onto other calls.
		return body;
	}

	static AudioSource Speaker(GameObject body)
	{
		var speaker = body.AddComponent<AudioSource>();
		speakers.Add(speaker);
		return speaker;
	}

	/// <summary>
	/// Only the name matters: it is what the drawn list and the heard list print.
	/// </summary>
	static Texture Art(string name) => new Texture { name = name };
	static AudioClip Clip(string name) => new AudioClip { name = name };

	// The joystick: while it shows, the deer goes to each place in turn at 5 a second.
	static void Walk(params Vector3[] path)
	{
		foreach (var place in path)
			while (Vector3.Distance(deer.transform.position, place) > 0.05f)
			{
				// While the joystick is hidden, frames still pass but the deer stays where it is.
				if (joystick.activeSelf)
				{
					var way = place - deer.transform.position;
					// Moves 0.1 per frame, or the rest of the way if closer; the loop only runs
					// while the distance is above 0.05, so the magnitude here is never zero.
					deer.transform.position += way * (Math.Min(0.1f, way.magnitude) / way.magnitude);
				}
				Step();
			}
	}

	static void Play(float time)
	{
		// Math.Round turns 1.1 s into 55 frames despite the float error in 1.1f / 0.02f.
		for (int frame = 0; frame < Math.Round(time / Frame); frame++) Step();
	}

	static void Step()
	{
		Host.Frame(Frame);
		// The printed seconds count frames, not game time, so they keep going at time scale 0.
		if (++frames % 50 == 0) Show(frames / 50 + " s");
	}

	static void Tap(string button, float x, float y)
	{
		// The click lasts one frame: Host drops it after OnGUI whether or not a button took it.
		Host.Click(x, y);
		Step();
		Show("tap " + button);
	}

	class Eye : MonoBehaviour
	{
		void OnTriggerEnter(Collider other) => Console.WriteLine("  deer enters " + other.gameObject.name);
		void OnCollisionEnter(Collision other) => Console.WriteLine("  deer knocks into " + other.gameObject.name);
	}

	static void Show(string when)
	{
		// Drawn holds what OnGUI drew in the frame just stepped.
		Console.WriteLine($"[{when}] level {Application.loadedLevelName}, time scale {Time.timeScale}: {string.Join(" | ", Host.Drawn)}");
		var heard = speakers.SelectMany(speaker => speaker.played.Select(clip => clip.name)).ToList();
		// Cleared so that each clip is reported only once.
		speakers.ForEach(speaker => speaker.played.Clear());
		if (heard.Count > 0) Console.WriteLine("  heard: " + string.Join(", ", heard));
		// Prints only the addresses opened since the last report.
		foreach (var url in Host.Opened.Skip(opened)) Console.WriteLine("  opened " + url);
		opened = Host.Opened.Count;
		if (Host.IndicatorStarted) Console.WriteLine("  activity indicator on");
		// The GamePlay statics belong to that level, and once the menu loads they point at removed
		// objects, so the report stops here.
		if (Application.loadedLevelName != "GamePlay") return;
		Console.WriteLine($"  deer at {deer.transform.position}{(deer.GetComponent<Animation>().IsPlaying("hornAttack2") ? ", horn attack" : "")}; joystick {Shown(joystick)}, star cube {Shown(starCube)}, sound {Shown(sound)}, pickup facing {pickup.transform.forward}");
		Console.WriteLine("  run: " + string.Join(", ", animals.Where(a => a.animation.IsPlaying("run")).Select(a => a.GetType().Name)));
		Console.WriteLine("  walk: " + string.Join(", ", animals.Where(a => a.animation.IsPlaying("walk") || a.animation.IsPlaying("_walk")).Select(a => a.GetType().Name)));
		// Only CollisionDetection has a death flag.
		Console.WriteLine("  dead: " + string.Join(", ", animals.OfType<CollisionDetection>().Where(a => a.death).Select(a => a.GetType().Name)));
	}

	static string Shown(GameObject thing) => thing.activeSelf ? "shown" : "hidden";
}
