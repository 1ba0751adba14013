/*
 * Checks the movers' patrols, flight and death on Host's frame loop, with one animal per test
 * built at the origin by Program.Animal. Visits turns a mover's path into the list of waypoints it
 * passed near, and Step measures its speed over one frame. Knock puts the deer onto an animal so
 * that its trigger fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class AnimalTests : Level
{
	/// <summary>
	/// Reads each waypoint's Transform in Program.Waypoints' order, so the indexes match the circle
	/// that Animal laid out.
	/// </summary>
	static List<Transform> Waypoints(MonoBehaviour mover) => Program.Waypoints(mover.GetType()).ConvertAll(field => (Transform)field.GetValue(mover));

	// The waypoints that the animal comes within 3 of, in turn, over the time given.
	static List<int> Visits(MonoBehaviour mover, float seconds, int most)
	{
		var points = Waypoints(mover);
		var visits = new List<int>();
		// Stops early once most visits are listed.
		for (int frame = 0; frame < seconds / Program.Frame && visits.Count < most; frame++)
		{
			Host.Frame(Program.Frame);
			int near = points.FindIndex(point => Vector3.Distance(point.position, mover.transform.position) < 3);
			// A repeat of the last index is dropped, so a path near 0, 0, 1, 1, 0 gives [0, 1, 0];
			// on the radius-8 circle, neighbouring waypoints stand about 11.3 apart, far outside
			// 3.
			if (near >= 0 && (visits.Count == 0 || visits[visits.Count - 1] != near)) visits.Add(near);
		}
		return visits;
	}

	/// <summary>
	/// Each patrol with the walk clip it should play and the height its waypoints are raised by.
	/// </summary>
	public static TheoryData<Func<Vector3, MonoBehaviour>, string, float> Patrols => new TheoryData<Func<Vector3, MonoBehaviour>, string, float>
	{
		{ at => Program.Animal<move>(at), "_walk", 0 },
		{ at => Program.Animal<movement>(at), "walk", 0 },
		{ at => Program.Animal<elephant>(at), "walk", 0 },
		{ at => Program.Animal<elephant1>(at), "walk", 0 },
		{ at => Program.Animal<zebra>(at), "walk", 0 },
		{ at => Program.Animal<zebra1>(at), "walk", 0 },
		{ at => Program.Animal<CollisionDetection>(at), "walk", 0 },
		{ at => Program.Animal<Stag_Controller>(at), "walk", 2.5f },
	};

	// The stag's waypoints stand higher than it: it turns only about y, and counts them reached within 3.
	[Theory]
	[MemberData(nameof(Patrols))]
	public void PatrolsGoRoundTheirWaypointsInOrder(Func<Vector3, MonoBehaviour> build, string clip, float height)
	{
		var mover = build(Vector3.zero);
		Waypoints(mover).ForEach(point => point.position += new Vector3(0, height, 0));
		// One frame, so that Start runs.
		Play(0.02f);
		Assert.True(mover.animation.IsPlaying(clip));
		// Round all four waypoints and back to the first within 90 s, which is 4500 frames.
		Assert.Equal(new[] { 0, 1, 2, 3, 0 }, Visits(mover, 90, 5));
		Assert.Equal(0, mover.transform.position.y, 3);
	}

	[Fact]
	public void TheDeerKillsCollisionDetection()
	{
		var mover = Program.Animal<CollisionDetection>(Vector3.zero);
		// Animal<T> adds no collider, so the trigger is added here.
		Program.Collider(mover.gameObject, 8, true);
		// At 30 the deer is outside the 8 + 1 at which the spheres meet.
		var deer = Program.Deer(new Vector3(30, 0, 0));
		Play(0.02f);
		Assert.False(mover.death);
		Knock(deer, mover.transform.position);
		Assert.True(mover.death);
		var at = mover.transform.position;
		Play(1);
		Assert.True(mover.animation.IsPlaying("death"));
		// Once dead, it stays where it was.
		Assert.Equal(at, mover.transform.position);
	}

	/// <summary>
	/// The speed, in units per second, that each fleeing animal runs at once the deer comes near.
	/// </summary>
	public static TheoryData<Func<Vector3, MonoBehaviour>, float> Fleeing => new TheoryData<Func<Vector3, MonoBehaviour>, float>
	{
		{ at => Program.Animal<PigAI, animal>(at), 6 },
		{ at => Program.Animal<bear2, animal8>(at), 6 },
		{ at => Program.Animal<boar1, animal7>(at), 6 },
		{ at => Program.Animal<PatrolBirdTwo, animal9>(at), 4 },
		{ at => Program.Animal<PatrolBirdThree, animal10>(at), 6 },
		{ at => Program.Animal<PatrolBirdFour, animal14>(at), 4 },
		{ at => Program.Animal<PatrolBirdFive, animal15>(at), 6 },
		{ at => Program.Animal<wolf, animal11>(at), 6 },
		{ at => Program.Animal<wolf1, animal12>(at), 6 },
		{ at => Program.Animal<bear1, animal1>(at), 6 },
		{ at => Program.Animal<PIG, animal2>(at), 6 },
		{ at => Program.Animal<BoarAI, animal3>(at), 6 },
	};

	static float Step(MonoBehaviour mover)
	{
		var from = mover.transform.position;
		Host.Frame(Program.Frame);
		// Units per second: moving 0.04 in a 0.02 s frame reads 2.
		return Vector3.Distance(from, mover.transform.position) / Program.Frame;
	}

	[Theory]
	[MemberData(nameof(Fleeing))]
	public void AnimalsRunOnceTheDeerComesNear(Func<Vector3, MonoBehaviour> build, float speed)
	{
		var mover = build(Vector3.zero);
		// At 40, outside the 9 at which the trigger and the deer meet.
		var deer = Program.Deer(new Vector3(40, 0, 0));
		Play(1);
		// Before the deer comes, the animal walks at 2 per second.
		Assert.Equal(2, Step(mover), 3);
		Assert.True(mover.animation.IsPlaying("walk"));
		Knock(deer, mover.transform.position);
		Assert.Equal(speed, Step(mover), 3);
		Assert.True(mover.animation.IsPlaying("run"));
	}

	public static TheoryData<Func<Vector3, MonoBehaviour>> Roaming => new TheoryData<Func<Vector3, MonoBehaviour>>
	{
		at => Program.Animal<bear1, animal1>(at),
		at => Program.Animal<PIG, animal2>(at),
		at => Program.Animal<BoarAI, animal3>(at),
	};

	[Theory]
	[MemberData(nameof(Roaming))]
	public void RoamersHeadForRandomWaypointsAfterTheStart(Func<Vector3, MonoBehaviour> build)
	{
		// Up to 12 visits within 120 s: the first must be waypoint 0, and at least three distinct
		// waypoints must appear.
		var visits = Visits(build(Vector3.zero), 120, 12);
		Assert.Equal(0, visits[0]);
		Assert.Equal(12, visits.Count);
		Assert.True(visits.Distinct().Count() >= 3);
	}
}
