/*
 * Shows a scripted conversation on screen once anything enters this object's trigger, and switches
 * testObject on at the same moment. OnGUI draws labelText every frame, so the empty default keeps
 * the label blank until the trigger fires. After that the text stays, because leaving the trigger
 * changes nothing.
 */
using System;
using UnityEngine;

[Serializable()]
	public class Dialoge2 : MonoBehaviour
	{
		public GameObject testObject;
		public string labelText;

		public virtual void OnGUI()
		{
			// On a 1920 by 1080 screen the box starts at x 10, y 410 and is 1020 wide by 800 high.
			// Its top edge and its width both follow the screen size, so the box moves and resizes
			// with the resolution.
			GUI.Label(new Rect(10f, Screen.height - 670, Screen.width - 900, 800f), labelText);
		}

		public virtual void OnTriggerEnter(Collider other)
		{
			// The speakers' lines are separated by long runs of spaces rather than newline
			// characters. No tag is checked, so any collider starts the conversation, and every
			// later entry sets the same text again.
			labelText = "Джек-Здарова, я   слышал   как   упал   корабль.                                                                                                                                                                                                                  Я-Да   это   так,   вы   знаете   что   произошло    на    земле?                                                                                                                                                                                         Джек-Я   как    раз    улетел    от    туда    на    одном    из    спасательных кораблей в надежде спастись, но вирус добрался и сюда.                                                                                                                                                                                               Я-Человечество погибло?                                                                                                                                                                                                                          Джек-Нет, люди улетали на другую планету где есть жизнь на вот таких же огромных кораблях.Улетали только богатые, таким как я приходилось выкручиватся самим.                                                                                                                                                                                                                Я-Есть ли ещё надежда отправится на ту планету?                                                                                                                                                                                                            Джек-Да есть, для этого нужно достать топливо в местном бункере, он был построен для таких как я, чтож теперь там просто ад, хорошо что я не стал там жить, так вот нужно достать топливо от туда, там есть склад, проникни туда и возьми топливо для корабля.                                                                                                                                                                                                                                                        Я-Ладно, давай попробуем.                                                                                                                                                                                                                                              Джек-Отлично я отведу тебя туда, затем буду ждать сверху, когда будеш готов подходи к кораблю.";
			// Activates testObject through the legacy active property; later entries set it to
			// true again.
			testObject.active = true;
		}

		public virtual void OnTriggerExit(Collider other)
		{
		}

		public Dialoge2()
		{
			labelText = string.Empty;
		}
	}
