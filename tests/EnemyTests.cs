using UnityEngine;
using Xunit;

public class EnemyTests : World
{
	[Fact]
	public void AnEnemyChasesOnTheGroundAndHitsEveryOneAndAHalfSeconds()
	{
		var player = Body();
		player.transform.position = new Vector3(3, 1, 0);
		var side = player.GetComponent<PlayerSide>();
		var enemy = Add<EnemyChaser>("Enemy");
		enemy.player = player;
		enemy.speed = 0.5f;
		// Five frames of 0.25 s reach 1.25 s without a hit, and the sixth frame, at 1.5 s, brings
		// the first 10 damage; the same happens again at 3 s.
		Run(1.25f, 0.25f);
		Assert.Equal(0, side.damage);
		Run(0.25f, 0.25f);
		Assert.Equal(10, side.damage);
		Run(1.25f, 0.25f);
		Assert.Equal(10, side.damage);
		Run(0.25f, 0.25f);
		Assert.Equal(20, side.damage);
		var at = enemy.transform.position;
		// The player is one unit up, yet the enemy keeps y at 0 and moves only along x. A yaw of
		// 90 degrees turns the z forward onto +x, toward the player.
		Assert.True(at.x > 1 && at.y == 0 && at.z == 0);
		Near(new Vector3(0, 90, 0), enemy.transform.eulerAngles);
	}

	[Fact]
	public void AnEnemyStaysOutOfRangeAndHitsOnlyWithinHitRange()
	{
		var player = Body();
		player.transform.position = new Vector3(10.5f, 0, 0);
		var enemy = Add<EnemyChaser>("Enemy");
		enemy.player = player;
		enemy.speed = 0.1f;
		// At 10.5 units the chaser does not move at all; at 7 units it moves toward the player but
		// records no damage in 2 s at speed 0.1.
		Run(2);
		Assert.Equal(0, enemy.transform.position.x);
		player.transform.position = new Vector3(7, 0, 0);
		Run(2);
		Assert.True(enemy.transform.position.x > 0);
		Assert.Equal(0, player.GetComponent<PlayerSide>().damage);
	}

	/// <summary>
	/// Passing an existing object adds the parts to it, as the attack-window test does for the
	/// object that already carries Gravity.
	/// </summary>
	static GameObject Enemy(GameObject player, GameObject enemy = null)
	{
		enemy ??= new GameObject("Enemy");
		var attack = enemy.AddComponent<Attack>();
		attack.player = player;
		attack.theLevel = "Konec";
		enemy.AddComponent<EnemyChaser>().player = player;
		enemy.AddComponent<AudioSource>().isPlaying = true;
		return enemy;
	}

	[Fact]
	public void AnEnemyDiesAtExactlyZeroLife()
	{
		var player = Body();
		// Placed 100 units away so that neither the chase nor the attack reaches the player.
		player.transform.position = new Vector3(100, 0, 0);
		var track = new AudioClip { name = "death" };
		var dying = Enemy(player).AddComponent<EnemyDeathSequence>();
		var portal = Enemy(player).AddComponent<Portal>();
		// Starts inactive so that its activation on the portal's death can be seen.
		portal.testObject = new GameObject("Exit") { active = false };
		var doomed = Enemy(player).AddComponent<DestroyOnZeroLife>();
		doomed.name = "Doomed";
		dying.life = portal.life = doomed.life = 2;
		dying.myTrack = portal.myTrack = track;
		Run(0.05f);
		Component[] enemies = { dying, portal, doomed };
		// The first hit takes each life from 2 to 1, and nothing dies yet.
		foreach (var enemy in enemies) Enter(enemy, player);
		Run(0.05f);
		Assert.True(dying.audio.isPlaying && dying.GetComponent<EnemyChaser>().enabled);
		Assert.False(portal.testObject.active);
		Assert.NotNull(GameObject.Find("Doomed"));
		foreach (var enemy in enemies) Enter(enemy, player);
		// The second hit reaches exactly zero, and the removal of Doomed through Destroy takes
		// effect only at the end of this frame.
		Run(0.05f);
		foreach (var dead in new Component[] { dying, portal })
		{
			Assert.False(dead.audio.isPlaying);
			Assert.Same(track, dead.audio.lastPlayed);
			Assert.False(dead.GetComponent<Attack>().enabled || dead.GetComponent<EnemyChaser>().enabled);
			// A dead enemy is tipped 45 degrees about z.
			Near(new Vector3(0, 0, 45), dead.transform.eulerAngles);
		}
		Assert.True(portal.testObject.active);
		Assert.Null(GameObject.Find("Doomed"));
	}

	[Fact]
	public void AttackWindowsOpenAndClose()
	{
		var player = Body();
		player.transform.position = new Vector3(100, 0, 0);
		var delayed = Enemy(player);
		delayed.AddComponent<DisableAttackAfterDelay>();
		var gravity = new GameObject("Enemy").AddComponent<Gravity>();
		Enemy(player, gravity.gameObject);
		var attack = gravity.GetComponent<Attack>();
		var chaser = gravity.GetComponent<EnemyChaser>();
		// Both start switched off, so the test can see Gravity turn them on once atackState is
		// set.
		attack.enabled = chaser.enabled = false;
		Run(0.05f);
		gravity.atackState = true;
		// Up to 3.95 s of game time both enemies attack and chase, and by 4.45 s both have
		// switched this off.
		Run(3.9f);
		Assert.True(delayed.GetComponent<Attack>().enabled && delayed.GetComponent<EnemyChaser>().enabled);
		Assert.True(attack.enabled && chaser.enabled);
		Run(0.5f);
		Assert.False(delayed.GetComponent<Attack>().enabled || delayed.GetComponent<EnemyChaser>().enabled);
		Assert.False(attack.enabled || chaser.enabled);
		// Even one unit away, the disabled Attack and chaser neither load a level nor move, since
		// only enabled behaviours get Update.
		player.transform.position = new Vector3(1, 0, 0);
		Run(0.2f);
		Assert.Null(Application.loadedLevelName);
		Assert.Equal(0, chaser.transform.position.x);
	}
}
