/*
 * Drives level 1's ball script through its scene: the constructor builds the ball with a
 * rigidbody, a collider, two cameras, the HUD text and the end-message text, then sends Start.
 * Frame sets deltaTime and sends Update, LateUpdate and OnGUI in that order, as one engine frame
 * would. The tests push the ball, let time pass, hit it with objects whose names choose the
 * effect, and read the HUD, the message, the summed velocity, the loaded scene and the saved
 * record.
 */
using UnityEngine;
using Xunit;

public class GiraLaPallaTests : SceneTest {
	readonly GiraLaPalla ball;
	readonly GUIText message;

	// Level 1 as its scene holds it: the ball with its two cameras, the HUD text and the message.
	public GiraLaPallaTests() {
		message = Make<GUIText>("gui_Text_GAMEOVER");
		ball = Make<GiraLaPalla>("Sphere");
		ball.gameObject.AddComponent<Rigidbody>();
		ball.gameObject.AddComponent<Collider>();
		ball.NumeroLivello = 1;
		ball.speed = 100;
		ball.CAM_SWITCH_1 = Make<Camera>("Camera1");
		ball.CAM_SWITCH_2 = Make<Camera>("Camera2");
		ball.GUI_TESTO_TEMPO_RIMANENTE = Make<GUIText>("HUD");
		ball.SendMessage("Start");
	}

	void Frame(float seconds = 0.02f) {
		Time.deltaTime = seconds;
		Frames(1, "Update", "LateUpdate", "OnGUI");
	}

	[Fact]
	public void TiltAndArrowsPushTheBallAndTheHudShowsTheTime() {
		Input.acceleration = new Vector3(0.5f, 0.25f, 0);
		Input.axes["Horizontal"] = 0.5f;
		Frame(0.5f);
		Assert.Equal(new Vector3(50, 0, 12.5f), ball.rigidbody.velocity);
		// The default time is 2000 s: 0.5 s later the HUD shows 1999 whole seconds, and Record 0
		// as none is saved.
		Assert.Equal("TIME LEFT: 1999     Record: 0", ball.GUI_TESTO_TEMPO_RIMANENTE.text);
		ball.TASTI_INVERTITI = true;
		Frame(0.5f);
		// The same frame with inverted keys brings the summed velocity back to zero, so the
		// inverted push is the exact opposite of the first.
		Assert.Equal(Vector3.zero, ball.rigidbody.velocity);
	}

	[Fact]
	public void TheTimeRunsOut() {
		ball.TempoDisponibile = 31;
		Frame(1.5f);
		Assert.Equal("TIME LEFT: 29     Record: 0 ...HEY HURRY UP !!", ball.GUI_TESTO_TEMPO_RIMANENTE.text);
		Frame(29);
		Assert.Equal("TIME OVER", message.text);
		// 31 − 1.5 − 29 leaves 0.5 s, under one whole second, so the time is over and the HUD is
		// emptied.
		Assert.Equal("", ball.GUI_TESTO_TEMPO_RIMANENTE.text);
		Frame(3);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ACoinAddsTwentyFiveSeconds() {
		var coin = Thing("COIN");
		var effect = coin.AddComponent<Detonator>();
		coin.AddComponent<Renderer>();
		Hit(ball, coin);
		// The default 2000 s plus 25.
		Assert.Equal(2025, ball.TempoDisponibile);
		Assert.Equal(1, effect.explosions);
		Assert.False(coin.renderer.enabled);
		Assert.Null(GameObject.Find("COIN"));
	}

	[Theory]
	[InlineData("FANTASMINO_TOUCH_3")]
	[InlineData("MY_ENEMY (2)")]
	[InlineData("GAMEOVER")]
	public void AnEnemyEndsTheGame(string name) {
		Hit(ball, Thing(name));
		Frame(1);
		Assert.Equal("GAME OVER", message.text);
		// The message comes first; the main menu is asked for only after two more seconds.
		Assert.Null(Application.loadedLevelName);
		Frame(2);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TheLastPillWins() {
		ball.PacPunti = 2;
		Hit(ball, Thing("PILLS"));
		Frame();
		// With PacPunti 2, the first pill leaves a blank message and the second wins.
		Assert.Equal(" ", message.text);
		Hit(ball, Thing("PILLS"));
		Frame();
		Assert.Equal("YOU WIN!", message.text);
	}

	[Fact]
	public void TheExitSavesTheRecordAndOpensTheNextLevel() {
		ball.TempoDisponibile = 100.5f;
		Frame();
		Hit(ball, Thing("USCITA_LIVELLO"));
		Frame(1);
		Assert.Equal("YOU WIN!", message.text);
		Frame(1);
		Frame(1);
		// 100.5 − 0.02 = 100.48 s were left when the exit was reached, saved as the whole 100.
		Assert.Equal(100, new ALIS_PublicGeneral().GetRecord(1));
		Assert.Equal(2, ALIS_PublicGeneral.VarGlobale);
		Assert.Equal("waitPlease", Application.loadedLevelName);
		// The records reach the other screens.
		Assert.Contains("btnTexture2", Gui(Menu<MainMenu_STAGESELECT>()));
		Assert.Contains("RECORD: 100", Gui(Menu<MainMenu2>()));
	}

	[Fact]
	public void FallingOffLosesUnlessTheLevelIsWon() {
		ball.transform.position = new Vector3(0, -5, 0);
		Frame();
		Assert.Equal("GAME OVER", message.text);
	}

	[Fact]
	public void FallingOffOrAnEnemyAfterAWinKeepsTheWin() {
		Hit(ball, Thing("USCITA_LIVELLO"));
		ball.transform.position = new Vector3(0, -5, 0);
		Frame();
		Assert.Equal("YOU WIN!", message.text);
		Hit(ball, Thing("MY_ENEMY"));
		Frame(3);
		Assert.Equal("YOU WIN!", message.text);
		Assert.Equal("waitPlease", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeEndsTheGame() {
		Input.keyDown = KeyCode.Escape;
		Frame();
		Assert.Equal("Exit !", message.text);
	}

	[Fact]
	public void TrapsSwitchTheCameras() {
		Hit(ball, Thing("TRAP_ON"));
		Assert.Equal(2, ALIS_PublicGeneral.CamReference);
		// The stub's main camera is the first active object with a Camera, so this shows the trap
		// deactivated CAM_SWITCH_1's object.
		Assert.Same(ball.CAM_SWITCH_2, Camera.mainCamera);
		Hit(ball, Thing("TRAP_OFF"));
		Assert.Equal(1, ALIS_PublicGeneral.CamReference);
		Assert.Same(ball.CAM_SWITCH_1, Camera.mainCamera);
		ball.ABILITA_TRAPCAM = false;
		Hit(ball, Thing("TRAP_ON"));
		// With ABILITA_TRAPCAM off, a trap leaves the camera as it is.
		Assert.Equal(1, ALIS_PublicGeneral.CamReference);
	}

	[Fact]
	public void ExplosiveFoodGrowsTheBall() {
		var food = Thing("CIBOEsplosivo1");
		var effect = food.AddComponent<Detonator>();
		Hit(ball, food);
		Assert.Equal(1, effect.explosions);
		Assert.Null(GameObject.Find("CIBOEsplosivo1"));
		// The ball's scale starts at 1 and grows by a tenth.
		Assert.Equal(1.1f, ball.transform.localScale.y);
	}

	[Fact]
	public void TheCarPushesTheBallAway() {
		Hit(ball, Thing("utd_car1"));
		Assert.Equal(new Vector3(-3600, 180, 0), ball.rigidbody.velocity);
	}
}
