/*
 * Checks the mission and dialogue triggers: which colliders start them, the label each draws in
 * OnGUI, and which scene objects they destroy or activate. Labels are read from GUI.labels after a
 * frame. They come in the order the components were added, because Engine.Frame clears the list
 * and then calls OnGUI in object order.
 */
using UnityEngine;
using Xunit;

public class MissionTests : World
{
	[Fact]
	public void HintsShowForThePlayerOnly()
	{
		Component[] hints = { Add<TaskHintTrigger>(), Add<Zadanie1>(), Add<Zadanie4>(), Add<ZadanieKorabl1>() };
		Run(0.05f);
		// An untagged crate leaves every hint hidden, although each still draws an empty label.
		foreach (var hint in hints) Enter(hint, Body("Crate", "Untagged"));
		Run(0.05f);
		Assert.All(GUI.labels, label => Assert.Equal("", label));
		foreach (var hint in hints) Enter(hint, Body());
		Run(0.05f);
		// The order follows the array above, matching the order in which the hints were created.
		Assert.Equal(new[] {
			"Задание: Найти топливо для корабля.",
			"Задание: Найти скрытую кнопку открытия дверей склада.",
			"Задание: Найти вертолёт и сесть в него.",
			"Задание: Найти компьютер управления, открыть красную дверь" }, GUI.labels);
	}

	[Fact]
	public void MissionStepsShowTheirLabelAndClearWhatIsDone()
	{
		new GameObject("Steni");
		new GameObject("Zadanie1");
		// GameObject.Find matches names exactly, so both spellings are separate objects, and both
		// are expected to be removed.
		new GameObject("zadanie1");
		var warehouse = Add<Zadanie1_end>("Zadanie1_end");
		var psi = Add<Zadanie2>();
		psi.zadanie1_end = warehouse.gameObject;
		var main = Add<GlavnoeZadanieEnd>();
		main.Trigger1 = new GameObject("Trigger1");
		main.testObject = new GameObject("Ship") { active = false };
		var ship = Add<ZadanieKorabl1_END>();
		ship.testObject = new GameObject("RedDoor") { active = false };
		var arrival = Add<Pribitie>();
		arrival.Trigger = new GameObject("Trigger");
		Run(0.05f);
		var player = Body();
		Enter(warehouse, player);
		Enter(main, player);
		Enter(ship, player);
		// Unlike the hints, Pribitie reacts to the untagged crate: its label appears and Trigger
		// is removed.
		Enter(arrival, Body("Crate", "Untagged"));
		Run(0.05f);
		// The empty second entry belongs to Zadanie2, which has not been entered yet.
		Assert.Equal(new[] { "Возвращайтесь на склад.", "", "Возвращайтесь.", "Найдите красную дверь.", "Теперь достань топливо." }, GUI.labels);
		foreach (var name in new[] { "Steni", "Zadanie1", "zadanie1", "Trigger1", "Trigger" }) Assert.Null(GameObject.Find(name));
		Assert.True(main.testObject.active && ship.testObject.active);
		Enter(psi, player);
		// The warehouse end object is destroyed after Zadanie2 is entered, once the frame ends.
		Run(0.1f);
		Assert.Null(GameObject.Find("Zadanie1_end"));
		Assert.Equal("Убейте Пси брелера в голову, затем найдите люк в бункер.", GUI.labels[0]);
	}

	[Fact]
	public void DialoguesStartForAnyCollider()
	{
		var dialogue = Add<Dialoge2>();
		dialogue.testObject = new GameObject("Jack") { active = false };
		var dying = Add<DialogueMessageTrigger>();
		Run(0.05f);
		var crate = Body("Crate", "Untagged");
		// Dialogues start for the untagged crate as well.
		Enter(dialogue, crate);
		Enter(dying, crate);
		Run(0.05f);
		Assert.True(dialogue.testObject.active);
		Assert.StartsWith("Джек-Здарова, я", GUI.labels[0]);
		Assert.StartsWith("Джек-Ихх ббыло", GUI.labels[1]);
	}
}
