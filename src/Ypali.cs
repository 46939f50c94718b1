/*
 * Loads the Ypali scene when a Player-tagged collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Ypali : MonoBehaviour
	{
		public virtual void OnTriggerEnter(Collider other)
		{
			if (other.gameObject.tag == "Player")
			{
				Application.LoadLevel("Ypali");
			}
		}
	}
