/*
 * When the player enters the trigger, this activates testObject, shows a return message in the
 * lower-left label and destroys Trigger1.
 */
using System;
using UnityEngine;

[Serializable()]
	public class GlavnoeZadanieEnd : MonoBehaviour
	{
		public GameObject Trigger1;
		public string labelText;
		public GameObject testObject;

		public virtual void OnGUI()
		{
			// The top of the box sits 270 pixels above the bottom of the screen.
			GUI.Label(new Rect(10f, Screen.height - 270, Screen.width - 900, 400f), labelText);
		}

		public virtual void OnTriggerEnter(Collider other)
		{
			if (other.gameObject.tag == "Player")
			{
				testObject.active = true;
				labelText = "Возвращайтесь.";
				Destroy(Trigger1);
			}
		}

		public GlavnoeZadanieEnd()
		{
			labelText = string.Empty;
		}
	}
