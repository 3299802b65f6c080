// The start. Unity can't run here, so this does the engine's part through the stand-in in stubs/:
// it loads each scene asked for with the objects that scene would hold, sends Start, runs frames
// with input and collisions, and prints what each screen drew and the scene it asked for next.
using System;
using UnityEngine;

// Makes a named object at the given position and returns the component of type T added to it; the
// stub's GameObject constructor already puts the object in the current scene.
T Make<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component, new() {
	GameObject go = new GameObject(name);
	go.transform.position = new Vector3(x, y, z);
	return go.AddComponent<T>();
}

// A menu: each texture named after its field, a GUIText for the font.
T Menu<T>() where T : Component, new() {
	T menu = Make<T>(typeof(T).Name);
	foreach (var field in typeof(T).GetFields()) {
		// Each Texture field gets a texture named after the field, so GUI.drawn shows field names
		// and a click can name its button, such as btnTexture1.
		if (field.FieldType == typeof(Texture)) field.SetValue(menu, new Texture { name = field.Name });
		if (field.FieldType == typeof(GUIText)) field.SetValue(menu, menu.gameObject.AddComponent<GUIText>());
	}
	return menu;
}

GiraLaPalla Livello1() {
	Make<GUIText>("gui_Text_GAMEOVER");
	var ball = Make<GiraLaPalla>("Sphere");
	ball.gameObject.AddComponent<Rigidbody>();
	ball.gameObject.AddComponent<Collider>();
	ball.NumeroLivello = 1;
	ball.speed = 50;
	ball.TempoDisponibile = 120;
	ball.GUI_TESTO_TEMPO_RIMANENTE = Make<GUIText>("HUD");
	var follow = Make<CamSeguiPalla>("Camera1");
	follow.targetTransform = ball.transform;
	follow.cameraOffset = new Vector3(0, 30, 0);
	follow.AbilitaZoom = true;
	ball.CAM_SWITCH_1 = follow.gameObject.AddComponent<Camera>();
	ball.CAM_SWITCH_2 = Make<Camera>("TrapCamera", 0, 40, 0);
	// The touch below uses this x 8 and z 8 as its screen point, since the stub camera maps screen
	// x and y to world x and z.
	var enemy = Make<PACZ>("PACZ", 8, 0, 8);
	enemy.gameObject.AddComponent<Collider>();
	enemy.gameObject.AddComponent<Detonator>();
	enemy.SFERA_PLAYER = ball.gameObject;
	enemy.Abilita_TOUCHME = true;
	Make<PAC_PILL>("PILLS", 3, 0, 0);
	Make<Detonator>("COIN", 0, 0, 5).gameObject.AddComponent<Renderer>();
	Make<Collider>("USCITA_LIVELLO", 10, 0, 10);
	return ball;
}

Component Load(string scene) {
	Console.WriteLine();
	Console.WriteLine("== " + scene + (scene == "waitPlease" ? ": level " + ALIS_PublicGeneral.VarGlobale : "") + " ==");
	GameObject.NewScene();
	// Cleared so that only a LoadLevel made in this scene sets it; Frame prints stays while it is
	// null.
	Application.loadedLevelName = null;
	// Any other name, waitPlease included, rebuilds level 1.
	Component screen = scene switch {
		"MainMenu" => Menu<MainMenu3>(),
		"ISTRUZIONI" => Menu<MainMenu_ISTRUZIONI>(),
		"MainMenu_SCEGLI_LIVELLO" => Menu<MainMenu_STAGESELECT>(),
		"MainMenu2" => Menu<MainMenu2>(),
		_ => Livello1(),
	};
	// Start goes out only after every object of the scene exists, so a Start can find the others.
	GameObject.SendToAll("Start");
	return screen;
}

// One frame: Update, LateUpdate, then OnGUI with a click on the button of that name.
void Frame(string click = null) {
	GameObject.SendToAll("Update");
	GameObject.SendToAll("LateUpdate");
	GUI.drawn.Clear();
	// The first button drawn with this text or texture name returns true and clears the click, so
	// one click fires once.
	GUI.click = click;
	GameObject.SendToAll("OnGUI");
	if (GUI.drawn.Count > 0) Console.WriteLine("drawn: " + string.Join(" | ", GUI.drawn));
	if (click != null) Console.WriteLine("click " + click + " -> " + (Application.loadedLevelName ?? "stays"));
}

void Touch(GameObject ball, GameObject other) {
	ball.SendMessage("OnCollisionEnter", new Collision(other));
	Frame();
	Console.WriteLine("touched " + other.name + ": " + GameObject.Find("HUD").guiText.text);
}

// No click has asked for a scene yet, so this opens the main menu by its name.
Load("MainMenu");
Frame("Instructions");
Load(Application.loadedLevelName);
Frame("BACK TO MAIN");
Load(Application.loadedLevelName);
Frame("PLAY");
Load(Application.loadedLevelName);
Frame("btnTextureLOCKED");
Frame("btnTexture1");
var palla = (GiraLaPalla)Load(Application.loadedLevelName);
Time.deltaTime = 0.5f;
Input.acceleration = new Vector3(0.4f, 0.2f, 0);
for (int i = 0; i < 3; i++) Frame();
Input.acceleration = Vector3.zero;
Console.WriteLine("tilted: push " + palla.rigidbody.velocity + ", " + GameObject.Find("HUD").guiText.text);
var enemy = GameObject.Find("PACZ");
// A touch that begins over the enemy's collider; Abilita_TOUCHME was set when the level was built.
Input.touches = new[] { new Touch { position = new Vector2(enemy.transform.position.x, enemy.transform.position.z), phase = TouchPhase.Began } };
Frame();
// Emptied so that the following frames see no touch.
Input.touches = new Touch[0];
Console.WriteLine("touched PACZ: explosions " + enemy.GetComponent<Detonator>().explosions + ", in the scene: " + (GameObject.Find("PACZ") != null));
var pill = GameObject.Find("PILLS");
Touch(palla.gameObject, pill);
// Collisions come only from the host, so the pill's own script, which takes the ball named Sphere,
// is told too.
pill.SendMessage("OnCollisionEnter", new Collision(palla.gameObject));
Console.WriteLine("pills collected: " + ALIS_PublicGeneral.PILL);
Touch(palla.gameObject, GameObject.Find("COIN"));
Touch(palla.gameObject, GameObject.Find("USCITA_LIVELLO"));
Time.deltaTime = 1;
while (Application.loadedLevelName == null) Frame();
Console.WriteLine(GameObject.Find("gui_Text_GAMEOVER").guiText.text + " record " + new ALIS_PublicGeneral().GetRecord(1)
	+ ", next: " + Application.loadedLevelName + " with VarGlobale " + ALIS_PublicGeneral.VarGlobale);
// The menus are built again after the win, so they read the new record and the opened level.
Load("MainMenu_SCEGLI_LIVELLO");
Frame();
Load("MainMenu2");
Frame();
