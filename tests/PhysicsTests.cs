/*
 * Checks the rigidbody, trigger, respawn, pickup and timer components. It sets velocities and
 * positions directly, delivers collision and trigger messages through SendMessage, and taps keys
 * or moves the mouse. It then reads velocity, position, parenting, destroyed state and GUI output.
 * Body gives an object a Rigidbody for the push tests.
 */
using UnityEngine;
using Xunit;

public class PhysicsTests : Scene
{
	static GameObject Body(string name) => With<Rigidbody>(Make(name));

	[Fact]
	public void PushScriptsPushOnStartAndOnEachKey()
	{
		var auto = Body("Auto").AddComponent<RigidBodyAutoPush>();
		var input = Body("Input").AddComponent<RigidbodyInput>();
		var camera = Make("Camera");
		camera.transform.Rotate(0, 90, 0);
		var relative = Body("Relative").AddComponent<RigidBodyInputWithCameraDirection>();
		relative.target = camera;
		auto.power = input.power = relative.power = 50;
		auto.reversepower = input.reversepower = relative.reversepower = -100;
		// Only auto and relative are expected to move on start, each by 2 along the axis given
		// 100: x for auto, y for relative.
		auto.x = input.x = relative.y = 100;
		Host.Frame();
		Near(2, 0, 0, auto.rigidbody.velocity);
		Near(0, 0, 0, input.rigidbody.velocity);
		Near(0, 2, 0, relative.rigidbody.velocity);
		Tap("d", "a", "w");
		// The same taps change auto and input by the same (-1,0,-2). The body that follows a
		// camera turned 90 degrees about y changes by (1,0,1) instead.
		Near(1, 0, -2, auto.rigidbody.velocity);
		Near(-1, 0, -2, input.rigidbody.velocity);
		Near(1, 2, 1, relative.rigidbody.velocity);
		Tap("s");
		// s changes auto by (0,0,1) and the camera-relative body by (-2,0,0).
		Near(1, 0, -1, auto.rigidbody.velocity);
		Near(-1, 2, 1, relative.rigidbody.velocity);
	}

	[Fact]
	public void LimitVelocityCutsTheSpeed()
	{
		var ball = Make("Ball", active: false);
		// maxVelocity is set while the object is inactive, and only then is the object activated.
		ball.AddComponent<LimitVelocity>().maxVelocity = 10;
		ball.active = true;
		ball.rigidbody.velocity = new Vector3(30, 40, 0);
		Host.Frame();
		// (30,40,0) has length 50. Scaled to length 10, it becomes (6,8,0).
		Near(6, 8, 0, ball.rigidbody.velocity);
	}

	[Fact]
	public void RigidBodySpawnPointRespawnsAtRestAfterFallout()
	{
		// Start is expected to move the ball to the object tagged SpawnPoint.
		At(Make("Spawn", "SpawnPoint"), 1, 2, 3);
		var ball = Body("Ball");
		ball.AddComponent<RigidBodySpawnPoint>();
		Host.Frame();
		Near(1, 2, 3, ball.transform.position);
		At(ball, 0, -50, 0).rigidbody.velocity = new Vector3(0, -9, 0);
		// A collision with an untagged floor leaves the ball where it is. A collision tagged
		// fallout puts it back at (1,2,3) at rest.
		ball.SendMessage("OnCollisionEnter", new Collision { gameObject = Make("Floor") });
		Host.Frame();
		Near(0, -50, 0, ball.transform.position);
		ball.SendMessage("OnCollisionEnter", new Collision { gameObject = Make("Pit", "fallout") });
		Host.Frame();
		Near(1, 2, 3, ball.transform.position);
		Near(0, 0, 0, ball.rigidbody.velocity);
	}

	[Fact]
	public void SpawnPointRespawnsAfterAFalloutHitOrTrigger()
	{
		At(Make("Spawn", "SpawnPoint"), 1, 2, 3);
		var player = With<AudioSource>(Make("Player"));
		var spawn = player.AddComponent<SpawnPoint>();
		spawn.respawnNoise = Clip("respawn");
		Host.Frame();
		Near(1, 2, 3, player.transform.position);
		// Both a controller hit and a trigger stay against fallout respawn the player, and each
		// plays respawnNoise once.
		At(player, 0, -50, 0).SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = Make("Pit", "fallout") });
		Host.Frame();
		Near(1, 2, 3, player.transform.position);
		At(player, 0, -50, 0).SendMessage("OnTriggerStay", Hit("fallout"));
		Host.Frame();
		Near(1, 2, 3, player.transform.position);
		Assert.Equal(new[] { spawn.respawnNoise, spawn.respawnNoise }, player.audio.played);
	}

	[Fact]
	public void LauncherTriggerPushesBackAlongZ()
	{
		var ball = With<AudioSource>(Body("Ball"));
		var launch = ball.AddComponent<LaunchRigidBody>();
		launch.pass = Clip("pass");
		// The wall trigger does nothing. The launcher trigger sets z velocity to -60 and plays
		// pass once.
		ball.SendMessage("OnTriggerEnter", Hit("wall"));
		ball.SendMessage("OnTriggerEnter", Hit("launcher"));
		Near(0, 0, -60, ball.rigidbody.velocity);
		Assert.Equal(new[] { launch.pass }, ball.audio.played);
	}

	[Fact]
	public void ObjectMoveBackAndForthPushesOnceWithTheNegativeValues()
	{
		var mover = Body("Mover").AddComponent<ObjectMoveBackAndForth>();
		mover.x = 100;
		mover.xneg = -5;
		mover.zneg = 10;
		Host.Run(0.1f);
		// After 0.1 s the velocity is expected to be (-0.1,0,0.2), with no positive x despite x =
		// 100.
		Near(-0.1f, 0, 0.2f, mover.rigidbody.velocity);
	}

	[Fact]
	public void ThrowableFollowsTheMouseAndIsThrownOnRelease()
	{
		// The tagged main camera sits at z = -10. Mouse (512,384) then puts the held box at the
		// origin, with gravity off.
		At(With<Camera>(Make("Camera", "MainCamera")), 0, 0, -10);
		var box = Make("Box");
		box.AddComponent<ThrowableObject>();
		Host.Frame();
		box.SendMessage("OnMouseDown");
		Host.mousePosition = new Vector3(512, 384, 0);
		Host.Frame();
		Near(0, 0, 0, box.transform.position);
		Assert.False(box.rigidbody.useGravity);
		Host.mousePosition = new Vector3(612, 384, 0);
		// The box still follows the mouse on the frame after the tap. Its velocity is expected to
		// equal 20 times that last move, with z kept at 0 and gravity back on.
		Tap("mouse 0");
		var held = box.transform.position;
		Host.mousePosition = new Vector3(712, 484, 0);
		Host.Frame();
		var thrown = box.transform.position;
		Assert.True(thrown.x > held.x && thrown.y > held.y && thrown.z == 0);
		var velocity = (thrown - held) * 20;
		Near(velocity.x, velocity.y, 0, box.rigidbody.velocity);
		Assert.True(box.rigidbody.useGravity && !box.rigidbody.isKinematic);
		// Once thrown, the box no longer follows the mouse.
		Host.mousePosition = Vector3.zero;
		Host.Frame();
		Near(thrown.x, thrown.y, 0, box.transform.position);
	}

	[Fact]
	public void GravitatingObjectHeadsForAThenBAndIsDestroyed()
	{
		Transform a = At(Make("A"), 10, 0, 0).transform, b = At(Make("B"), 0, 10, 0).transform;
		var rock = At(Make("Rock"), 0, 0, 10).AddComponent<ObjectsGravitate>();
		rock.targetA = a;
		rock.targetB = b;
		Host.Frame();
		float toA = (a.position - rock.transform.position).magnitude;
		// A trigger stay pulls the rock toward A. Once it is placed 0.5 from A, a further stay
		// pulls it toward B. A destroyer hit removes it after a frame.
		Send(rock, "OnTriggerStay");
		Assert.True((a.position - rock.transform.position).magnitude < toA);
		At(rock.gameObject, 10, 0, 0.5f);
		float toB = (b.position - rock.transform.position).magnitude;
		Send(rock, "OnTriggerStay");
		Assert.True((b.position - rock.transform.position).magnitude < toB);
		Send(rock, "OnTriggerEnter", Hit("destroyer"));
		Host.Frame();
		Assert.False(Alive(rock));
	}

	[Fact]
	public void PickupsCountDownAndWinAtZero()
	{
		var planet = Make("Planet").AddComponent<Pickups>();
		planet.score = 2;
		// Starting from 2, a Rock tag does not count and an Object tag does. The label shows 1 and
		// the level stays Level, and the second Object hit reaches 0 and loads MainMenu.
		Send(planet, "OnTriggerEnter", Hit("Rock"));
		Send(planet, "OnTriggerEnter", Hit("Object"));
		Host.Frame();
		Assert.Equal(new[] { "Matter Needed to Expand: 1" }, Host.drawn);
		Assert.Equal("Level", Application.loadedLevelName);
		Send(planet, "OnTriggerEnter", Hit("Object"));
		Host.Frame();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void SpeedPickupIsCollectedAndChangesTheSpeedForAWhile()
	{
		var pickups = Make("PickupSpawnPoints").AddComponent<PickupController>();
		var player = With<CharacterMotor>(Make("Player"));
		player.AddComponent<PlayerController>();
		var pickup = Make("Speed", "Pickup");
		// The hit raises the controller's score to 1 and destroys the pickup. Max forward speed
		// becomes 5 or 35 and returns to 10 after somewhere between 4.9 and 9.1 s.
		pickup.AddComponent<Pickup>().type = 3;
		player.SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = pickup });
		Host.Frame();
		Assert.Equal(1, pickups.score);
		Assert.False(Alive(pickup));
		var motor = (CharacterMotor)player.GetComponent(typeof(CharacterMotor));
		Assert.Contains(motor.movement.maxForwardSpeed, new[] { 5f, 35f });
		Host.Run(4.9f);
		Assert.NotEqual(10, motor.movement.maxForwardSpeed);
		Host.Run(4.2f);
		Assert.Equal(10, motor.movement.maxForwardSpeed);
	}

	[Fact]
	public void ParentTransformRidesThePlatformWhileOnIt()
	{
		var rig = Make("Rig");
		var platform = Child(rig);
		platform.tag = "platform";
		var floor = platform.AddComponent<Collider>();
		var player = With<ParentTransform>(Make("Player"));
		// Staying on a platform-tagged collider parents the player to the platform's parent, not
		// to the platform itself. Exiting clears the parent.
		player.SendMessage("OnTriggerStay", floor);
		Assert.Same(rig.transform, player.transform.parent);
		player.SendMessage("OnTriggerExit", floor);
		Assert.Null(player.transform.parent);
	}

	[Fact]
	public void CallTimerSaysDoneAfterNinetySeconds()
	{
		var timer = With<GUIText>(Make("Timer"));
		timer.AddComponent<countdownTimer>();
		timer.AddComponent<CallTimer>();
		// After 89 s the text is still unset, and after 91 s it reads done!.
		Host.Run(89, 1);
		Assert.Null(timer.guiText.text);
		Host.Run(2, 1);
		Assert.Equal("done!", timer.guiText.text);
	}
}
