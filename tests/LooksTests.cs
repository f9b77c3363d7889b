/*
 * Drives the visual and motion components through simulated frames on a fresh scene, then reads
 * transforms, materials, textures, animations and played clips. Each test builds objects with the
 * Scene helpers, attaches the component under test, sets its public fields, and advances time with
 * Host.Frame or Host.Run before asserting.
 */
using System;
using UnityEngine;
using Xunit;

public class LooksTests : Scene
{
	[Fact]
	public void SideToSideSwaysBetweenStartAndStartPlusHeight()
	{
		var floater = At(Make("Floater"), 1, 2, 3);
		floater.AddComponent<SideToSide>();
		// The bounds start at 99 and -99, outside any expected position, so the first sampled
		// frame replaces them.
		float minX = 99, maxX = -99, minZ = 99, maxZ = -99;
		// Over 300 frames the sway is expected to reach both ends: x from 1 to 1.5 and z from 3 to
		// 3.5, which is 0.5 above the start on each axis.
		for (int i = 0; i < 300; i++)
		{
			Host.Frame();
			var p = floater.transform.position;
			(minX, maxX, minZ, maxZ) = (Math.Min(minX, p.x), Math.Max(maxX, p.x), Math.Min(minZ, p.z), Math.Max(maxZ, p.z));
		}
		Assert.Equal(1, minX, 2);
		Assert.Equal(1.5f, maxX, 2);
		Assert.Equal(3, minZ, 2);
		Assert.Equal(3.5f, maxZ, 2);
	}

	[Fact]
	public void LockRotationPinsTheEulerAngles()
	{
		var pinned = Make("Pinned").AddComponent<LockRotation>();
		(pinned.rotatex, pinned.rotatey, pinned.rotatez) = (10, 20, 30);
		// The first frame lets the component act before the manual Rotate. The second frame must
		// undo the 45/0/90 turn and restore 10/20/30.
		Host.Frame();
		pinned.transform.Rotate(45, 0, 90);
		Host.Frame();
		Near(10, 20, 30, pinned.transform.eulerAngles);
	}

	[Fact]
	public void MatchScriptsFollowTheTarget()
	{
		var target = At(Make("Target"), 2, 0, 5);
		var follower = Make("Follower").AddComponent<MatchPositionofObject>();
		follower.targetPosition = target;
		var offset = Make("Offset").AddComponent<MatchTransformWithOffset>();
		offset.target = target;
		(offset.offsetx, offset.offsety, offset.offsetz) = (1, -1, 3);
		Host.Frame();
		Near(2, 0, 5, follower.transform.position);
		// The target's (2,0,5) plus the offset (1,-1,3) gives the expected (3,-1,8).
		Near(3, -1, 8, offset.transform.position);
		At(target, 0, 1, 0);
		Host.Frame();
		Near(0, 1, 0, follower.transform.position);
		// After the target moves, the result is (0+1, 1-1, 0+3) = (1,0,3). This shows the offset
		// is applied to the target's current position, not to its first one.
		Near(1, 0, 3, offset.transform.position);
	}

	[Fact]
	public void MoveTesterMovesFromAToBInThreeSeconds()
	{
		var mover = Make("Mover").AddComponent<MoveTester>();
		mover.pointA = new Vector3(0, 0, 0);
		mover.pointB = new Vector3(3, 0, 6);
		Host.Run(1.5f);
		// Halfway through the three seconds: (3,0,6) × 0.5 = (1.5,0,3).
		Near(1.5f, 0, 3, mover.transform.position);
		Host.Run(1.6f);
		// A total of 3.1 s passes the three-second mark, and the mover is expected to rest at
		// pointB.
		Near(3, 0, 6, mover.transform.position);
	}

	[Fact]
	public void LightningFadeClearsTheTowersAlpha()
	{
		// The lookup depends on the name LightningTower1. Only alpha is expected to drop to 0,
		// while red stays 1.
		var tower = With<Renderer>(Make("LightningTower1"));
		Make("Fader").AddComponent<LightningFade>();
		Host.Frame();
		Assert.Equal(0, tower.renderer.material.color.a);
		Assert.Equal(1, tower.renderer.material.color.r);
	}

	[Fact]
	public void TrilinearFilteringSetsTheFilterMode()
	{
		var wall = With<Renderer>(Make("Wall"));
		wall.renderer.material.mainTexture = new Texture();
		wall.AddComponent<TrilinearFiltering>();
		Host.Frame();
		Assert.Equal(FilterMode.Trilinear, wall.renderer.material.mainTexture.filterMode);
	}

	[Fact]
	public void PlayVideoPlaysTheMovieTexture()
	{
		var screen = With<Renderer>(Make("Screen"));
		var movie = new MovieTexture();
		screen.renderer.material.mainTexture = movie;
		screen.AddComponent<PlayVideo>();
		Host.Frame();
		Assert.True(movie.isPlaying);
	}

	[Fact]
	public void YieldAnimationPlayRepeatsClipAndNoise()
	{
		// With a 0.3 s clip and a 1 s wait, the expected cycle is: the clip plays with no sound
		// yet. By 0.7 s the clip has ended and one noise has played. Then the clip and the noise
		// repeat.
		var cat = With<AudioSource>(Clips(Make("Cat"), 0.3f, "Meow"));
		var play = cat.AddComponent<YieldAnimationPlay>();
		play.seconds = 1;
		play.Noise = Clip("meow");
		Host.Frame();
		Assert.True(cat.animation.IsPlaying("Meow"));
		Assert.Empty(cat.audio.played);
		Host.Run(0.7f);
		Assert.Single(cat.audio.played);
		Assert.False(cat.animation.IsPlaying("Meow"));
		Host.Run(1);
		Assert.True(cat.animation.IsPlaying("Meow"));
		Host.Run(0.6f);
		Assert.Equal(2, cat.audio.played.Count);
	}
}
