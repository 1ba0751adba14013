/*
 * Tests the timed behaviour of props built at one place: a spinning pickup, a star whose cube
 * shows for a while, a barrel with a fuse, a crate, and a box that resets after a knock. Each test
 * builds its props, calls Start to make the deer with a Probe, then knocks a body into the place.
 * It checks state between Play steps, whose seconds add up to the delays named in each test.
 */
using UnityEngine;
using Xunit;

public class PropTests : Level
{
	GameObject deer;
	Probe eye;
	readonly Vector3 place = new Vector3(10, 0, 0);

	void Start()
	{
		deer = Program.Deer(Vector3.zero);
		eye = deer.AddComponent<Probe>();
		Play(0.02f);
	}

	// What the deer meets when it comes to the place again.
	GameObject[] Visit()
	{
		// Clearing first keeps earlier knocks out of the result, since the barrel test compares
		// whole arrays in order.
		eye.met.Clear();
		Knock(deer, place);
		return eye.met.ToArray();
	}

	[Fact]
	public void ThePickupSpinsAboutItsUpAxis()
	{
		var pickup = Program.Pickup(place);
		Play(0.9f);
		Assert.Equal(1, pickup.transform.forward.x, 3);
		Assert.Equal(0, pickup.transform.forward.z, 3);
	}

	[Fact]
	public void TheStarShowsItsCubeForTwoSeconds()
	{
		var star = Program.Star(place);
		// Start is called after the star exists, so the deer and its first step come with the prop
		// already in the scene.
		Start();
		Assert.False(star.cube.activeSelf);
		Knock(deer, place);
		Assert.True(star.cube.activeSelf);
		Play(1.98f);
		Assert.True(star.cube.activeSelf);
		Play(0.02f);
		Assert.False(star.cube.activeSelf);
	}

	[Fact]
	public void TheBarrelRespawnsSevenSecondsAfterTheDeerAndItsFuseGoesAfterFive()
	{
		var barrel = Program.Barrel(place);
		var fuse = Program.Fuse(barrel, place);
		Start();
		Assert.Equal(new[] { barrel.gameObject, fuse.gameObject }, Visit());
		Play(4.9f);
		Assert.False(barrel.isDestroy);
		Play(0.1f);
		Assert.True(barrel.isDestroy);
		Play(1.9f);
		Assert.Equal(new[] { barrel.gameObject }, Visit());

		// 6.9 s after the knock the old barrel is still met, but 0.06 s later a single different
		// object named barrel is met.
		Play(0.06f);
		var copy = Assert.Single(Visit());
		Assert.NotSame(barrel.gameObject, copy);
		Assert.Equal("barrel", copy.name);
		// After seven more seconds the copy itself has been replaced.
		Play(7);
		Assert.NotSame(copy, Assert.Single(Visit()));
	}

	[Fact]
	public void TheCrateIsReplacedAtItsStartFiveSecondsAfterTheDeer()
	{
		var crate = Program.Crate(place);
		Start();
		Knock(deer, place);
		crate.transform.position = new Vector3(30, 0, 0);
		Play(4.9f);
		Assert.Empty(Visit());
		Play(0.1f);
		var copy = Assert.Single(Visit());
		Assert.NotSame(crate.gameObject, copy);
	}

	[Theory]
	[InlineData("Player", true)]
	[InlineData("Box7", true)]
	[InlineData("Untagged", false)]
	public void AKnockFromTheDeerOrABoxResetsThePositionAfterFiveSeconds(string tag, bool resets)
	{
		var box = Program.Box("Box3", place, true);
		var body = Program.Deer(Vector3.zero);
		body.tag = tag;
		Play(0.02f);
		box.GetComponent<Rigidbody>().velocity = new Vector3(1, 0, 0);
		Knock(body, place);
		box.transform.position = new Vector3(30, 0, 0);
		box.transform.Rotate(new Vector3(0, 90, 0));
		// A resetting tag zeroes the velocity at once; the untagged body leaves the 1 m/s set
		// above.
		Assert.Equal(resets ? 0 : 1, box.GetComponent<Rigidbody>().velocity.magnitude);
		box.GetComponent<Rigidbody>().velocity = new Vector3(0, -1, 0);
		Play(4.98f);
		Assert.Equal(30, box.transform.position.x);
		// This step makes five seconds. A reset returns x to 10, turns forward back to z 1 and
		// clears the downward velocity.
		Play(0.02f);
		Assert.Equal(resets ? 10 : 30, box.transform.position.x);
		Assert.Equal(resets ? 1 : 0, box.transform.forward.z, 3);
		Assert.Equal(resets ? 0 : 1, box.GetComponent<Rigidbody>().velocity.magnitude);
	}
}
