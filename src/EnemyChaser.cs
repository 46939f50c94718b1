/*
 * Moves this object along the ground toward the player while the player is within range, turning
 * to face them. While the player is closer than hitRange, it also sends ApplyDamage to them at
 * most once every 1.5 seconds.
 */
using System;
using UnityEngine;

[Serializable()]
	public class EnemyChaser : MonoBehaviour
	{
		public GameObject player;
		public float speed;
		public float range;
		public float hitRange;
		public float enemyDamage;
		public float rotationSpeed;
		public float damageTimer;

		public virtual void Update()
		{
			float dist = Vector3.Distance(transform.position, player.transform.position);
			if (dist <= range)
			{
				Vector3 direction = player.transform.position - transform.position;
				direction.Normalize();
				// y is cleared after normalizing, so the object moves only horizontally.
				direction.y = 0;
				float step = speed * Time.deltaTime;
				transform.position = transform.position + (direction * step);
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
				// Keeps only the yaw, so the object never pitches or rolls.
				transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f);
				// The timer advances only while the player is in range, so time built up before
				// the player leaves still counts when they return.
				damageTimer += Time.deltaTime;
				if (dist < hitRange && damageTimer >= 1.5f)
				{
					damageTimer = 0;
					player.SendMessageUpwards("ApplyDamage", enemyDamage, SendMessageOptions.DontRequireReceiver);
				}
			}
		}

		public EnemyChaser()
		{
			speed = 6;
			range = 10;
			hitRange = 5;
			enemyDamage = 10;
			rotationSpeed = 5;
		}
	}
