/*
 * Looks up zadanie1 by name at start. When the player enters the trigger, it shows a hint to find
 * the red door, destroys that object and activates testObject.
 */
using System;
using UnityEngine;

[Serializable()]
	public class ZadanieKorabl1_END : MonoBehaviour
	{
		public GameObject zadanie1;
		public string labelText;
		public GameObject testObject;

		public virtual void Start()
		{
			// GameObject.Find only returns active objects, and its result replaces any value
			// assigned in the inspector.
			zadanie1 = GameObject.Find("zadanie1");
		}

		public virtual void OnGUI()
		{
			GUI.Label(new Rect(10f, Screen.height - 270, Screen.width - 900, 400f), labelText);
		}

		public virtual void OnTriggerEnter(Collider other)
		{
			if (other.gameObject.tag == "Player")
			{
				labelText = "Найдите красную дверь.";
				Destroy(zadanie1);
				testObject.active = true;
			}
		}

		public ZadanieKorabl1_END()
		{
			labelText = string.Empty;
		}
	}
