using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable()]
	public class Gravity : MonoBehaviour
	{
		public bool atackState;
		public float atackTime;

		public virtual void Update()
		{
			// Each frame with atackState set re-enables both components and starts another
			// AtackDelay coroutine, so they switch off atackTime seconds after each start.
			if (atackState)
			{
				atackState = true;
				StartCoroutine(AtackDelay());
				RuntimeServices.SetProperty(GetComponent("Attack"), "enabled", true);
				RuntimeServices.SetProperty(GetComponent("Enemy script"), "enabled", true);
			}
		}

		/// <summary>
		/// Both components are turned off after atackTime, 4.1 seconds by default.
		/// </summary>
		public IEnumerator AtackDelay()
		{
			yield return new WaitForSeconds(atackTime);
			RuntimeServices.SetProperty(GetComponent("Attack"), "enabled", false);
			RuntimeServices.SetProperty(GetComponent("Enemy script"), "enabled", false);
		}

		public Gravity()
		{
			atackTime = 4.1f;
		}
	}
