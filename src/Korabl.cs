/*
 * Loads the Korabl scene 9.5 seconds after this object starts.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Korabl : MonoBehaviour
	{
		public virtual void Start()
		{
			Invoke("nextScene", 9.5f);
		}

		public virtual void nextScene()
		{
			Application.LoadLevel("Korabl");
		}
	}
