/*
 * Checks the stage scripts: the scoring players, the planet spawner and movers, the touch-driven
 * player and the wall. Player builds the player with an audio source, the scoring script, a clip
 * named after each public field and a Score text, then plays one frame. Eat sends OnTriggerEnter2D
 * from a new object with the given tag and reports whether that object was destroyed and the
 * matching clip played. Scores are read from the Score text, levels from Application, and saved
 * scores from PlayerPrefs.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class StageTests : SceneTest {

	// The player as a stage's scene holds it: the scoring script with its audio, its clips named
	// after their fields, and the score text.
	static MonoBehaviour Player (Type script) {
		GameObject player = Program.Make("Player", "Player");
		player.AddComponent<AudioSource>();
		MonoBehaviour scoring = Add(player, script);
		foreach (FieldInfo field in script.GetFields()) {
			// Each public field is filled by its type: a GUIText field gets a new Score object,
			// any other field gets a clip named after the field, so Eat can match the clip by
			// name.
			field.SetValue(scoring, field.FieldType == typeof(GUIText) ? With<GUIText>("Score") : new AudioClip { name = field.Name });
		}
		Frames(1);
		return scoring;
	}

	// Delivers a trigger from a new object with the tag: true when it was eaten and its clip played.
	static bool Eat (MonoBehaviour player, string tag) {
		GameObject planet = Program.Make(tag, tag);
		// SendMessage calls the method on each of the player's scripts, private or not, with the
		// planet's collider as its argument.
		player.gameObject.SendMessage("OnTriggerEnter2D", planet.AddComponent<Collider2D>());
		// The clip name follows from the tag: BluePlanetTag gives bluePlanetEatingSound.
		string clip = char.ToLower(tag[0]) + tag.Substring(1).Replace("Tag", "EatingSound");
		// planet == null holds once the planet is destroyed; the && keeps Last from running, and
		// throwing on an empty list, when it was not.
		return planet == null && player.audio.played.Last().name == clip;
	}

	static string Score () {
		return Named("Score").GetComponent<GUIText>().text;
	}

	[Theory]
	[InlineData(typeof(HipoCollidingBubbles), 75, "talkieThree")]
	[InlineData(typeof(CollisionZoneShroom), 75, "talkieTwo")]
	[InlineData(typeof(CollideToBoss), 75, "talkieBoss")]
	[InlineData(typeof(CollisionBoss), 75, "talkieThree")]
	[InlineData(typeof(HipoCollidingBubblesFinal), 10, "talkieFinal")]
	public void StoryStageScoresPlanetsAndMovesOnPastItsThreshold (Type script, int threshold, string level) {
		MonoBehaviour player = Player(script);
		// Bonus, blue and green together must give 7.
		Assert.True(Eat(player, "BonusPlanetTag") && Eat(player, "BluePlanetTag") && Eat(player, "GreenPlanetTag"));
		Assert.Equal("7", Score());
		// One blue per point from 7 up to threshold − 3: for 75 that is 66 blues, ending on 73,
		// still below the threshold, so no level is asked for yet; the yellow must then reach 76 =
		// threshold + 1 and move on.
		for (int score = 7; score < threshold - 2; score++) {
			Eat(player, "BluePlanetTag");
		}
		Assert.Null(Application.loadedLevelName);
		Assert.True(Eat(player, "YellowPlanetTag"));
		Assert.Equal((threshold + 1).ToString(), Score());
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void ArcadeStageScoresWithoutAThreshold () {
		MonoBehaviour player = Player(typeof(HipoCollidingBubblesArcade));
		Assert.True(Eat(player, "BluePlanetTag") && Eat(player, "GreenPlanetTag") && Eat(player, "YellowPlanetTag"));
		// Blue, green, yellow and 21 bonuses must reach 90, past every story threshold, with still
		// no level asked for.
		for (int bonus = 0; bonus < 21; bonus++) {
			Assert.True(Eat(player, "BonusPlanetTag"));
		}
		Assert.Equal("90", Score());
		Assert.Null(Application.loadedLevelName);
	}

	[Theory]
	[InlineData(typeof(HipoCollidingBubbles), "RedPlanetTag", "GameOverMenu")]
	[InlineData(typeof(CollisionZoneShroom), "RedPlanetTag", "GameOverMenu")]
	[InlineData(typeof(CollideToBoss), "RedPlanetTag", "GameOverMenu")]
	[InlineData(typeof(CollisionBoss), "RedPlanetTag", "GameOverMenu")]
	[InlineData(typeof(HipoCollidingBubblesFinal), "RedPlanetTag", "GameOverMenu")]
	[InlineData(typeof(HipoCollidingBubblesArcade), "RedPlanetTag", "GameOverMenu")]
	[InlineData(typeof(BmainPlanet), "RedPlanetTag", "GameOverMenuLevel2")]
	[InlineData(typeof(BmainPlanet), "RedDonutTag", "GameOverMenuLevel2")]
	[InlineData(typeof(CmainPlanet), "RedPlanetTag", "GameOverMenuLevel3")]
	public void RedEndsTheRunAndSavesANewBest (Type script, string red, string level) {
		// A saved best of 2, below the run's 3, must be replaced, with the old best kept under
		// highestScoreOld.
		PlayerPrefs.SetInt("highestScore", 2);
		MonoBehaviour player = Player(script);
		Assert.True(Eat(player, "YellowPlanetTag") && Eat(player, red));
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("currentScore"));
		Assert.Equal(3, PlayerPrefs.GetInt("highestScore"));
		Assert.Equal(2, PlayerPrefs.GetInt("highestScoreOld"));
	}

	[Theory]
	[InlineData(5)]
	[InlineData(3)]
	public void BestScoreIsKeptOnALowerRunAndOnATie (int best) {
		// A best of 5, above the run's 3, and a tie at 3 must both stay, and highestScoreOld then
		// equals the best.
		PlayerPrefs.SetInt("highestScore", best);
		MonoBehaviour player = Player(typeof(CollideToBoss));
		Assert.True(Eat(player, "YellowPlanetTag") && Eat(player, "RedPlanetTag"));
		Assert.Equal(3, PlayerPrefs.GetInt("currentScore"));
		Assert.Equal(best, PlayerPrefs.GetInt("highestScore"));
		Assert.Equal(best, PlayerPrefs.GetInt("highestScoreOld"));
	}

	[Theory]
	[InlineData(typeof(BmainPlanet), "BlueDonutTag GreenDonutTag YellowDonutTag", "18", "CrimsonDonutTag", "GameOverMenuLevel2")]
	[InlineData(typeof(CmainPlanet), "BlueDonutTag GreenDonutTag", "11", "RedDonutTag", "GameOverMenuLevel3")]
	public void DonutStageScoresDonutsAndEndsOnABadOne (Type script, string donuts, string score, string bad, string level) {
		MonoBehaviour player = Player(script);
		// Each listed donut must be eaten, and together they must give the row's score.
		Assert.All(donuts.Split(' '), donut => Assert.True(Eat(player, donut)));
		Assert.Equal(score, Score());
		Assert.True(Eat(player, bad));
		Assert.Equal(level, Application.loadedLevelName);
		// The bad donut ends the run, and the score so far must be saved as currentScore.
		Assert.Equal(int.Parse(score), PlayerPrefs.GetInt("currentScore"));
	}

	[Theory]
	[InlineData(typeof(BmainPlanet), "MoonTag")]
	[InlineData(typeof(CmainPlanet), "YellowDonutTag")]
	public void TagWithoutACaseIsIgnored (Type script, string tag) {
		MonoBehaviour player = Player(script);
		// Eat is false because the object is not destroyed: it stays in the scene, the score text
		// stays unset and no clip plays.
		Assert.False(Eat(player, tag));
		Assert.True(Named(tag));
		Assert.Null(Score());
		Assert.Empty(player.audio.played);
	}

	[Fact]
	public void CreatePlanetsClonesEachKindOnItsTimerAndDropsEatenOnes () {
		CreatePlanets spawner = With<CreatePlanets>("Spawner");
		string[] kinds = { "Blue", "Red", "Yellow", "Green", "Bonus" };
		foreach (string kind in kinds) {
			// Each seed is named after its kind and placed at (10, 1, 2); its spawner fields are
			// set by name through reflection, with every timer at 1 second.
			GameObject seed = Program.Make(kind + "Planet", kind + "PlanetTag");
			seed.transform.position = new Vector3(10, 1, 2);
			typeof(CreatePlanets).GetField("initial" + kind + "Planet").SetValue(spawner, seed);
			typeof(CreatePlanets).GetField("timeForNew" + kind + "Planet").SetValue(spawner, 1f);
		}
		// Two half-second frames reach Time.time 1 with no BluePlanet2 yet; the third, at 1.5 s,
		// must bring a second planet of each kind.
		Frames(2);
		Assert.Null(Named("BluePlanet2"));
		Frames(1);
		foreach (string kind in kinds) {
			GameObject clone = Named(kind + "Planet2");
			Assert.Equal(kind + "PlanetTag", clone.tag);
			Assert.Equal(10, clone.transform.position.x);
			// A clone must keep the seed's x and z, with y in [-3.5, 5].
			Assert.InRange(clone.transform.position.y, -3.5f, 5);
			Assert.Equal(2, clone.transform.position.z);
		}
		// With BluePlanet2 destroyed, three more frames must still bring BluePlanet3.
		UnityEngine.Object.Destroy(Named("BluePlanet2"));
		Frames(3);
		Assert.NotNull(Named("BluePlanet3"));
		// With a 40-second timer and both the seed and BluePlanet3 destroyed, 41 one-second frames
		// must leave a BluePlanet1 and no BluePlanet2.
		spawner.timeForNewBluePlanet = 40;
		UnityEngine.Object.Destroy(Named("BluePlanet"));
		UnityEngine.Object.Destroy(Named("BluePlanet3"));
		for (int second = 0; second < 41; second++) {
			Engine.Frame(1);
		}
		Assert.NotNull(Named("BluePlanet1"));
		Assert.Null(Named("BluePlanet2"));
	}

	[Theory]
	[InlineData(typeof(MovePlanets))]
	[InlineData(typeof(MovePlanets2))]
	public void PlanetStartsMovingLeftWithARandomDrift (Type script) {
		Rigidbody2D body = With<Rigidbody2D>("Planet", "BluePlanetTag");
		Add(body.gameObject, script);
		// After one frame the planet must move left at 2.5, with a vertical drift between −0.5 and
		// 0.5.
		Frames(1);
		Assert.Equal(-2.5f, body.velocity.x);
		Assert.InRange(body.velocity.y, -0.5f, 0.5f);
	}

	[Theory]
	[InlineData(typeof(MoveFloppy))]
	[InlineData(typeof(MoveBus))]
	public void TouchSpinsThePlayerAndReleaseLaunchesItTowardTheTouch (Type script) {
		With<Camera>("Camera", "MainCamera");
		Rigidbody2D body = With<Rigidbody2D>("Player", "Player");
		Add(body.gameObject, script);
		body.velocity = new Vector2(1, 1);
		// A turned rotation, which the release must set back to identity.
		body.transform.rotation = new Quaternion(0, 0, 1, 0);
		// A touch that begins must stop the body, set its spin to 200 and free its angle.
		Touch(3, 4, TouchPhase.Began);
		Assert.Equal(Vector2.zero, body.velocity);
		Assert.Equal(200, body.angularVelocity);
		Assert.False(body.fixedAngle);
		// The body is at the origin and the touch at (3, 4), so the direction is (3, 4) / 5 =
		// (0.6, 0.8); the expected (4.8, 6.4) is 8 times that.
		Touch(3, 4, TouchPhase.Ended);
		Assert.Equal(4.8, body.velocity.x, 3);
		Assert.Equal(6.4, body.velocity.y, 3);
		Assert.True(body.fixedAngle);
		Assert.Equal(Quaternion.identity, body.transform.rotation);
		// A second release, in a quarter-second frame, must double the velocity to (9.6, 12.8).
		Touch(3, 4, TouchPhase.Ended, 0.25f);
		Assert.Equal(9.6, body.velocity.x, 3);
		Assert.Equal(12.8, body.velocity.y, 3);
	}

	[Fact]
	public void WallDestroysTheListedTagsAndLeavesOthers () {
		wall_destroyer wall = With<wall_destroyer>("Wall");
		Frames(1);
		foreach (string tag in new[] { "RedDonutTag", "RedPlanetTag", "GreenPlanetTag", "BluePlanetTag", "YellowPlanetTag", "BonusPlanetTag", "Player" }) {
			// Each tag comes as a trigger from an object named after it, and a destroyed object
			// leaves the scene.
			wall.gameObject.SendMessage("OnTriggerEnter2D", With<Collider2D>(tag, tag));
		}
		// Only the wall, the bonus planet and the player may remain, in the order they were made.
		Assert.Equal(new[] { "Wall", "BonusPlanetTag", "Player" }, Engine.scene.Select(gameObject => gameObject.name));
	}
}
