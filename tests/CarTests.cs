/*
 * Checks the race scene's cars and camera: the rival's steering, waypoint following, braking and
 * engine sound, the player's anti-roll bar and its control flag, the C-key camera cycle and the
 * accelerator pedal's scale. Helpers open PlayGame and set inputs such as wheel rpm, wheel contact
 * points or the pointer before a Host.Frame. Each assertion then reads what one frame of the
 * scripts made of those inputs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarTests
{
	static AICarScript OpenRival(string soundOn)
	{
		Scenes.Open("PlayGame");
		PlayerPrefs.SetString("SoundOn", soundOn);
		Host.Frame();
		return GameObject.Find("RivalCar").GetComponent<AICarScript>();
	}

	/// <summary>Sets the rear wheels' rpm so that the rival's speed comes out as given.</summary>
	static void Speed(AICarScript ai, float kph)
	{
		// Solves kph = rpm × 6 × radius × 60 / 1000 for rpm. For example, with radius 0.5, 200 kph
		// needs 200000 / 180, about 1111 rpm.
		ai.wheelRL.rpm = kph * 1000 / (6 * ai.wheelRL.radius * 60);
		Host.Frame();
	}

	[Fact]
	public void RivalSteersAndTurnsTowardItsWaypointMovesOnNearItAndDrivesBelowTopSpeed()
	{
		AICarScript ai = OpenRival("True");
		Assert.Equal(4, ai.path.length);
		Assert.Same(ai.pathGroup, ai.path[0]);
		Assert.Equal(ai.maxSteer / System.Math.Sqrt(2), ai.wheelFL.steerAngle, 0.001);
		Assert.Equal(ai.wheelFL.steerAngle, ai.wheelFR.steerAngle);
		Assert.True(ai.transform.forward.x > 0);
		Assert.Equal(ai.maxTorque, ai.wheelRL.motorTorque);
		Assert.Equal(0, ai.wheelRR.brakeTorque);
		Assert.True(ai.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, ai.currentPathObj);
		// The position (15, 0, 15) counts as near the first waypoint, so one frame advances the
		// index to 1.
		ai.transform.position = new Vector3(15, 0, 15);
		Host.Frame();
		Assert.Equal(1, ai.currentPathObj);
	}

	[Fact]
	public void RivalWrapsToTheFirstWaypointAfterTheLast()
	{
		AICarScript ai = OpenRival("True");
		// The rival starts at index 3, the last of the four waypoints. Reaching it must wrap the
		// index to 0, not move on to 4.
		ai.currentPathObj = 3;
		ai.transform.position = new Vector3(-45, 0, 0);
		Host.Frame();
		Assert.Equal(0, ai.currentPathObj);
	}

	[Fact]
	public void RivalBrakesAboveTopSpeedAndWhileBreakingWithTheBrakeLightOn()
	{
		AICarScript ai = OpenRival("True");
		// At 200 kph the rival is over top speed, so drive torque drops to 0 and
		// decellarationSpeed is applied as brake, yet the idle light stays on. Only isBreaking
		// switches to the active light.
		Speed(ai, 200);
		Assert.Equal(0, ai.wheelRL.motorTorque);
		Assert.Equal(ai.decellarationSpeed, ai.wheelRR.brakeTorque);
		Assert.Same(ai.idleBreakLight, ai.breakingMesh.material);
		Speed(ai, 0);
		ai.isBreaking = true;
		Host.Frame();
		Assert.Equal(0, ai.wheelRR.motorTorque);
		Assert.Equal(ai.decellarationSpeed, ai.wheelRL.brakeTorque);
		Assert.Same(ai.activeBreakLight, ai.breakingMesh.material);
	}

	[Fact]
	public void EnginePitchRunsOneToTwoWithinEachGearAndIsSilentWithoutSoundOn()
	{
		AICarScript ai = OpenRival("True");
		AudioSource engine = ai.GetComponent<AudioSource>();
		// Expected pitch is 1 plus the share of the current gear already covered. That gives 1.5
		// at 10 kph and 1 + 10/30 at 30 kph.
		Speed(ai, 10);
		Assert.Equal(1.5f, engine.pitch, 0.001f);
		Speed(ai, 30);
		Assert.Equal(1 + 10 / 30f, engine.pitch, 0.001f);

		// With SoundOn set to "False", the engine never plays and its pitch is left at 1.
		ai = OpenRival("False");
		Speed(ai, 30);
		Assert.False(ai.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, ai.GetComponent<AudioSource>().pitch);
	}

	/// <summary>
	/// A null travelR leaves that wheel airborne. A grounded wheel's contact point is placed below
	/// its centre by its radius plus travel times suspensionDistance, so travel is the fraction of
	/// suspension the bar reads back.
	/// </summary>
	static AntiRollBar OpenAntiRollBar(float travelL, float? travelR)
	{
		Scenes.Open("PlayGame");
		AntiRollBar bar = GameObject.Find("PlayerCar").GetComponent<AntiRollBar>();
		foreach (var (wheel, travel) in new[] { (bar.WheelL, (float?)travelL), (bar.WheelR, travelR) })
		{
			wheel.isGrounded = travel != null;
			wheel.groundHit.point = wheel.transform.position - new Vector3(0, wheel.radius + (travel ?? 0) * wheel.suspensionDistance, 0);
		}
		Host.Frame();
		return bar;
	}

	[Fact]
	public void AntiRollBarPushesTheGroundedWheelsApartByTheirTravelAndEnablesControl()
	{
		AntiRollBar bar = OpenAntiRollBar(0.3f, 0.7f);
		Assert.True(bar.GetComponent<CarControllerV2>().canControl);
		var forces = bar.GetComponent<Rigidbody>().forces;
		Assert.Equal(2, forces.Count);
		// Travels of 0.3 and 0.7 differ by 0.4 and give ±2000, so the bar's stiffness works out to
		// 5000. The push is up at the left wheel and down at the right, each applied at its own
		// wheel.
		Assert.Equal(2000, forces[0].force.y, 0.5f);
		Assert.Equal(bar.WheelL.transform.position, forces[0].position);
		Assert.Equal(-2000, forces[1].force.y, 0.5f);
		Assert.Equal(bar.WheelR.transform.position, forces[1].position);
	}

	[Fact]
	public void AntiRollBarCountsAnAirborneWheelAsFullTravelAndPushesOnlyTheGroundedOne()
	{
		AntiRollBar bar = OpenAntiRollBar(0.3f, null);
		var forces = bar.GetComponent<Rigidbody>().forces;
		// The airborne right wheel counts as travel 1, so the left wheel alone gets (1 − 0.3) ×
		// 5000 = 3500.
		Assert.Equal(bar.WheelL.transform.position, forces.Single().position);
		Assert.Equal(3500, forces.Single().force.y, 0.5f);
	}

	[Fact]
	public void CKeyCyclesFollowOrbitAndStillAndBothCamerasKeepTargetAndDistance()
	{
		Scenes.Open("PlayGame");
		Host.Frame();
		SmoothFollow follow = GameObject.Find("Camera").GetComponent<SmoothFollow>();
		MouseOrbit orbit = GameObject.Find("Camera").GetComponent<MouseOrbit>();
		Assert.Same(GameObject.Find("PlayerCar").transform, follow.target);
		Assert.Same(follow.target, orbit.target);
		// Both cameras share the same target and distance, and the follow height is a third of
		// that distance.
		Assert.Equal(10, follow.distance);
		Assert.Equal(10, orbit.distance);
		Assert.Equal(10 / 3f, follow.height);
		Assert.True(follow.enabled && !orbit.enabled);
		// Each C press moves one step through the cycle follow, orbit, neither, then back to
		// follow.
		Host.Key(KeyCode.C);
		Assert.True(!follow.enabled && orbit.enabled);
		Host.Key(KeyCode.C);
		Assert.True(!follow.enabled && !orbit.enabled);
		Host.Key(KeyCode.C);
		Assert.True(follow.enabled && !orbit.enabled);
	}

	/// <summary>Holds the pointer on the accelerator pedal, slides off and back, and lets go.</summary>
	static Vector3[] PressPedal()
	{
		Transform pedal = GameObject.Find("Accelerator").transform;
		Host.Frame();
		// (1150, 610) is on the pedal and (640, 360) is off it. The mouse button stays held from
		// Down until Up.
		Host.Point(1150, 610);
		Host.Down(KeyCode.Mouse0);
		Host.Frame();
		Vector3 held = pedal.localScale;
		Host.Point(640, 360);
		Host.Frame();
		Vector3 off = pedal.localScale;
		Host.Point(1150, 610);
		Host.Frame();
		Vector3 back = pedal.localScale;
		Host.Up(KeyCode.Mouse0);
		Host.Frame();
		return new[] { held, off, back, pedal.localScale };
	}

	[Fact]
	public void PedalGrowsWhileATouchIsOnItAndShrinksOffItAndOnRelease()
	{
		Scenes.Open("PlayGame");
		Bike_Selection_button_Script button = GameObject.Find("Accelerator").GetComponent<Bike_Selection_button_Script>();
		Assert.Equal(new[] { button.press, button.normal, button.press, button.normal }, PressPedal());
	}

	[Fact]
	public void PedalFollowsTheMouseInTheEditor()
	{
		Scenes.Open("Splash");
		// The platform is set before PlayGame loads from Splash, so the pedal reads the mouse and
		// must respond just as it does to touches.
		Application.platform = RuntimePlatform.WindowsEditor;
		Host.LoadScene("PlayGame");
		Bike_Selection_button_Script button = GameObject.Find("Accelerator").GetComponent<Bike_Selection_button_Script>();
		Assert.Equal(new[] { button.press, button.normal, button.press, button.normal }, PressPedal());
	}
}
