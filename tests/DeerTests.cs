/*
 * Checks the deer's scoring scripts: points per box tag, the click or popup each box brings, the
 * high score, the collision count, the tenfold distance and the horn button. Start builds the deer
 * at the origin and runs its Start. KnockInto places a new box 10 further along x each time and
 * moves the deer onto it.
 */
using UnityEngine;
using Xunit;

public class DeerTests : Level
{
	GameObject deer;
	/// <summary>
	/// Boxes made so far: the first stands at 10 and the next at 20, so no two boxes meet.
	/// </summary>
	int boxes;

	GameObject Start()
	{
		deer = Program.Deer(Vector3.zero);
		Play(0.02f);
		return deer;
	}

	void KnockInto(string tag)
	{
		Knock(deer, Program.Box(tag, new Vector3(10 * ++boxes, 0, 0), false).transform.position);
	}

	[Fact]
	public void ABoxAddsToTheScoreShownWhileNotPaused()
	{
		PlayerPrefs.SetInt("score", 0);
		Start();
		KnockInto("Box4");
		Assert.Contains("Score : 7", Host.Drawn);
		// With resume false, the score is no longer drawn.
		guicontroller.resume = false;
		Play(0.02f);
		Assert.DoesNotContain("Score : 7", Host.Drawn);
	}

	[Theory]
	[InlineData("Box", 1, true)]
	[InlineData("Box9", 2, true)]
	[InlineData("Box2", 5, false)]
	[InlineData("Box3", 3, false)]
	[InlineData("Box4", 7, false)]
	[InlineData("Box5", 6, false)]
	[InlineData("Box6", 10, false)]
	[InlineData("Box7", 8, false)]
	[InlineData("Box8", 9, false)]
	[InlineData("Untagged", 0, false)]
	public void EachTagAddsItsPoints(string tag, int points, bool click)
	{
		Start();
		var sound = deer.GetComponent<countobject>().sound;
		KnockInto(tag);
		Assert.Equal(points, countobject.count);
		Assert.Equal(click, Heard(deer.transform).Contains("score"));
		// The popup object shows only for boxes that are worth points and bring no click.
		bool shows = points > 0 && !click;
		Assert.Equal(shows, sound.activeSelf);
		// Still shown after 0.96 s (48 frames), and hidden two frames later, at 1 s.
		Play(0.96f);
		Assert.Equal(shows, sound.activeSelf);
		Play(0.04f);
		Assert.False(sound.activeSelf);
	}

	[Theory]
	[InlineData(6, true)]
	[InlineData(7, false)]
	public void AScoreAboveTheHighScoreIsSavedWithAPopupForTwoSeconds(int saved, bool beats)
	{
		// With 6 saved, 7 points beat it; with 7 saved, they do not.
		PlayerPrefs.SetInt("score", saved);
		Start();
		KnockInto("Box4");
		Play(0.02f);
		const string popup = "Congratulations! You have new high Score.";
		Assert.Equal(beats ? 7 : saved, PlayerPrefs.GetInt("score"));
		Assert.Equal(beats, Host.Drawn.Contains(popup));
		// Shown for 1.9 s more, and gone by 2 s.
		Play(1.9f);
		Assert.Equal(beats, Host.Drawn.Contains(popup));
		Play(0.1f);
		Assert.DoesNotContain(popup, Host.Drawn);
	}

	[Fact]
	public void OnlyBoxesCountAsCollisions()
	{
		Start();
		KnockInto("Box");
		KnockInto("Box2");
		// Only the Box knock counts, though both knocks play the score clip.
		Assert.Contains("Collision Counts : 1", Host.Drawn);
		Assert.Equal(2, Heard(deer.transform).FindAll(clip => clip == "score").Count);
	}

	[Fact]
	public void DistanceCountsTenfoldForFourSecondsAfterTheTrigger()
	{
		Start();
		Program.DoubleScore(new Vector3(10, 0, 0));
		deer.transform.position = new Vector3(1, 0, 0);
		Play(0.02f);
		Assert.Contains("1", Host.Drawn);
		deer.transform.position = new Vector3(10, 0, 0);
		Play(0.02f);
		deer.transform.position = new Vector3(11, 0, 0);
		Play(0.02f);
		// 0 to 1 added 1, and 1 to 10 adds 9 at the plain rate, because Update counts the move
		// before Host sends the trigger; 10 to 11 then adds 10 tenfold, giving 20.
		Assert.Contains("20", Host.Drawn);
		Play(4);
		deer.transform.position = new Vector3(12, 0, 0);
		Play(0.02f);
		// After the 4 s, 11 to 12 adds 1 at the plain rate, giving 21.
		Assert.Contains("21", Host.Drawn);

		// Entered again soon after, it counts tenfold for its own 4 s.
		deer.transform.position = new Vector3(20, 0, 0);
		Play(0.02f);
		deer.transform.position = new Vector3(10, 0, 0);
		Play(3.9f);
		deer.transform.position = new Vector3(11, 0, 0);
		Play(0.02f);
		// 12 to 20 adds 8 and 20 to 10 adds 10 before the trigger fires again; 10 to 11 within the
		// 3.9 s adds 10 tenfold, giving 49.
		Assert.Contains("49", Host.Drawn);
	}

	[Fact]
	public void TheHornButtonPlaysTheHornAttack()
	{
		Start();
		Tap(954, 698);
		Assert.True(deer.GetComponent<Animation>().IsPlaying("hornAttack2"));
	}
}
