/*
 * Shows the fuel task in the lower-left label once a Player-tagged collider enters the trigger.
 * The text is never cleared afterwards.
 */
using System;
using UnityEngine;

[Serializable()]
	public class TaskHintTrigger : MonoBehaviour
	{
		public string labelText;

		public virtual void OnGUI()
		{
			GUI.Label(new Rect(10f, Screen.height - 270, Screen.width - 900, 400f), labelText);
		}

		public virtual void OnTriggerEnter(Collider other)
		{
			if (other.gameObject.tag == "Player")
			{
				labelText = "Задание: Найти топливо для корабля.";
			}
		}

		public TaskHintTrigger()
		{
			labelText = string.Empty;
		}
	}
