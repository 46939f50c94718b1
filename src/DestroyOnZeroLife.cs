/*
 * Counts trigger entries down from life and destroys this object when the count reaches exactly
 * zero.
 */
using System;
using UnityEngine;

[Serializable()]
	public class DestroyOnZeroLife : MonoBehaviour
	{
		public int life;

		public virtual void OnTriggerEnter(Collider other)
		{
			life -= 1;
			if (life == 0)
			{
				Destroy(gameObject);
			}
		}
	}
