/*
 * Shows a fuel instruction when anything enters this trigger and destroys the Trigger object;
 * until then, labelText stays empty and the label is blank.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Pribitie : MonoBehaviour
	{
		public GameObject Trigger;
		public string labelText;

		public virtual void OnGUI()
		{
			GUI.Label(new Rect(10f, Screen.height - 670, Screen.width - 900, 800f), labelText);
		}

		public virtual void OnTriggerEnter(Collider other)
		{
			labelText = "Теперь достань топливо.";
			Destroy(Trigger);
		}

		public Pribitie()
		{
			labelText = string.Empty;
		}
	}
