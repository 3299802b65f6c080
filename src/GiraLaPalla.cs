/*
 * Drives the player's ball: each frame it pushes the rigidbody with device tilt plus keyboard
 * axes, counts down the time left, and checks whether the ball has fallen off the level.
 * Collisions are sorted by the other object's name into game events: camera switching, enemies
 * ending the game, pills counting toward a win, food that grows the ball, coins that add time, and
 * the level exit. After a win or a game over, Update waits about three seconds and then loads the
 * next scene. OnGUI copies the truncated time left into EventualeNuovoRecord, the value passed to
 * SaveRecord.
 */
using UnityEngine;
using System;
using System.Collections;

public class GiraLaPalla : MonoBehaviour {
	private Vector3 tilt = Vector3.zero;
	public bool TASTI_INVERTITI = false;
	public bool ABILITA_TRAPCAM = true;
	public int PacPunti = 20000;
	public Camera CAM_SWITCH_1;
	public Camera CAM_SWITCH_2;
	private GUIText GAME_OVER_GUITEXT;
	
	public int NumeroLivello;
	public float speed ;
	public float TempoDisponibile=2000 ;
	public float Altezza_MASSIMA=40 ;
	public int EventualeNuovoRecord=1000 ;

	public float RecordTime=1000 ;

	private float circ = 0;
	public GUIText GUI_TESTO_TEMPO_RIMANENTE ;
	private bool gameover = false;
	private bool YouWin =false;
	Vector3 previousPosition;
	public bool AbilitaMovimento=true;

	public float TimerS=0.0f;
	public WWW guiwww;
	
	private string testo_web;
	private INTERNET_WEB db;
	
	public Transform ExplosionPrefab;
	public string MY_URL = "http://www.soltafen.com/testo.txt";
	private float gameovertime=0;

	void FixedUpdate () {
		//ADDITIONAL TORQUE TO SPHERE
		rigidbody.AddTorque (Vector3.up * 10f);
		
	}
	void Awake () {

	}
	
	// Use this for initialization
	void Start () {
		RecordTime = new ALIS_PublicGeneral().GetRecord(NumeroLivello);
		CAM_SWITCH_2.active=false;
		CAM_SWITCH_1.active=true;
		// Needs a scene object named gui_Text_GAMEOVER that has a GUIText; every end message is
		// written to it.
		GAME_OVER_GUITEXT =GameObject.Find("gui_Text_GAMEOVER").guiText;
		GAME_OVER_GUITEXT.text =" ";
		TimerS=0.0f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		previousPosition = transform.position;

		
	}

	
	void OnCollisionExit(){
		// OnCollisionExit clears this flag and LateUpdate sets it back, so the input force is
		// skipped only in a frame where a contact has just ended.
		AbilitaMovimento=false;
	}
	
	void OnCollisionEnter(Collision theCollision) {
		GameObject cc=theCollision.gameObject;
		AbilitaMovimento=true;
		//Quando la palla tocca
		Detonator dett;
		string nomecollider = theCollision.gameObject.name.ToString();
		// Matching by substring sends every object whose name contains these parts, clones
		// included, to the ENEMYTOUCH case.
		if (nomecollider.Contains("FANTASMINO_TOUC") ||  nomecollider.Contains("MY_ENEMY")) {
			nomecollider="ENEMYTOUCH";
		}
		
		switch(nomecollider) {
		case "utd_car1" :
			//****QUANDO LA PALLA LO TOCCA VA DA UN'ALTRA PARTE*****
			rigidbody.AddForce(-(180000*Time.deltaTime),180,0);
			print("WOW");
			break;

		case "TRAP_ON" :
			// Checking which camera is active means repeated hits on the same trigger do nothing.
			// CamReference 2 also turns off the follow camera's zoom.
			if (ABILITA_TRAPCAM && !CAM_SWITCH_2.active){
				ALIS_PublicGeneral.CamReference=2;
				CAM_SWITCH_1.active=false;
				
				CAM_SWITCH_2.active=true;
			}
			break;
		case "TRAP_OFF" :

			if (ABILITA_TRAPCAM && CAM_SWITCH_2.active){
				ALIS_PublicGeneral.CamReference=1;
				CAM_SWITCH_2.active=false;
				
				CAM_SWITCH_1.active=true;			}
			break;
			
		case "ENEMYTOUCH" :
			GAME_OVER_GUITEXT.text = "GAME OVER";
			gameover = true;
			break;
		case "PILLS":
			PacPunti=PacPunti-1;
			// A win needs PacPunti to reach exactly zero, so the inspector value must equal the
			// level's pill count; pills eaten after that drive it negative without a second win.
			if (PacPunti==0){
				ALIS_PublicGeneral pa= new ALIS_PublicGeneral();
				pa.SaveRecord(NumeroLivello,EventualeNuovoRecord );
				if (!gameover){
				YouWin=true;
				}
			}
			
			break;
			
		case "GAMEOVER" :
			GAME_OVER_GUITEXT.text = "GAME OVER";
			gameover = true;
			break;
		case "CIBOEsplosivo1" :
			// Destroy is deferred to the end of the frame, so the Detonator can still be read from
			// cc below.
			Destroy(theCollision.gameObject,0.0f);
			
			dett=cc.GetComponent<Detonator>();
			
			dett.Explode();
			
			Vector3 S1 = transform.localScale;
			S1.x = S1.x+0.1f;
			S1.z = S1.z+0.1f;
			S1.y = S1.y+0.1f;
			transform.localScale=S1;
			break;
		case "COIN" :
			TempoDisponibile=TempoDisponibile+25;
			dett=cc.GetComponent<Detonator>();
			dett.duration=1f;
			dett.Explode();
			cc.renderer.enabled=false;
			Destroy(cc,0.7f);
			break;
		case "USCITA_LIVELLO":
			// SCRIVO IL TEMPO FINALE
			ALIS_PublicGeneral pub= new ALIS_PublicGeneral();
			pub.SaveRecord(NumeroLivello, EventualeNuovoRecord);
			if (!gameover){
				YouWin=true;
			}
			break;
		default :
			break;
		}
		
	}
	
	void LateUpdate () {
		AbilitaMovimento=true;
		
	}
	void GameOverSIGNAL(){
		if (!YouWin){         
			GAME_OVER_GUITEXT.text = "GAME OVER";
			gameover = true;
			
		}
	}
	
	
	void Update () {
		//***FUNZIONAMENTO RECORD
		if (YouWin){
			GAME_OVER_GUITEXT.text = "YOU WIN!";
			new ALIS_PublicGeneral().SaveRecord(NumeroLivello, EventualeNuovoRecord);
			gameovertime = gameovertime + 1.0f * Time.deltaTime;
			int secondi = (int)  gameovertime;
			// secondi > 2 means at least three whole seconds have passed.
			if (secondi>2){
				NumeroLivello=NumeroLivello+1;
				ALIS_PublicGeneral.VarGlobale=NumeroLivello;
				Application.LoadLevel("waitPlease");			
			}
		}
		// This else branch also runs after a win, so the clock and tilt input keep working while
		// the win message shows.
		if (gameover && !YouWin ) {
			gameovertime = gameovertime + 1.0f * Time.deltaTime;
			int secondi = (int)  gameovertime;
			if (secondi>2){
			Application.LoadLevel("MainMenu");			
			}
		}
		else{
			TempoDisponibile= TempoDisponibile - Time.deltaTime;
			// The cast truncates, so TIME OVER comes as soon as less than one second is left; for
			// example, 0.9 becomes 0.
			if((int)TempoDisponibile < 1 && !gameover && !YouWin) {
				GAME_OVER_GUITEXT.text = "TIME OVER";
				gameover = true;
			}
			circ = 2*Mathf.PI*GetComponent<Collider>().bounds.extents.x;
			if(AbilitaMovimento) {
				float verticale = Input.GetAxis("Vertical");
				float orizzontale = Input.GetAxis("Horizontal");
				if (TASTI_INVERTITI){
					// tilt.y is never set, so the force is horizontal only.
					tilt.z = (Input.acceleration.y + verticale) *-1;
					tilt.x = (Input.acceleration.x + orizzontale) *-1;
				}else{
					tilt.z = Input.acceleration.y + verticale ;
					tilt.x = Input.acceleration.x + orizzontale;
				}
				rigidbody.AddForce(tilt*speed*Time.deltaTime);
			}
			// On Android the back button reports as Escape. The game-over branch then returns to
			// MainMenu after three seconds.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				GAME_OVER_GUITEXT.text = "Exit !";
				gameover = true;
			}
			if(transform.position.y < -4){
				//FALLEN OFF LEVEL - YOU LOSE
				GameOverSIGNAL();
				
			}
		}
		
		
	}
	
	void OnGUI () {
		// OnGUI can run several times per frame, and each pass refreshes this value; for example,
		// 29.8 seconds left shows 29 with the hurry warning.
		EventualeNuovoRecord=(int)TempoDisponibile;

		GUILayout.BeginArea (new Rect (20, 10, 170, 150));
		string TIME_TXT= "TIME LEFT: "+EventualeNuovoRecord.ToString()+"     Record: "+RecordTime.ToString();
		if (EventualeNuovoRecord <30) {
			TIME_TXT+=" ...HEY HURRY UP !!";
		}
		if (EventualeNuovoRecord <1) {
			TIME_TXT=string.Empty;
		}
		GUI_TESTO_TEMPO_RIMANENTE.text=TIME_TXT;
		GUILayout.EndArea ();
	}
	
	IEnumerator callPause(float seconds){
		Debug.Log("Before call to pause");
		yield return StartCoroutine (pause (seconds));
		Debug.Log("After call to pause");
	}
	
	IEnumerator pause(float seconds){
		Time.timeScale = 0;
		// WaitForSeconds runs on scaled time, which is stopped here.
		float fine = Time.realtimeSinceStartup + seconds;
		// Polling realtimeSinceStartup keeps the wait running while the time scale is 0.
		// Afterwards the scale is set to 1, whatever it was before.
		while (Time.realtimeSinceStartup < fine) {
			yield return null;
		}
		Time.timeScale = 1;
		
	}

}
