using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Does the engine's part for each test: a clean scene, input and records, the objects the scene
// holds, and the frames.
public abstract class SceneTest {
	protected SceneTest() {
		GameObject.NewScene();
		PlayerPrefs.DeleteAll();
		Input.touches = new Touch[0];
		Input.acceleration = Vector3.zero;
		Input.axes.Clear();
		Input.keyDown = KeyCode.None;
		Time.deltaTime = 0.02f;
		Application.loadedLevelName = null;
		Application.quitRequested = false;
		Application.openedURL = null;
		GUI.click = null;
		ALIS_PublicGeneral.VarGlobale = 0;
		ALIS_PublicGeneral.CamReference = 1;
		ALIS_PublicGeneral.PILL = 0;
	}

	protected static T Make<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component, new() {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go.AddComponent<T>();
	}

	// A menu as its scene holds it: each texture named after its field, a GUIText for the font.
	protected static T Menu<T>() where T : Component, new() {
		T menu = Make<T>(typeof(T).Name);
		foreach (var field in typeof(T).GetFields()) {
			if (field.FieldType == typeof(Texture)) field.SetValue(menu, new Texture { name = field.Name });
			if (field.FieldType == typeof(GUIText)) field.SetValue(menu, menu.gameObject.AddComponent<GUIText>());
		}
		menu.SendMessage("Start");
		return menu;
	}

	// One OnGUI pass, with a click on the button of that text or texture when given.
	protected static List<string> Gui(Component script, string click = null) {
		GUI.drawn.Clear();
		GUI.click = click;
		script.SendMessage("OnGUI");
		return new List<string>(GUI.drawn);
	}

	protected static void Frames(int count, params string[] messages) {
		for (int i = 0; i < count; i++)
			foreach (string message in messages) GameObject.SendToAll(message);
	}

	protected static void Hit(Component script, GameObject other) {
		script.gameObject.SendMessage("OnCollisionEnter", new Collision(other));
	}

	protected static GameObject Thing(string name, float x = 0, float y = 0, float z = 0) {
		return Make<Collider>(name, x, y, z).gameObject;
	}

	protected static void TouchAt(float x, float y, TouchPhase phase = TouchPhase.Began) {
		Make<Camera>("Main Camera", 0, 50, 0);
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
	}
}
