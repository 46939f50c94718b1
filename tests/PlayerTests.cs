/*
 * Checks the player's scripts: the flashlight toggle, weapon sway, arrow pickup, camera pitch and
 * bob, sight zoom and teleport pads. Keys and axes are set through Input before frames run. Key
 * down and up states are worked out at the start of each Engine.Frame from what is held at that
 * moment.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : World
{
	[Fact]
	public void TheFlashlightTogglesOncePerRelease()
	{
		var torch = Add<Light>("Torch");
		torch.gameObject.AddComponent<Fonar>().fonar = torch;
		Input.Hold(KeyCode.F, true);
		// The Light starts enabled, and holding F does nothing; the release turns it off, and a
		// short press and release turns it back on.
		Run(0.5f);
		Assert.True(torch.enabled);
		Input.Hold(KeyCode.F, false);
		Run(0.5f);
		Assert.False(torch.enabled);
		Input.Hold(KeyCode.F, true);
		Run(0.05f);
		Input.Hold(KeyCode.F, false);
		Run(0.05f);
		Assert.True(torch.enabled);
	}

	[Fact]
	public void TheWeaponSwaysAgainstTheMouseUpToMaxAmount()
	{
		var sway = Add<MouseSway>("Weapon");
		sway.transform.localPosition = new Vector3(1, 1, 1);
		Input.SetAxis("Mouse X", 2);
		Input.SetAxis("Mouse Y", -3);
		// After one 0.1 s frame each axis has moved 0.009 away from rest, opposite in sign to the
		// mouse: x goes down for Mouse X 2, and y goes up for Mouse Y -3.
		Run(0.1f, 0.1f);
		Near(new Vector3(1 - 0.03f * 0.3f, 1 + 0.03f * 0.3f, 1), sway.transform.localPosition);
		// With the mouse still moving, the offset stops at 0.03 on each axis; once the axes are
		// zeroed it returns to rest.
		Run(5);
		Near(new Vector3(0.97f, 1.03f, 1), sway.transform.localPosition);
		Input.SetAxis("Mouse X", 0);
		Input.SetAxis("Mouse Y", 0);
		Run(5);
		Near(new Vector3(1, 1, 1), sway.transform.localPosition);
	}

	[Fact]
	public void AnArrowIsPickedUpWhenActivatedWithEHeldByAPlayer()
	{
		var arrow = new GameObject("Arrow");
		var trigger = Add<Trigger>("Tip");
		// The trigger is a child of the arrow, so destroying the arrow removes Tip with it at the
		// end of the frame.
		trigger.transform.parent = arrow.transform;
		// The picker is tagged Untagged and the stranger Player, so the Player tag alone does not
		// earn the arrow.
		var player = Body("Player 2", "Untagged");
		var stranger = Body("Enemy");
		Run(0.05f);
		void Stay(GameObject body)
		{
			Send("OnTriggerStay", trigger, body);
			Run(0.05f);
		}
		Input.Hold(KeyCode.E, true);
		// Holding E without activation, then activation without E, then both with the stranger:
		// none of these picks up the arrow.
		Stay(player);
		trigger.activated = true;
		Input.Hold(KeyCode.E, false);
		Stay(player);
		Input.Hold(KeyCode.E, true);
		Stay(stranger);
		Assert.NotNull(GameObject.Find("Tip"));
		Assert.Equal(0, player.GetComponent<PlayerSide>().arrows + stranger.GetComponent<PlayerSide>().arrows);
		// Only activation, E held and the right body together send PickUpArrow and remove the
		// arrow.
		Stay(player);
		Assert.Equal(1, player.GetComponent<PlayerSide>().arrows);
		Assert.Null(GameObject.Find("Arrow"));
		Assert.Null(GameObject.Find("Tip"));
	}

	[Fact]
	public void TheCameraPitchesWithinItsLimitsAndBobsWhileWalking()
	{
		var view = Add<Camera_FPS>("Camera");
		view.rotationLimit = new Vector2(30, -20);
		view.transform.localPosition = new Vector3(0, 1.6f, 0);
		Input.SetAxis("Mouse Y", 1);
		Run(0.05f);
		// Mouse Y of 1 with the default inversion pitches to the -20 limit, which the 0 to 360
		// angles read as 340.
		Assert.Equal(340, view.transform.localRotation.eulerAngles.x, 2);
		Input.SetAxis("Mouse Y", -1);
		Run(0.2f);
		Assert.Equal(30, view.transform.localRotation.eulerAngles.x, 2);
		view.invertY = false;
		Input.SetAxis("Mouse Y", -0.1f);
		Run(0.05f);
		// With inversion off, one frame of -0.1 moves the pitch 3 degrees down from the 30 limit.
		Assert.Equal(27, view.transform.localRotation.eulerAngles.x, 2);
		Input.SetAxis("Vertical", 0.5f);
		Input.SetAxis("Horizontal", -0.5f);
		Run(0.3f);
		float t = Time.time;
		// While walking, the bob depends only on game time: x swings 0.2 at rate 5 and y swings
		// 0.3 at rate 10 around the rest height of 1.6.
		Near(new Vector3(0.2f * Mathf.Sin(t * 5 + Mathf.PI / 2), 1.6f + 0.3f * Mathf.Sin(t * 10), 0), view.transform.localPosition);
		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Horizontal", 0);
		Run(0.05f);
		Near(new Vector3(0, 1.6f, 0), view.transform.localPosition);
	}

	[Fact]
	public void TheSightZoomsWhileTheRightButtonIsDown()
	{
		var body = new GameObject("Player");
		var bodyLook = body.AddComponent<MouseLook>();
		var eye = new GameObject("Eye");
		eye.transform.parent = body.transform;
		var lens = eye.AddComponent<Camera>();
		var eyeLook = eye.AddComponent<MouseLook>();
		var fisheye = eye.AddComponent<Fisheye>();
		fisheye.enabled = false;
		eye.AddComponent<Optical>();
		Run(0.05f);
		Input.HoldMouse(1, true);
		Run(0.05f);
		// While the right button is held, the lens narrows to 25, both looks drop to 5 and the
		// fisheye turns on; on release the values are 60, 15 and 10, and the fisheye is off.
		Assert.Equal((25f, 5f, 5f, true), (lens.fov, bodyLook.sensitivityX, eyeLook.sensitivityY, fisheye.enabled));
		Input.HoldMouse(1, false);
		Run(0.05f);
		Assert.Equal((60f, 15f, 10f, false), (lens.fov, bodyLook.sensitivityX, eyeLook.sensitivityY, fisheye.enabled));
	}

	[Fact]
	public void PadsTeleportThePlayerWithoutSendingItBack()
	{
		var near = Add<Teleport>("Near");
		var far = Add<Teleport>("Far");
		(near.target, far.target) = (far, near);
		far.transform.position = new Vector3(50, 0, 0);
		var player = Body();
		var crate = Body("Crate", "Untagged");
		Run(0.05f);
		// Messages take effect at once, without a frame; the crate is not moved.
		Enter(near, crate);
		Assert.Equal(0, crate.transform.position.x);
		Enter(near, player);
		Assert.Equal(50, player.transform.position.x);
		// Arriving on the far pad does not send the player back until an OnTriggerExit from that
		// pad.
		Enter(far, player);
		Assert.Equal(50, player.transform.position.x);
		Send("OnTriggerExit", far, player);
		Enter(far, player);
		Assert.Equal(0, player.transform.position.x);
	}
}
