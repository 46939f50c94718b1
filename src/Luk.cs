/*
 * Loads the scene named in theLevel when a Player-tagged collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Luk : MonoBehaviour
	{
		public string theLevel;

		public virtual void OnTriggerEnter(Collider other)
		{
			if (other.gameObject.tag == "Player")
			{
				Application.LoadLevel(theLevel);
			}
		}
	}
