// A stand-in for the Unity engine: the player loop that Unity runs and the host calls that drive it. The scenes are not
// written: each level is a builder that puts its objects together in code. Messages are found by name, as Unity finds them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
		}

		internal static readonly List<(string name, Action build)> levels = new List<(string, Action)>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int loaded;
		static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<Component> started = new HashSet<Component>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();
		static double clock;
		static bool inFrame;
		static int? pending;
		static N.Vector2? click;

		// What GUI drew in the last frame (labels' texts, textures' names), the addresses opened, the activity indicator.
		public static List<string> Drawn { get; } = new List<string>();
		public static List<string> Opened { get; } = new List<string>();
		public static bool IndicatorStarted { get; set; }

		// Registers a level in build order; a level registered again under its name gets the new builder.
		public static void Level(string name, Action build)
		{
			int index = levels.FindIndex(level => level.name == name);
			if (index < 0) levels.Add((name, build));
			else levels[index] = (name, build);
		}

		public static void Click(float x, float y) => click = new N.Vector2(x, y);

		public static void Frame(float seconds)
		{
			inFrame = true;
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			foreach (var script in Scripts())
				if (script.gameObject.active && started.Add(script)) Send(script, "Start");
			foreach (var script in Scripts())
				if (script.gameObject.active) Send(script, "Update");
			Contacts();
			foreach (var routine in routines.ToList())
				if (clock + 1e-4 >= routine.resumeAt) Step(routine);
			Drawn.Clear();
			foreach (var script in Scripts())
				if (script.gameObject.active) Send(script, "OnGUI");
			click = null;
			inFrame = false;
			foreach (var gone in doomed.ToList()) Remove(gone);
			doomed.Clear();
			if (pending is int level) { pending = null; Load(level); }
		}

		static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		// Two active spheres that meet this frame and were apart in the last one.
		static void Contacts()
		{
			var spheres = objects.Where(o => o.active).Select(o => o.GetComponent<SphereCollider>()).Where(c => c != null).ToList();
			var now = new HashSet<(SphereCollider, SphereCollider)>();
			for (int i = 0; i < spheres.Count; i++)
				for (int j = i + 1; j < spheres.Count; j++)
				{
					var (a, b) = (spheres[i], spheres[j]);
					if (Vector3.Distance(a.transform.position, b.transform.position) > a.radius + b.radius) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger)
					{
						SendAll(a.gameObject, "OnTriggerEnter", b);
						SendAll(b.gameObject, "OnTriggerEnter", a);
					}
					else
					{
						SendAll(a.gameObject, "OnCollisionEnter", new Collision(b.gameObject));
						SendAll(b.gameObject, "OnCollisionEnter", new Collision(a.gameObject));
					}
				}
			touching = now;
		}

		static void SendAll(GameObject target, string message, object argument)
		{
			foreach (var script in target.components.OfType<MonoBehaviour>().ToList()) Send(script, message, argument);
		}

		internal static void Send(Component target, string message, params object[] arguments)
		{
			if (!(target is MonoBehaviour)) return;
			var key = (target.GetType(), message);
			if (!messages.TryGetValue(key, out var method))
				messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}

		internal static void Run(MonoBehaviour owner, IEnumerator steps) => Step(new Routine { owner = owner, steps = steps });

		static void Step(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.steps.MoveNext()) return;
			routine.resumeAt = clock + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
			routines.Add(routine);
		}

		// A tap inside the rect, mapped back through GUI.matrix; one button takes one tap.
		internal static bool Take(Rect rect)
		{
			if (click == null || !N.Matrix4x4.Invert(GUI.matrix.m, out var inverse) || !rect.Contains(N.Vector2.Transform(click.Value, inverse))) return false;
			click = null;
			return true;
		}

		internal static void Destroy(GameObject target)
		{
			if (inFrame) doomed.Add(target);
			else Remove(target);
		}

		static void Remove(GameObject target)
		{
			objects.Remove(target);
			routines.RemoveAll(routine => routine.owner.gameObject == target);
			started.ExceptWith(target.components);
		}

		internal static void Load(int index)
		{
			if (inFrame) { pending = index; return; }
			foreach (var target in objects.ToList()) Remove(target);
			touching.Clear();
			loaded = index;
			levels[index].build();
		}
	}
}
