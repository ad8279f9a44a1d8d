/*
 * Tests for the dice table, run through Player. Each test calls Player.Load to reset the scene,
 * then feeds typed lines through Player.Frame. It checks the dice lists, which it reads by
 * reflection from GUIController, along with the summed rigidbody forces, the camera and the
 * console log. The player, the scene, the input and the clock are all static and shared, so test
 * parallelization is turned off.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test lays out the player's scene and runs frames through its own step with typed lines.
/// </summary>
public class DiceTableTests
{
	// Kind, then where its add and its remove buttons are clicked on the 1280 x 720 screen.
	private static readonly string[][] buttons =
	{
		new[] { "4", "50 100", "1100 100" },
		new[] { "6", "160 100", "1200 100" },
		new[] { "8", "50 300", "1100 300" },
		new[] { "10", "160 300", "1200 300" },
		new[] { "12", "50 450", "1100 450" },
		new[] { "20", "160 450", "1200 450" },
	};

	/// <summary>
	/// Builds the field name from the kind: "6" reads dice6sideArray on the table's GUIController.
	/// </summary>
	private static UnityScript.Lang.Array List(string kind)
	{
		return (UnityScript.Lang.Array)typeof(GUIController).GetField("dice" + kind + "sideArray").GetValue(Player.gui);
	}

	/// <summary>
	/// The last entry is the newest die; on an empty list the index is -1 and the indexer throws.
	/// </summary>
	private static Transform Newest(string kind)
	{
		return (Transform)List(kind)[List(kind).length - 1];
	}

	/// <summary>
	/// Dice come in scene order, so right after Load this is the d6 that Start dropped.
	/// </summary>
	private static Rigidbody FirstDie()
	{
		return Player.Dice().First().rigidbody;
	}

	[Fact]
	public void StartDropsOneD6AndGivesEveryButtonItsImage()
	{
		Player.Load();
		Transform die = Newest("6");
		Assert.Equal(1, List("6").length);
		Assert.Equal(new[] { die.gameObject }, Player.Dice());
		Assert.Equal("d6", die.gameObject.name);
		Assert.Equal(5f, die.position.y);
		Assert.InRange(die.position.x, -3f, 3f);
		Assert.InRange(die.position.z, -3f, 3f);
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.All(typeof(GUIController).GetFields().Where(field => field.FieldType == typeof(GUIContent)), field => Assert.NotNull(((GUIContent)field.GetValue(Player.gui)).image));
	}

	[Fact]
	public void EachAddButtonDropsADieOfItsKindFromHeight15()
	{
		Player.Load();
		foreach (string[] button in buttons)
		{
			int before = List(button[0]).length;
			Assert.True(Player.Frame("click " + button[1]));
			Assert.Equal(before + 1, List(button[0]).length);
			Transform die = Newest(button[0]);
			Assert.Equal("d" + button[0], die.gameObject.name);
			Assert.Equal(15f, die.position.y);
			// Instantiate appends each clone to the end of the scene list.
			Assert.Same(die.gameObject, GameObject.scene.Last());
		}
	}

	[Fact]
	public void EachRemoveButtonTakesTheNewestDieOfItsKindAndNothingWhenNoneIsLeft()
	{
		Player.Load();
		foreach (string[] button in buttons)
		{
			Player.Frame("click " + button[1]);
			Player.Frame("click " + button[1]);
			Transform older = (Transform)List(button[0])[List(button[0]).length - 2];
			Transform newest = Newest(button[0]);
			Player.Frame("click " + button[2]);
			Assert.Same(older, Newest(button[0]));
			Assert.DoesNotContain(newest.gameObject, GameObject.scene);
			Assert.Contains(older.gameObject, GameObject.scene);
		}
		// After the loop d4 has one die left, since it started with none, got two and lost one;
		// this click empties it, and the next must change neither the list nor the scene.
		Player.Frame("click 1100 100");
		Assert.Equal(0, List("4").length);
		int inScene = GameObject.scene.Count;
		Player.Frame("click 1100 100");
		Assert.Equal(0, List("4").length);
		Assert.Equal(inScene, GameObject.scene.Count);
	}

	[Theory]
	[InlineData("click 50 600")]
	[InlineData("click 1200 600")]
	public void EitherLaunchButtonThrowsEveryDieThreeTimesFromHeight5(string launch)
	{
		Player.Load();
		foreach (string[] button in buttons)
		{
			Player.Frame("click " + button[1]);
		}
		GameObject[] dice = Player.Dice().ToArray();
		float[] before = dice.Select(die => die.rigidbody.force.y).ToArray();
		Player.Frame(launch);
		for (int i = 0; i < dice.Length; i++)
		{
			DiceControllerPC arrows = dice[i].GetComponent<DiceControllerPC>();
			// With the prefab's 10 and 50 and the table's 10 and 500, this is -(500 + 15000) * 0.1
			// = -1550: one frame of the die's own pull plus three throws.
			float pull = -(arrows.gravity * arrows.speed + 3 * Player.gui.gravity * Player.gui.speed) * Time.deltaTime;
			Assert.Equal(5f, dice[i].transform.position.y);
			Assert.Equal(before[i] + pull, dice[i].rigidbody.force.y, 2);
		}
	}

	[Fact]
	public void HeldArrowKeysPushEveryFrameWithGravityDownwards()
	{
		Player.Load();
		DiceControllerPC arrows = FirstDie().gameObject.GetComponent<DiceControllerPC>();
		// Frame changes the axes only on a keys line, so the empty line after it runs a second
		// frame with the same keys held, doubling every component.
		Player.Frame("keys 1 -0.5");
		Player.Frame("");
		Vector3 force = FirstDie().force;
		float step = arrows.speed * Time.deltaTime;
		Assert.Equal(2 * step, force.x, 3);
		Assert.Equal(-2 * arrows.gravity * step, force.y, 3);
		Assert.Equal(-step, force.z, 3);
	}

	[Fact]
	public void TiltPushesInItsOwnSizeUpToLengthOne()
	{
		Player.Load();
		// With speed 50 and deltaTime 0.1, step is 5.
		float step = FirstDie().gameObject.GetComponent<DiceController>().speed * Time.deltaTime;
		Player.Frame("tilt 0.3 0.4");
		Assert.Equal(0.3f * step, FirstDie().force.x, 3);
		Assert.Equal(0.4f * step, FirstDie().force.z, 3);
		// (3, 4) has length 5 and is expected as (0.6, 0.8); added to the first frame's 0.3 and
		// 0.4, that sums to 0.9 and 1.2.
		Player.Frame("tilt 3 4");
		Assert.Equal(0.9f * step, FirstDie().force.x, 3);
		Assert.Equal(1.2f * step, FirstDie().force.z, 3);
	}

	/// <summary>
	/// Ten idle frames pass first. The two presses then come framesApart frames apart, which is
	/// framesApart * 0.1 s. The console output is captured so the log can be searched.
	/// </summary>
	private static string PressDTwice(int framesApart)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		for (int i = 0; i < 10; i++)
		{
			Player.Frame("");
		}
		Player.Frame("key D");
		for (int i = 1; i < framesApart; i++)
		{
			Player.Frame("");
		}
		Player.Frame("key D");
		Console.SetOut(console);
		return log.ToString();
	}

	[Fact]
	public void DoublePressOfDWidensTheView()
	{
		Player.Load();
		Assert.Contains("DoubleTapD", PressDTwice(2));
		// A 0.2 s pair widens the view from 60 to 60.25, while the 0.4 s pair that follows logs
		// nothing and leaves it as it was.
		Assert.Equal(60.25f, Player.camera.fieldOfView, 3);
		Assert.DoesNotContain("DoubleTapD", PressDTwice(4));
		Assert.Equal(60.25f, Player.camera.fieldOfView, 3);
	}

	[Fact]
	public void DoublePressOfDGrowsAnOrthographicView()
	{
		Player.Load();
		Player.camera.isOrthoGraphic = true;
		Player.camera.orthographicSize = 5f;
		PressDTwice(1);
		Assert.Equal(5.25f, Player.camera.orthographicSize, 3);
		// With an orthographic camera only the size grows, and the field of view stays at its
		// value from Load.
		Assert.Equal(60f, Player.camera.fieldOfView);
	}

	[Fact]
	public void ThrowsAreNeverCloseToZeroSidewaysAndGoEitherWay()
	{
		Player.Load();
		// With maxValueForRandomMovement at 10, the expected magnitudes lie between 5 and 10, and
		// both signs must turn up in 200 draws.
		float[] throws = Enumerable.Range(0, 200).Select(i => Player.gui.generateRandomMovement()).ToArray();
		Assert.All(throws, value => Assert.InRange(Math.Abs(value), 5f, 10f));
		Assert.Contains(throws, value => value > 0);
		Assert.Contains(throws, value => value < 0);
	}
}
