// The start: does the host's part for a short walk through the game's scripts on the engine
// stand-in, and prints what a player would see.
using System;
using UnityEngine;

var player = new GameObject("Player") { tag = "Player" };
// There is no physics, so this collider reaches the scripts only when Enter passes it as the
// OnTriggerEnter argument.
var body = player.AddComponent<Collider>();
var torch = player.AddComponent<Light>();
player.AddComponent<Fonar>().fonar = torch;
new GameObject("Scene").AddComponent<CursorLocker>();
new GameObject("Zadanie1").AddComponent<Zadanie1>();
// Carries no component, so that the later lookup by name can tell whether reaching the mission end
// destroyed it.
new GameObject("Steni");
var missionEnd = new GameObject("Zadanie1_end").AddComponent<Zadanie1_end>();
var enemy = new GameObject("Enemy");
// The enemy starts 9 units along z from the player, who stays at the origin.
enemy.transform.position = new Vector3(0, 0, 9);
var chaser = enemy.AddComponent<EnemyChaser>();
chaser.player = player;
chaser.speed = 2;
var attack = enemy.AddComponent<Attack>();
attack.player = player;
attack.range = 1;
attack.theLevel = "bynker3";
// Starts as playing so that a later stop by the death sequence shows in the flag.
enemy.AddComponent<AudioSource>().isPlaying = true;
var death = enemy.AddComponent<EnemyDeathSequence>();
// The two OnTriggerEnter messages sent later bring this from 2 to exactly 0, where the enemy tests
// expect the death sequence to run.
death.life = 2;
death.myTrack = new AudioClip { name = "enemy death" };

void Frames(int count)
{
	for (int i = 0; i < count; i++) Engine.Frame(0.1f);
}
// SendMessage requires a receiver, so a zone with no OnTriggerEnter method prints a "has no
// receiver" line rather than failing.
void Enter(Component zone) => zone.gameObject.SendMessage("OnTriggerEnter", body);
// Hint scripts draw an empty label while they are hidden, so only non-empty texts are joined.
void Show() => Console.WriteLine($"  t={Time.time:0.0}s  on screen: {string.Join(" | ", GUI.labels.FindAll(l => l != ""))}");

Console.WriteLine("The scene starts.");
// The first frame runs Awake and Start on every enabled component, and the cursor locker locks the
// cursor there.
Frames(1);
Console.WriteLine($"  cursor locked: {Screen.lockCursor}");

Console.WriteLine("The player walks into the first mission hint.");
Enter(GameObject.Find("Zadanie1").transform);
Frames(1);
Show();

Console.WriteLine("F pressed and released.");
Input.Hold(KeyCode.F, true);
Frames(1);
Input.Hold(KeyCode.F, false);
Frames(1);
Console.WriteLine($"  flashlight on: {torch.enabled}");

Console.WriteLine("An enemy comes for the player.");
// Gives the chaser one second of game time at speed 2.
Frames(10);
Console.WriteLine($"  enemy at {enemy.transform.position}, facing {enemy.transform.eulerAngles.y:0} degrees");
Console.WriteLine("The player shoots it twice.");
// Both messages go to every component on the enemy's object, and the second one uses up the last
// of its life.
Enter(enemy.transform);
Enter(enemy.transform);
Console.WriteLine($"  sound: {enemy.GetComponent<AudioSource>().lastPlayed.name}; tilted {enemy.transform.eulerAngles.z:0} degrees; chasing: {chaser.enabled}");
// The chaser is disabled now, and Engine.Frame calls Update only on enabled behaviours, so the
// position stays put.
Frames(10);
Console.WriteLine($"  enemy still at {enemy.transform.position}");

Console.WriteLine("The player reaches the end of the mission.");
Enter(missionEnd);
// Destroyed objects leave the scene only at the end of a frame, so the lookups that follow come
// after these frames.
Frames(2);
Show();
Console.WriteLine($"  walls gone: {GameObject.Find("Steni") == null}, old hint gone: {GameObject.Find("Zadanie1") == null}");

Console.WriteLine("A second enemy waits by the hatch.");
var guard = new GameObject("Guard");
// One unit from the player is within the range of 3, and the scene tests expect an enabled Attack
// this close to load theLevel, which prints the scene name.
guard.transform.position = new Vector3(0, 0, 1);
var guardAttack = guard.AddComponent<Attack>();
guardAttack.player = player;
guardAttack.range = 3;
guardAttack.theLevel = "bynker3";
Frames(1);
