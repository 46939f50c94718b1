/*
 * Quits the running application as soon as Space is pressed.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Konec : MonoBehaviour
	{
		public virtual void Update()
		{
			if (Input.GetKeyDown(KeyCode.Space))
			{
				Application.Quit();
			}
		}
	}
