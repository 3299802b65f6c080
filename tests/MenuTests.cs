/*
 * Builds each menu the way its scene would through Menu<T>, runs single OnGUI passes with Gui, and
 * checks what is drawn and what a click does through the Application fields. Records are saved
 * through ALIS_PublicGeneral and DALREZA_PublicGeneral, which read and write the same store.
 * SceneTest clears that store before each test, so only level 1 starts unlocked.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	[Fact]
	public void MainMenuDrawsItsButtonsAndEachLeadsOn() {
		var menu = Menu<MainMenu3>();
		// Gui returns the texture names and button texts in draw order.
		Assert.Equal(new[] { "myGUITexture", "PLAY", "Instructions", "Vote/Credits", "EXIT" }, Gui(menu));
		Gui(menu, "PLAY");
		Assert.Equal("MainMenu_SCEGLI_LIVELLO", Application.loadedLevelName);
		Gui(menu, "Instructions");
		Assert.Equal("ISTRUZIONI", Application.loadedLevelName);
		Gui(menu, "Vote/Credits");
		Assert.EndsWith("Credits.aspx", Application.openedURL);
		Gui(menu, "EXIT");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void InstructionsShowHowToPlayAndGoBack() {
		var menu = Menu<MainMenu_ISTRUZIONI>();
		Assert.Contains(Gui(menu), line => line.Contains("Complete  each level  to unlock a new one."));
		Gui(menu, "BACK TO MAIN");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void StageSelectOpensOnlyUnlockedLevels() {
		OpensOnlyUnlockedLevels<MainMenu_STAGESELECT>();
	}

	[Fact]
	public void OldStageSelectOpensOnlyUnlockedLevels() {
		OpensOnlyUnlockedLevels<MainMenu_STAGESELECT_OLD_VERSION>();
	}

	/// <summary>
	/// Serves both stage-select versions, which must draw and answer clicks the same way.
	/// </summary>
	static void OpensOnlyUnlockedLevels<T>() where T : Component, new() {
		var menu = Menu<T>();
		var drawn = Gui(menu);
		// With no records, exactly one unlocked button (btnTexture1) is drawn, and the other eight
		// show the locked texture.
		Assert.Equal(new[] { "btnTexture1" }, drawn.FindAll(line => line.StartsWith("btnTexture") && line != "btnTextureLOCKED"));
		Assert.Equal(8, drawn.FindAll(line => line == "btnTextureLOCKED").Count);
		Gui(menu, "btnTextureLOCKED");
		// SceneTest resets the loaded level to null, so null means the locked click loaded
		// nothing.
		Assert.Null(Application.loadedLevelName);
		new ALIS_PublicGeneral().SaveRecord(1, 40);
		// The menu is rebuilt after saving, so its Start runs again with level 1's record in
		// place.
		menu = Menu<T>();
		Gui(menu, "btnTexture2");
		// Opening a level stores its number in VarGlobale and loads "waitPlease" rather than the
		// level itself.
		Assert.Equal(2, ALIS_PublicGeneral.VarGlobale);
		Assert.Equal("waitPlease", Application.loadedLevelName);
		Gui(menu, "BACK TO MAIN");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void StageSelectByNameOpensOnlyUnlockedLevels() {
		var menu = Menu<MainMenu_STAGESELECT_EXTEND>();
		Assert.Contains("Level 10: Holy War", Gui(menu));
		Gui(menu, "Level 2: Maya's Cave");
		Assert.Null(Application.loadedLevelName);
		new DALREZA_PublicGeneral().SaveRecord(1, 40);
		menu = Menu<MainMenu_STAGESELECT_EXTEND>();
		Gui(menu, "Level 2: Maya's Cave");
		Assert.Equal(2, DALREZA_PublicGeneral.VarGlobale);
		Gui(menu, "BACK TO MAIN");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectShowsRecordsAndLocks() {
		var store = new DALREZA_PublicGeneral();
		store.SaveRecord(3, 12);
		// A record for level 3 alone doesn't open it, because level 2 has none yet.
		Assert.Equal(new[] { "ESCI", "btnTexture1", "RECORD: 0", "btnTextureLOCKED", "btnTextureLOCKED", "LEVEL6" }, Gui(Menu<MainMenu2>()));
		store.SaveRecord(2, 7);
		var menu = Menu<MainMenu2>();
		// Level 3 opens once level 2 has a record and shows its own 12. Level 2 stays locked
		// because level 1 has no saved record.
		Assert.Equal(new[] { "ESCI", "btnTexture1", "RECORD: 0", "btnTextureLOCKED", "btnTexture3", "RECORD: 12", "LEVEL6" }, Gui(menu));
		Gui(menu, "LEVEL6");
		Assert.Equal("Livello6", Application.loadedLevelName);
		Gui(menu, "btnTexture1");
		Assert.Equal(1, DALREZA_PublicGeneral.VarGlobale);
		Gui(menu, "ESCI");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void EachLevelOpensOnceTheOneBeforeHasARecord() {
		var store = new ALIS_PublicGeneral();
		var records = store.GetAllRecords();
		Assert.Equal(41, records.Length);
		// Slots 1 to 3: level 1 is open with 0, and the next levels carry an "X" mark until the
		// one before has a record.
		Assert.Equal(new[] { "0", "X0", "X0" }, records[1..4]);
		store.SaveRecord(1, 0);
		Assert.Equal(new[] { "0", "0", "X0" }, store.GetAllRecords()[1..4]);
	}

	[Fact]
	public void TheBestRecordStays() {
		var store = new ALIS_PublicGeneral();
		store.SaveRecord(5, 30);
		store.SaveRecord(5, 20);
		// 20 doesn't replace the better 30, and the other class reads the same value.
		Assert.Equal(30, new DALREZA_PublicGeneral().GetRecord(5));
		store.SaveRecord(5, 45);
		Assert.Equal(45, store.GetRecord(5));
	}
}
