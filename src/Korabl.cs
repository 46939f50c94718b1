using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable()]
	public class Korabl : MonoBehaviour
	{
		public virtual void Start()
		{
			// After 9.5 seconds this scene moves on to "Korabl".
			Invoke("nextScene", 9.5f);
		}

		public virtual void nextScene()
		{
			Application.LoadLevel("Korabl");
		}
	}
