/*
 * Finds the Steni and Zadanie1 objects by name at start. When the player enters the trigger, it
 * shows a message telling them to return to the warehouse and destroys both objects.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Zadanie1_end : MonoBehaviour
	{
		public GameObject steni;
		public GameObject zadanie1;
		public string labelText;

		public virtual void Start()
		{
			// GameObject.Find only returns active objects, and its result replaces any value
			// assigned in the inspector.
			steni = GameObject.Find("Steni");
			zadanie1 = GameObject.Find("Zadanie1");
		}

		public virtual void OnGUI()
		{
			GUI.Label(new Rect(10f, Screen.height - 270, Screen.width - 900, 400f), labelText);
		}

		public virtual void OnTriggerEnter(Collider other)
		{
			if (other.gameObject.tag == "Player")
			{
				labelText = "Возвращайтесь на склад.";
				Destroy(zadanie1);
				Destroy(steni);
			}
		}

		public Zadanie1_end()
		{
			labelText = string.Empty;
		}
	}
