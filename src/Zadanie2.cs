/*
 * When a "Player"-tagged collider enters, replaces the on-screen hint and destroys the object
 * assigned to zadanie1_end, which removes that object and its components from the scene.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Zadanie2 : MonoBehaviour
	{
		public GameObject zadanie1_end;
		public string labelText;

		public virtual void OnGUI()
		{
			GUI.Label(new Rect(10f, Screen.height - 270, Screen.width - 900, 400f), labelText);
		}

		public virtual void OnTriggerEnter(Collider other)
		{
			if (other.gameObject.tag == "Player")
			{
				// Replaces the hint and removes the zadanie1_end trigger object.
				labelText = "Убейте Пси брелера в голову, затем найдите люк в бункер.";
				Destroy(zadanie1_end);
			}
		}

		public Zadanie2()
		{
			labelText = string.Empty;
		}
	}
