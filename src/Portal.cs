/*
 * Counts trigger entries down from life. On the entry that reaches exactly zero, it plays myTrack,
 * disables the Attack and EnemyChaser components by name, activates testObject and tilts this
 * object 45 degrees about z.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable()]
	public class Portal : MonoBehaviour
	{
		public int life;
		public AudioClip myTrack;
		public GameObject testObject;

		public virtual void OnTriggerEnter(Collider other)
		{
			life -= 1;
			if (life == 0)
			{
				if (audio.isPlaying)
				{
					audio.Stop();
				}
				audio.PlayOneShot(myTrack);
				RuntimeServices.SetProperty(GetComponent("Attack"), "enabled", false);
				RuntimeServices.SetProperty(GetComponent("EnemyChaser"), "enabled", false);
				testObject.active = true;
				transform.rotation = Quaternion.Euler(0f, 0f, 45f);
			}
		}
	}
