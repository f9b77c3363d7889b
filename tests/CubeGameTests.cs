using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CubeGameTests : Scene
{
	static GameObject Cube(Type type)
	{
		// The centre of a unit cube resting on the floor is at y 0.5, the height each finished
		// roll below is checked against.
		var cube = At(Clips(Make("Cube", "Player"), 1, "Die"), 0, 0.5f, 0);
		cube.AddComponent(type);
		return cube;
	}

	[Theory]
	[InlineData(typeof(RollACube), "d", 1, 0)]
	[InlineData(typeof(RollACube2), "up", 0, 1)]
	public void CubeRollsOverItsBottomEdgeOneRollAtATime(Type type, string key, float x, float z)
	{
		var cube = Cube(type);
		((dynamic)cube.GetComponent(type)).Blocks = 7;
		Tap(key);
		// The Blocks value of 7 has reached NumberCounter.BlocksLeft, and the key that starts the
		// roll has not lowered it yet.
		Assert.Equal(7, NumberCounter.BlocksLeft);
		Host.Run(0.48f);
		// After 0.48 s (24 frames of 0.02 s) the cube is about halfway over its leading bottom
		// edge. Tipped 45 degrees, its centre stands straight above that edge, half a unit along
		// and 0.5 times the square root of 2 (about 0.707) up, which is the distance from centre
		// to edge.
		Near(x / 2, 0.5f * MathF.Sqrt(2), z / 2, cube.transform.position);
		// A key pressed mid-roll must not start a second roll, so the cube finishes one unit along
		// at height 0.5.
		Tap("a");
		Host.Run(0.52f);
		Near(x, 0.5f, z, cube.transform.position);
	}

	[Fact]
	public void RollACubeStartClearsBlocksAndABlockedDirectionDoesNotRoll()
	{
		// Setting the flag before the first frame shows that Start clears the static block flags.
		RollACube.Wblock = true;
		var cube = Cube(typeof(RollACube));
		Host.Frame();
		Assert.False(RollACube.Wblock);
		RollACube.Dblock = true;
		Tap("d");
		Host.Run(1.1f);
		// With Dblock set, d leaves the cube at rest even after 1.1 s.
		Near(0, 0.5f, 0, cube.transform.position);
		// The left arrow rolls toward negative x, which Dblock does not block.
		Tap("left");
		Host.Run(1.1f);
		Near(-1, 0.5f, 0, cube.transform.position);
	}

	[Fact]
	public void WallTriggersSetAndClearTheBlockFlags()
	{
		GameObject wall = With<WBlock>(Make("Wall")), wall2 = With<WBlock2>(Make("Wall2"));
		// BlockX+ sets Dblock, BlockZ- sets Sblock, and BlockZ+2 on the second wall sets
		// RollACube2.Wblock.
		wall.SendMessage("OnTriggerStay", Hit("BlockX+"));
		wall.SendMessage("OnTriggerStay", Hit("BlockZ-"));
		wall2.SendMessage("OnTriggerStay", Hit("BlockZ+2"));
		Assert.True(RollACube.Dblock && RollACube.Sblock && RollACube2.Wblock);
		wall.SendMessage("OnTriggerExit", Hit("BlockX+"));
		wall2.SendMessage("OnTriggerExit", Hit("BlockZ+2"));
		// An exit clears only the flag of the trigger that left, so Sblock, whose trigger never
		// exits, stays set.
		Assert.False(RollACube.Dblock || RollACube2.Wblock);
		Assert.True(RollACube.Sblock);
	}

	[Fact]
	public void RevisedControllerStepsTenUnitsUnlessBlockedAndRReloads()
	{
		var cube = Clips(Make("Cube"), 0.5f, "Move(W)", "Move(A)", "Move(S)", "Move(D)", "Die");
		cube.AddComponent<RevisedCubeCharacterController>().Blocks = 12.7f;
		Host.Frame();
		// The fractional part of 12.7 is dropped, so the counter shows 12.
		Assert.Equal(12, NumberCounter.BlocksLeft);
		Tap("d");
		// Checked right after the key: this controller jumps the whole ten units at once.
		Near(10, 0, 0, cube.transform.position);
		Assert.True(cube.animation.IsPlaying("Move(D)"));
		Host.Run(1);
		// Dblock is set only around this one key, which leaves the cube at x 10.
		RevisedCubeCharacterController.Dblock = true;
		Tap("d");
		RevisedCubeCharacterController.Dblock = false;
		Near(10, 0, 0, cube.transform.position);
		// Each key takes one branch, chosen by the last direction.
		Tap("w");
		Near(10, 0, -10, cube.transform.position);
		Tap("d");
		Near(10, 0, 0, cube.transform.position);
		Host.Run(1);
		Tap("w");
		Tap("s");
		Near(10, 0, 0, cube.transform.position);
		// D stops the backward Move(W) part-way: the W after it plays Move(W) whole, so a second W is ignored.
		Tap("d");
		Tap("w");
		Tap("w");
		Near(20, 0, -10, cube.transform.position);
		Tap("a");
		Near(30, 0, 0, cube.transform.position);
		Tap("s");
		Near(20, 0, -10, cube.transform.position);
		Tap("r");
		// The reload takes effect at the end of a frame, removing every object not kept by
		// DontDestroyOnLoad, and index 0 is the level Host.Reset names Level.
		Assert.False(Alive(cube));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void NumberCounterShowsTheCountAndEndsTheLevelAtZero()
	{
		GameObject timer = Make("TimerCounterDontDestroyNew"), first = Make("T1", active: false), second = Make("T2", active: false);
		var counter = With<Renderer>(Make("Counter")).AddComponent<NumberCounter>();
		counter.textures = Enumerable.Range(0, 10).Select(i => new Texture()).ToArray();
		counter.transitionObject = first;
		counter.transitionObjectSecondary = second;
		NumberCounter.BlocksLeft = 21;
		Host.Frame();
		// With 21 blocks left the counter shows texture 1, matching the units digit of 21. The
		// timer object stays, and the first transition object stays hidden.
		Assert.Same(counter.textures[1], counter.renderer.material.mainTexture);
		Assert.True(Alive(timer) && !first.active);
		NumberCounter.BlocksLeft = 0;
		Host.Frame();
		// At zero it shows texture 0, destroys the timer object and switches both transition
		// objects on.
		Assert.Same(counter.textures[0], counter.renderer.material.mainTexture);
		Assert.True(!Alive(timer) && first.active && second.active);
	}

	[Fact]
	public void ScoreKeeperShowsTheBlocksLeft()
	{
		var score = With<GUIText>(Make("Score"));
		score.AddComponent<ScoreKeeper>();
		NumberCounter.BlocksLeft = 5;
		Host.Frame();
		Assert.Equal("5", score.guiText.text);
	}

	[Theory]
	[InlineData(typeof(CubeEnemy1), 4)]
	[InlineData(typeof(CubeEnemy2), 8)]
	[InlineData(typeof(CubeEnemy3), 8)]
	[InlineData(typeof(CubeEnemy4), 4)]
	[InlineData(typeof(CubeEnemy5), 8)]
	public void EnemyPatrolEndsWhereItStartedAndRepeats(Type type, int rolls)
	{
		var enemy = At(Make("Enemy"), 0, 5, 0);
		enemy.AddComponent(type);
		for (int cycle = 0; cycle < 2; cycle++)
		{
			float farthest = 0;
			for (int ended = 0; ended < rolls;)
			{
				// An enemy counts as rolling while it has a parent, and a roll ends on the frame
				// that parent is cleared; the example's frame loop waits on the same signal.
				bool rolling = enemy.transform.parent != null;
				Host.Frame();
				if (rolling && enemy.transform.parent == null) ended++;
				farthest = Math.Max(farthest, (enemy.transform.position - new Vector3(0, 5, 0)).magnitude);
			}
			// In each of two cycles the enemy gets at least 10 units from (0, 5, 0) yet ends back
			// on it, so the patrol travels, closes its loop and repeats.
			Assert.True(farthest >= 10);
			Near(0, 5, 0, enemy.transform.position);
		}
	}

	static CubePlayerLevelReset Level(GameObject player)
	{
		// CubeDeathZone.dead is static, so it is cleared before each level is built.
		CubeDeathZone.dead = false;
		var reset = Make("Reset").AddComponent<CubePlayerLevelReset>();
		reset.playerTransform = player;
		reset.targetTransform = At(Make("Start"), 0, 0.5f, 0);
		// The set objects sit 3 units out along x and z; their start objects stay at the origin
		// for the reset script to fill.
		reset.setTransformXPlus = At(Make("X+"), 3, 0, 0);
		reset.setTransformXMinus = At(Make("X-"), -3, 0, 0);
		reset.setTransformZPlus = At(Make("Z+"), 0, 0, 3);
		reset.setTransformZMinus = At(Make("Z-"), 0, 0, -3);
		reset.targetTransformXPlus = Make("X+ start");
		reset.targetTransformXMinus = Make("X- start");
		reset.targetTransformZPlus = Make("Z+ start");
		reset.targetTransformZMinus = Make("Z- start");
		reset.activate = new[] { Make("On", active: false) };
		reset.deactivate = new[] { Make("Off") };
		return reset;
	}

	[Fact]
	public void DeathZoneResetsThePlayerAndTheLevel()
	{
		var player = Make("Player", "Player");
		var reset = Level(player);
		Host.Frame();
		// The first frame copies the X- set object's position, (-3, 0, 0), into its start object
		// and applies the activate and deactivate lists.
		Near(-3, 0, 0, reset.targetTransformXMinus.transform.position);
		Assert.True(reset.activate[0].active && !reset.deactivate[0].active);
		At(player, 9, -20, 9);
		At(reset.setTransformXMinus, 5, 5, 5);
		reset.deactivate[0].active = true;
		var zone = Make("Pit").AddComponent<CubeDeathZone>();
		// An Enemy hit leaves dead false, so the next frame moves nothing.
		Send(zone, "OnTriggerEnter", Hit("Enemy"));
		Host.Frame();
		Near(9, -20, 9, player.transform.position);
		Send(zone, "OnTriggerEnter", Hit("Player"));
		Host.Frame();
		// After a Player hit, the next frame puts the player back on the start object and the
		// moved X- set object back at its recorded (-3, 0, 0). It also reapplies the lists and
		// clears dead.
		Near(0, 0.5f, 0, player.transform.position);
		Near(-3, 0, 0, reset.setTransformXMinus.transform.position);
		Assert.True(reset.activate[0].active && !reset.deactivate[0].active && !CubeDeathZone.dead);
	}

	[Fact]
	public void RPutsTheRolledCubeBackAtItsStart()
	{
		var cube = Cube(typeof(RollACube));
		Level(cube);
		Tap("d");
		Host.Run(1.1f);
		Near(1, 0.5f, 0, cube.transform.position);
		// R resets like a death, bringing the cube from (1, 0.5, 0) back to the start.
		Tap("r");
		Host.Frame();
		Near(0, 0.5f, 0, cube.transform.position);
		Assert.False(CubeDeathZone.dead);
	}

	[Fact]
	public void EnemyTouchPlaysTheCubesAndReloadsASecondLater()
	{
		GameObject cube = Clips(Make("Cube"), 1, "Squash"), cube2 = Clips(Make("Cube2"), 1, "Squash"), sound = With<AudioSource>(Make("Sound"));
		var reset = Make("Enemy").AddComponent<CubeEnemyLevelReset>();
		reset.RollACube = cube;
		reset.RollACube2 = cube2;
		reset.RollACubeAudio = sound;
		Send(reset, "OnTriggerEnter", Hit("Wall"));
		Assert.False(cube.animation.IsPlaying("Squash"));
		Send(reset, "OnTriggerEnter", Hit("Player"));
		Assert.True(cube.animation.IsPlaying("Squash") && cube2.animation.IsPlaying("Squash") && sound.audio.isPlaying);
		Host.Run(0.9f);
		// The reload comes about a second after the touch: the cube is still there at 0.9 s and
		// removed by the level load before 1.1 s.
		Assert.True(Alive(cube));
		Host.Run(0.2f);
		Assert.False(Alive(cube));
	}

	[Fact]
	public void LevelResetCubeGameDisablesAndEnablesByTag()
	{
		GameObject off = Make("Off", "disable"), on = Make("On", "enable");
		Make("Reset").AddComponent<LevelResetCubeGame>();
		Host.Frame();
		Assert.False(off.active);
		Assert.True(on.active);
	}

	[Fact]
	public void LevelReloadTriggerReloadsAndPlaysTheTargetForLoadLevel()
	{
		var target = Clips(Make("Door"), 1, "Close");
		var trigger = Make("Trigger").AddComponent<LevelReloadTrigger>();
		trigger.target = target;
		Send(trigger, "OnTriggerEnter", Hit("Ball"));
		Assert.False(target.animation.IsPlaying("Close"));
		// Only the LoadLevel hit plays Close; the load at the end of the next frame removes the
		// trigger as well.
		Send(trigger, "OnTriggerEnter", Hit("LoadLevel"));
		Assert.True(target.animation.IsPlaying("Close"));
		Host.Frame();
		Assert.False(Alive(trigger));
	}

	[Fact]
	public void LevelResetPutsTheAntagonistBackWhileARespawnStays()
	{
		var enemy = Make("Enemy");
		var reset = Make("Zone").AddComponent<LevelReset>();
		reset.antagonist = enemy;
		reset.targetPosition = At(Make("Spot"), 3, 0, 4);
		Send(reset, "OnTriggerStay", Hit("Player"));
		// A Player in the zone leaves the antagonist at the origin, while a respawn puts it on
		// Spot at (3, 0, 4).
		Near(0, 0, 0, enemy.transform.position);
		Send(reset, "OnTriggerStay", Hit("respawn"));
		Near(3, 0, 4, enemy.transform.position);
	}

	[Fact]
	public void LevelStartCountsADeathAtEachStart()
	{
		// totalDeaths is static and carries across tests, so the count starts from the value read
		// here.
		int before = DeathCounter.totalDeaths;
		Make("A").AddComponent<LevelStart>();
		Make("B").AddComponent<LevelStart>();
		Host.Run(0.1f);
		Assert.Equal(before + 2, DeathCounter.totalDeaths);
	}

	[Fact]
	public void SpikeTrapSetsItsClipTimeAndPlaysAfterTheOffset()
	{
		var trap = Clips(Make("Spikes"), 2, "SpikePlatform");
		trap.AddComponent<SpikeTrap>().timeOffset = 0.5f;
		var clip = trap.animation["SpikePlatform"];
		Host.Frame();
		// After the first frame the clip's time is 1 and the clip is waiting; once the 0.5 offset
		// has passed, by 0.6 s, it plays.
		Assert.Equal(1, clip.time);
		Assert.False(trap.animation.IsPlaying("SpikePlatform"));
		Host.Run(0.6f);
		Assert.True(trap.animation.IsPlaying("SpikePlatform"));
		Host.Run(1.1f);
		// Animate rewinds the clip to 0, and the 0.5 offset applies again: the clip is not playing
		// 0.3 s later and is playing by 0.6 s.
		trap.SendMessage("Animate");
		Assert.Equal(0, clip.time);
		Host.Run(0.3f);
		Assert.False(trap.animation.IsPlaying("SpikePlatform"));
		Host.Run(0.3f);
		Assert.True(trap.animation.IsPlaying("SpikePlatform"));
	}

	[Fact]
	public void DeactivateOnStartHidesTheObjectOnLoad()
	{
		// The object is inactive before any frame has run, because adding a component to an active
		// object sends Awake, Main and OnEnable at once.
		Assert.False(With<DeactivateOnStart>(Make("Hint")).active);
	}

	[Fact]
	public void ActivateByTagTesterActivatesUpToAnEmptySlot()
	{
		GameObject a = Make("A", active: false), b = Make("B", active: false), c = Make("C", active: false);
		Make("Tester").AddComponent<ActivateByTagTester>().values = new[] { a, b };
		// A null first slot leaves C inactive, while a full list switches on every entry.
		Make("Broken").AddComponent<ActivateByTagTester>().values = new[] { null, c };
		Host.Frame();
		Assert.True(a.active && b.active);
		Assert.False(c.active);
	}

	[Fact]
	public void PlayerLeavingActivatesTargets()
	{
		GameObject target = Make("Target", active: false), on = Make("On", active: false), off = Make("Off");
		var exit = Make("Exit").AddComponent<TargetActivateOnExit>();
		exit.target = target;
		var swap = Make("Swap").AddComponent<TriggerActivateAndDeactivate>();
		swap.activate = on;
		swap.deactivate = off;
		foreach (var tag in new[] { "Enemy", "Player" })
		{
			// Checked at the top of each pass, so an Enemy leaving must change nothing.
			Assert.False(target.active || on.active);
			Send(exit, "OnTriggerExit", Hit(tag));
			Send(swap, "OnTriggerExit", Hit(tag));
		}
		Assert.True(target.active && on.active && !off.active);
	}
}
