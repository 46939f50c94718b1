/*
 * Toggles the fonar light on or off each time F is released.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Fonar : MonoBehaviour
	{
		public Light fonar;

		public virtual void Update()
		{
			if (Input.GetKeyUp(KeyCode.F))
			{
				fonar.enabled = !fonar.enabled;
			}
		}
	}
