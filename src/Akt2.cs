/*
 * Loads the scene named in theLevel as soon as Space is pressed.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Akt2 : MonoBehaviour
	{
		public string theLevel;

		public virtual void Update()
		{
			if (Input.GetKeyDown(KeyCode.Space))
			{
				Application.LoadLevel(theLevel);
			}
		}
	}
