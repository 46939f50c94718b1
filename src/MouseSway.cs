/*
 * Offsets this object's local position against mouse movement, clamped to maxAmount on each axis,
 * and eases it back toward the starting position once the mouse stops.
 */
using System;
using UnityEngine;

[Serializable()]
	public class MouseSway : MonoBehaviour
	{
		public float amount;
		public float maxAmount;
		public float smooth;
		Vector3 def;
		public virtual void Start()
		{
			def = transform.localPosition;
		}

		public virtual void Update()
		{
			float factorX = -Input.GetAxis("Mouse X") * amount;
			float factorY = -Input.GetAxis("Mouse Y") * amount;
			// Example: a Mouse X of 2 gives -0.04, which is clamped to -0.03.
			if (factorX > maxAmount)
			{
				factorX = maxAmount;
			}
			if (factorX < -maxAmount)
			{
				factorX = -maxAmount;
			}
			if (factorY > maxAmount)
			{
				factorY = maxAmount;
			}
			if (factorY < -maxAmount)
			{
				factorY = -maxAmount;
			}
			Vector3 final = new Vector3(def.x + factorX, def.y + factorY, def.z);
			// With smooth 3 at 60 fps, each frame closes about 5% of the remaining gap.
			transform.localPosition = Vector3.Lerp(transform.localPosition, final, Time.deltaTime * smooth);
		}

		public MouseSway()
		{
			amount = 0.02f;
			maxAmount = 0.03f;
			smooth = 3;
		}
	}
