/*
 * Switches to the bynker3 scene 7.5 seconds after this object starts.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Autobus : MonoBehaviour
	{

		public virtual void Start()
		{
			Invoke("nextScene", 7.5f);
		}

		public virtual void nextScene()
		{
			Application.LoadLevel("bynker3");
		}
	}
