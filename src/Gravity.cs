using System;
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
			// Setting atackState enables both components once and clears the flag; AtackDelay
			// switches them off again atackTime seconds later.
			if (atackState)
			{
				atackState = false;
				StartCoroutine(AtackDelay());
				RuntimeServices.SetProperty(GetComponent("Attack"), "enabled", true);
				RuntimeServices.SetProperty(GetComponent("EnemyChaser"), "enabled", true);
			}
		}

		/// <summary>
		/// Both components are turned off after atackTime, 4.1 seconds by default.
		/// </summary>
		public IEnumerator AtackDelay()
		{
			yield return new WaitForSeconds(atackTime);
			RuntimeServices.SetProperty(GetComponent("Attack"), "enabled", false);
			RuntimeServices.SetProperty(GetComponent("EnemyChaser"), "enabled", false);
		}

		public Gravity()
		{
			atackTime = 4.1f;
		}
	}
