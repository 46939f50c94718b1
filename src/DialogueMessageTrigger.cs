/*
 * Shows a fixed dialogue line as an on-screen label once any collider enters the trigger, and
 * keeps drawing it on every GUI pass after that.
 */
using System;
using UnityEngine;

[Serializable()]
	public class DialogueMessageTrigger : MonoBehaviour
	{
		public string labelText;

		public virtual void OnGUI()
		{
			// The rectangle depends on screen size: at 1280x720 it starts at y 50 and is 380 wide.
			GUI.Label(new Rect(10f, Screen.height - 670, Screen.width - 900, 800f), labelText);
		}

		public virtual void OnTriggerEnter(Collider other)
		{
			// Any collider entering replaces the text, with no tag check; the text stays after
			// exit.
			labelText = "Джек-Ихх ббыло слишком много....они взорвали корабль..... один из них укусил ммменя.... пппослушай меня... ДЖЕК.... вернись в бункер, там будет широкая дверь справа от главного входа....... найди там запасной корабль... сваливай отсюда... бббегги, ббеги пока не поздддно, я превращаюсь..... спаси ссссвою жизнь. ";
		}

		public virtual void OnTriggerExit(Collider other)
		{
		}

		public DialogueMessageTrigger()
		{
			// Starts empty so nothing is drawn until the first entry.
			labelText = string.Empty;
		}
	}
