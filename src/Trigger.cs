/*
 * While activated is set and E is held, a collider named Player or Player 2 inside the trigger
 * receives PickUpArrow, and the whole hierarchy under this object's root is destroyed.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Trigger : MonoBehaviour
	{
		public bool activated;

		public virtual void OnTriggerStay(Collider other)
		{
			if (activated && Input.GetKey(KeyCode.E))
			{
				if (other.name == "Player" || other.name == "Player 2")
				{
					other.gameObject.BroadcastMessage("PickUpArrow");
					Destroy(transform.root.gameObject);
				}
			}
		}
	}
