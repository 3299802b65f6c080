/*
 * Checks the level objects other than the ball, each built on its own, sent Start and then driven
 * by Update frames, collisions or SendMessage: the following camera and its one-touch zoom, the
 * key, the bomb, the bullet, the pill and the platform. Removals are read through GameObject.Find,
 * which gives null once an object leaves the scene.
 */
using UnityEngine;
using Xunit;

public class LevelObjectTests : SceneTest {
	[Fact]
	public void TheCameraFollowsAndZoomsWithOneTouch() {
		var ball = Thing("Sphere", 5, 0, 5).transform;
		var cam = Make<CamSeguiPalla>("Camera1");
		cam.gameObject.AddComponent<Camera>();
		cam.targetTransform = ball;
		cam.cameraOffset = new Vector3(0, 7, -2);
		cam.AbilitaZoom = true;
		cam.SendMessage("Start");
		Frames(1, "Update");
		// Ball (5,0,5) plus offset (0,7,−2) gives (5,7,3).
		Assert.Equal(new Vector3(5, 7, 3), cam.transform.position);
		Input.touches = new Touch[1];
		Frames(4, "Update");
		// One touch lowers the offset's height by 0.5 a frame, 7 to 5 in four frames; two touches
		// restore 7, and with CamReference 2 a touch no longer zooms.
		Assert.Equal(5, cam.cameraOffset.y);
		Input.touches = new Touch[2];
		Frames(1, "Update");
		Assert.Equal(7, cam.cameraOffset.y);
		Input.touches = new Touch[1];
		ALIS_PublicGeneral.CamReference = 2;
		Frames(1, "Update");
		Assert.Equal(7, cam.cameraOffset.y);
	}

	[Fact]
	public void TheKeyOpensTheDoor() {
		var key = Make<CHIAVE>("CHIAVE");
		key.MESSAGGIO_VIDEO = Make<GUIText>("Message");
		key.PointLight = Thing("Point light");
		key.PORTA_DA_RIMUOVERE = Thing("PORTA");
		Hit(key, Thing("Sphere"));
		Assert.Equal("The Door is now Open!! Find the door", key.MESSAGGIO_VIDEO.text);
		Assert.Null(GameObject.Find("PORTA"));
		Assert.Null(GameObject.Find("Point light"));
		// The key removes its own script once the ball has used it.
		Assert.Null(key.GetComponent<CHIAVE>());
	}

	[Fact]
	public void TheKeyHidesACoin() {
		var key = Make<CHIAVE>("CHIAVE");
		var coin = Make<Renderer>("COIN");
		Hit(key, coin.gameObject);
		Assert.False(coin.enabled);
		Assert.Null(GameObject.Find("COIN"));
		// A coin hit only hides and removes the coin; the key script stays.
		Assert.NotNull(key.GetComponent<CHIAVE>());
	}

	[Fact]
	public void ABombMovesAndGoesOffOnTheBall() {
		var bomb = Make<BOMB>("BOMB");
		var effect = bomb.gameObject.AddComponent<Detonator>();
		bomb.ABILITA_MOVIMENTO = true;
		bomb.POSIZIONE_X_START = 2;
		bomb.POSIZIONE_X_FINALE = 3;
		bomb.VELOCITA = 1;
		bomb.SendMessage("Start");
		Assert.Equal(2, bomb.transform.position.x);
		Time.deltaTime = 0.5f;
		Frames(4, "Update");
		// Start put it at x 2; steps of 0.5 take it past the end to 3.5, and two frames later it
		// is at 2.5 on the way back.
		Assert.Equal(3.5f, bomb.transform.position.x);
		Frames(2, "Update");
		Assert.Equal(2.5f, bomb.transform.position.x);
		Hit(bomb, Thing("Palla"));
		// An object named Palla does not set it off; one named Sphere does, shrinking it to
		// nothing and removing it.
		Assert.Equal(0, effect.explosions);
		Hit(bomb, Thing("Sphere"));
		Assert.Equal(1, effect.explosions);
		Assert.Equal(Vector3.zero, bomb.transform.localScale);
		Assert.Null(GameObject.Find("BOMB"));
	}

	[Fact]
	public void ABulletGoesToTheBallAndAShotCloneIsGoneSoon() {
		Thing("NECK", 0, 10, 91);
		Thing("Sphere", 30, 1, 80);
		var bullet = Make<Bullet>("Bullet");
		var clone = Make<Bullet>("Bullet(Clone)");
		Time.deltaTime = 0.3f;
		Frames(1, "Update");
		// In one 0.3 s frame the bullet reaches the Sphere's position.
		Assert.Equal(new Vector3(30, 1, 80), bullet.transform.position);
		Assert.NotNull(GameObject.Find("Bullet(Clone)"));
		Frames(1, "Update");
		// The clone is removed on the second frame; the bullet itself stays while the Sphere
		// exists and goes once it is destroyed.
		Assert.Null(GameObject.Find("Bullet(Clone)"));
		Assert.NotNull(GameObject.Find("Bullet"));
		Object.Destroy(GameObject.Find("Sphere"));
		Frames(1, "Update");
		Assert.Null(GameObject.Find("Bullet"));
	}

	[Fact]
	public void APillIsCollectedByTheBallOnly() {
		ALIS_PublicGeneral.PILL = 7;
		var pill = Make<PAC_PILL>("PILLS");
		pill.SendMessage("Start");
		// Start resets the shared count from 7 to 0; Sphere2 is not counted, Sphere is, and the
		// pill is removed.
		Assert.Equal(0, ALIS_PublicGeneral.PILL);
		Hit(pill, Thing("Sphere2"));
		Assert.Equal(0, ALIS_PublicGeneral.PILL);
		Hit(pill, Thing("Sphere"));
		Assert.Equal(1, ALIS_PublicGeneral.PILL);
		Assert.Null(GameObject.Find("PILLS"));
	}

	[Fact]
	public void APlatformBouncesUntilTouched() {
		var platform = Make<Piattaforma>("Piattaforma", 9, 9, 9);
		platform.POSIZIONE_X_START = 1;
		platform.POSIZIONE_X_FINALE = 2;
		platform.VELOCITA = 1;
		platform.SendMessage("Start");
		// Start moves it to x 1 and also sets y and z to 0.
		Assert.Equal(new Vector3(1, 0, 0), platform.transform.position);
		Time.deltaTime = 0.5f;
		Frames(4, "Update");
		Assert.Equal(2.5f, platform.transform.position.x);
		Frames(2, "Update");
		Assert.Equal(1.5f, platform.transform.position.x);
		platform.SendMessage("COLPITO_CON_TOUCH");
		Frames(2, "Update");
		// After COLPITO_CON_TOUCH, two frames leave it at 1, its start.
		Assert.Equal(1f, platform.transform.position.x);
	}
}
