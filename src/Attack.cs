/*
 * Loads theLevel once this object is within range units of the player, checked every frame.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Attack : MonoBehaviour
	{
		public string theLevel;
		public float range;
		public GameObject player;

		public virtual void Update()
		{
			float dist = Vector3.Distance(transform.position, player.transform.position);
			if (dist <= range)
			{
				Application.LoadLevel(theLevel);
			}
		}

		public Attack()
		{
			// Default trigger distance; a value set in the inspector replaces it.
			range = 10;
		}
	}
