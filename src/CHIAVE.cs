/*
 * When an object whose name contains "Sphere" hits this key, it shows the door-open message,
 * destroys the light and the door object, and removes this script. A colliding object named
 * exactly "COIN" is hidden and destroyed after 0.7 seconds.
 */
using UnityEngine;
using System;

public class CHIAVE : MonoBehaviour {
	public GameObject PointLight;
	public GameObject Player;
	public GameObject PORTA_DA_RIMUOVERE;

	public GUIText MESSAGGIO_VIDEO;




	void FixedUpdate () {
	}

	void Awake () {
	}
	
	// Use this for initialization
	void Start () {
	}

	
	void OnCollisionExit(){
	}
	
	void OnCollisionEnter(Collision theCollision) {
		GameObject cc=theCollision.gameObject;
		string nomecollider = theCollision.gameObject.name.ToString();
		if (nomecollider.Contains ("Sphere")) {
			MESSAGGIO_VIDEO.text="The Door is now Open!! Find the door";
			Destroy (PointLight);
			print("OK");
			Destroy(PORTA_DA_RIMUOVERE);
			// Removes only this script component, not its GameObject, and the removal is deferred,
			// so the switch below still runs for this collision.
			Destroy (this);
		}            
		switch(nomecollider) {
		case "COIN" :
			cc.renderer.enabled=false;
			Destroy(cc,0.7f);
			break;
			
		default :
			break;
		}
		
	}

	void Update () {
	}

}
