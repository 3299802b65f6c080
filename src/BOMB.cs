/*
 * When ABILITA_MOVIMENTO is set, Start places the object at the three START values and Update
 * moves it back and forth on X, Y and Z independently, each axis bouncing between its START and
 * FINALE values at VELOCITA units per second. An object whose name contains "Spher" that collides
 * with it makes it explode through its Detonator, shrink to nothing and be destroyed. With the
 * defaults (VELOCITA 0.1), one X sweep from 0 to 10 takes 100 seconds, while Y sweeps from 0 to
 * 0.3 in 3 seconds.
 */
using UnityEngine;
using System;

public class BOMB : MonoBehaviour {

	public float POSIZIONE_X_FINALE = 10f;
	public bool ABILITA_MOVIMENTO = false;
	public float POSIZIONE_X_START = 0;
	public float POSIZIONE_Y_START = 0;
	public float POSIZIONE_Y_FINALE =0.3f;
	public float POSIZIONE_Z_START = 0;
	public float POSIZIONE_Z_FINALE = 0;

	public float VELOCITA=0.1f;
	Ray ray;
	RaycastHit rayHitInfo = new RaycastHit();
	public int touch2Watch = 64;
	private bool avanti=true;
	private bool SU=true;
	private bool zeta=true;
	static public int currTouch =0;
	private	float i=0;
	private	float u=0;
	private	float zz=0;

	// Use this for initialization
	void Start () {
		if (ABILITA_MOVIMENTO){
			i=POSIZIONE_X_START;
			u=POSIZIONE_Y_START;
			zz=POSIZIONE_Z_START;
			transform.position = new Vector3(i, u,zz);
		}
	}

	/// <summary>
	/// Needs a Detonator on the same object. Scale drops to zero so the object vanishes at once,
	/// while the object itself is removed 0.5 seconds later.
	/// </summary>
	void Distruggi(){
		Detonator dett = GetComponent<Detonator>();
		dett.duration=5f;
		dett.Explode();
		Vector3 S1 = transform.localScale;
		S1.x = 0f;
		S1.z = 0f; 
		S1.y = 0f;
		transform.localScale=S1;
		Destroy(gameObject,0.5f);
	}
	
	void OnCollisionEnter(Collision theCollision) {
		string nomecollider = theCollision.gameObject.name.ToString();
		if (nomecollider.Contains("Spher")){
			Distruggi();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		
			//MUOVI
			if (ABILITA_MOVIMENTO){
				// The position applied here comes from values computed in the previous frame. The
				// checks below turn a direction only after a value has passed its bound, so an
				// axis can overrun by up to one step.
				transform.position = new Vector3(i,u,zz);
				if (zz > POSIZIONE_Z_FINALE && zeta) {
					zeta = false;
				}
				if (zz < POSIZIONE_Z_START && !zeta) {
					zeta = true;
				}
				
				if (zz <= POSIZIONE_Z_FINALE && zeta) {
					zz = zz + VELOCITA * Time.deltaTime;
				}
				
				if (zz >= POSIZIONE_Z_START && !zeta) {
					zz = zz - VELOCITA * Time.deltaTime;
					
				}		
				
				if (i > POSIZIONE_X_FINALE && avanti) {
					avanti = false;
				}
				if (i < POSIZIONE_X_START && !avanti) {
					avanti = true;
				}
				
				if (i <= POSIZIONE_X_FINALE && avanti) {
					i = i + VELOCITA * Time.deltaTime;
				}
				
				if (i >= POSIZIONE_X_START && !avanti) {
					i = i - VELOCITA * Time.deltaTime;
					
				}		
				
				
				if (u > POSIZIONE_Y_FINALE && SU) {
					SU = false;
				}
				if (u < POSIZIONE_Y_START && !SU) {
					SU = true;
				}				
				
				if (u <= POSIZIONE_Y_FINALE && SU) {
					u = u + VELOCITA * Time.deltaTime;
				}				
				
				if (u >= POSIZIONE_Y_START && !SU) {
					u = u - VELOCITA * Time.deltaTime;
					
				}		
		}
	}

}
