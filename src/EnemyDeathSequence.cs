using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable()]
	public class EnemyDeathSequence : MonoBehaviour
	{
		public int life;
		public AudioClip myTrack;

		public virtual void OnTriggerEnter(Collider other)
		{
			// Every trigger entry costs one life; the death steps run only when life reaches
			// exactly 0, so a life set to 0 or less in the inspector never triggers them.
			life -= 1;
			if (life == 0)
			{
				if (audio.isPlaying)
				{
					audio.Stop();
				}
				audio.PlayOneShot(myTrack);
				// Disabled by component name, so the "Attack" and "EnemyChaser" components must
				// keep these names.
				RuntimeServices.SetProperty(GetComponent("Attack"), "enabled", false);
				RuntimeServices.SetProperty(GetComponent("EnemyChaser"), "enabled", false);
				// The tilt of 45 degrees about z marks the enemy as dead.
				transform.rotation = Quaternion.Euler(0f, 0f, 45f);
			}
		}
	}
