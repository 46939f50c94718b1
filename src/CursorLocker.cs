/*
 * Locks the mouse cursor as soon as this object starts.
 */
using System;
using UnityEngine;

[Serializable()]
	public class CursorLocker : MonoBehaviour
	{
		public virtual void Start()
		{
			Screen.lockCursor = true;
		}
	}
