using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene of the engine stand-in and plays the host's part.</summary>
public abstract class World
{
	protected World() => Engine.Reset();

	protected static void Run(float seconds, float step = 0.05f)
	{
		for (int i = (int)Math.Round(seconds / step); i > 0; i--) Engine.Frame(step);
	}

	protected static T Add<T>(string name = "Object") where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>A body with a collider, by default the player.</summary>
	protected static GameObject Body(string name = "Player", string tag = "Player")
	{
		var body = new GameObject(name) { tag = tag };
		body.AddComponent<Collider>();
		body.AddComponent<PlayerSide>();
		return body;
	}

	protected static void Send(string message, Component zone, GameObject body) =>
		zone.gameObject.SendMessage(message, body.GetComponent<Collider>());

	protected static void Enter(Component zone, GameObject body) => Send("OnTriggerEnter", zone, body);

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}
}

/// <summary>The player's side of the messages the scripts send it.</summary>
public class PlayerSide : MonoBehaviour
{
	public float damage;
	public int arrows;
	public void ApplyDamage(float amount) => damage += amount;
	public void PickUpArrow() => arrows++;
}
