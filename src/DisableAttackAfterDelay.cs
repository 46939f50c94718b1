using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable()]
	public class DisableAttackAfterDelay : MonoBehaviour
	{
		public virtual void Start()
		{
			// After 4 seconds, the Attack and EnemyChaser components on this object are
			// switched off; the method keeps the name nextScene.
			Invoke("nextScene", 4);
		}

		public virtual void nextScene()
		{
			RuntimeServices.SetProperty(GetComponent("Attack"), "enabled", false);
			RuntimeServices.SetProperty(GetComponent("EnemyChaser"), "enabled", false);
		}
	}
