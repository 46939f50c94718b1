/*
 * Loads the scene named Конец seven seconds after this object starts.
 */
using System;
using UnityEngine;

[Serializable()]
	public class KorablSredni : MonoBehaviour
	{
		public virtual void Start()
		{
			Invoke("nextScene", 7);
		}

		public virtual void nextScene()
		{
			Application.LoadLevel("Конец");
		}
	}
