/*
 * Shows a mission hint near the bottom of the screen once a collider tagged "Player" enters the
 * trigger.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Zadanie1 : MonoBehaviour
	{
		public string labelText;

		public virtual void OnGUI()
		{
			// At 1920x1080 the label starts at y 810.
			GUI.Label(new Rect(10f, Screen.height - 270, Screen.width - 900, 400f), labelText);
		}

		public virtual void OnTriggerEnter(Collider other)
		{
			// Only the "Player" tag sets the hint.
			if (other.gameObject.tag == "Player")
			{
				labelText = "Задание: Найти скрытую кнопку открытия дверей склада.";
			}
		}

		public Zadanie1()
		{
			labelText = string.Empty;
		}
	}
