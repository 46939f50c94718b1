using UnityEngine;
using Xunit;

public class SceneTests : World
{
	[Fact]
	public void CutscenesMoveOnAfterTheirDelay()
	{
		Cutscene<Autobus>(7.5f, "bynker3");
		Cutscene<Korabl>(9.5f, "Korabl");
		Cutscene<KorablSredni>(7f, "Конец");
		Cutscene<Timer>(5.4f, "Scence1");
	}

	/// <summary>
	/// Resets the engine for each cutscene, since the recorded level name persists between them.
	/// With Autobus, for example, nothing loads by 7.45 s, and bynker3 loads by 7.6 s.
	/// </summary>
	static void Cutscene<T>(float delay, string scene) where T : MonoBehaviour, new()
	{
		Engine.Reset();
		Add<T>();
		Run(delay - 0.05f);
		Assert.Null(Application.loadedLevelName);
		Run(0.15f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void SpaceLoadsTheTitlesLevelAndQuitsAtTheEnd()
	{
		// Akt2 and Konec both react to Space in the same frame, one loading Akt3 and the other
		// quitting.
		Add<Akt2>().theLevel = "Akt3";
		Add<Konec>();
		Run(0.5f);
		Assert.Null(Application.loadedLevelName);
		Assert.False(Application.quitRequested);
		Input.Hold(KeyCode.Space, true);
		Run(0.05f);
		Assert.Equal("Akt3", Application.loadedLevelName);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void ZonesLoadTheirSceneForThePlayerOnly()
	{
		var luk = Add<Luk>();
		luk.theLevel = "bynker";
		var ypali = Add<Ypali>();
		Run(0.05f);
		var crate = Body("Crate", "Untagged");
		// An untagged crate triggers neither zone.
		Enter(luk, crate);
		Enter(ypali, crate);
		Assert.Null(Application.loadedLevelName);
		Enter(luk, Body());
		Assert.Equal("bynker", Application.loadedLevelName);
		Enter(ypali, Body());
		Assert.Equal("Ypali", Application.loadedLevelName);
	}

	[Fact]
	public void AnEnemyWithinRangeEndsTheLevel()
	{
		var attack = Add<Attack>("Enemy");
		attack.player = Body();
		attack.theLevel = "Konec";
		// At 10.5 units nothing loads, while at 10 units the level ends.
		attack.transform.position = new Vector3(0, 0, 10.5f);
		Run(0.5f);
		Assert.Null(Application.loadedLevelName);
		attack.transform.position = new Vector3(0, 0, 10);
		Run(0.05f);
		Assert.Equal("Konec", Application.loadedLevelName);
	}

	[Fact]
	public void TheCursorLocksWhenTheSceneStarts()
	{
		Add<CursorLocker>();
		// Start has not run before the first frame, so the cursor is still unlocked.
		Assert.False(Screen.lockCursor);
		Run(0.05f);
		Assert.True(Screen.lockCursor);
	}
}
