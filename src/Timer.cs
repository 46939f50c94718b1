/*
 * Loads the Scence1 scene 5.4 seconds after this object starts.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Timer : MonoBehaviour
	{
		public virtual void Start()
		{
			Invoke("nextScene", 5.4f);
		}

		public virtual void nextScene()
		{
			Application.LoadLevel("Scence1");
		}
	}
