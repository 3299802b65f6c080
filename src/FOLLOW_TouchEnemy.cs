/*
 * Chases SFERA_PLAYER: each frame it moves toward the player on every axis separately by VELOCITA
 * times deltaTime. Tapping the object on screen blows it up through its Detonator and removes it.
 * Other touch phases are forwarded as messages both to this object and to whatever the touch ray
 * hits. Because each axis moves a fixed step, diagonal travel is faster than travel along one
 * axis. Once within a step of the player, the object steps past it and back.
 */
using UnityEngine;

public class FOLLOW_TouchEnemy : MonoBehaviour {
	public GameObject SFERA_PLAYER;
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

	}
	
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
	
	void TOUCHME(){
		if (Input.touches.Length <= 0) {
			// no touches detected
		} else {
			for(int i=0;i< Input.touchCount ;i++){
				// currTouch is static, so every instance shares it; it holds the index of the last
				// touch handled by any of them.
				currTouch=i;
				ray = Camera.mainCamera.ScreenPointToRay(Input.GetTouch(i).position);
				
				switch(Input.GetTouch(i).phase) {
				case TouchPhase.Began :
					SendMessage("OnTouchBeganAnyWhere");
					if(Physics.Raycast(ray,out rayHitInfo)) {
						print("HIT:"+rayHitInfo.transform.gameObject.name.ToString());
						// Only a ray whose first hit is this object destroys it; a tap that hits
						// something in front of it does nothing here.
						if (rayHitInfo.transform.gameObject==gameObject){
							Distruggi();}
					}
					break;
				case TouchPhase.Ended :
					SendMessage("OnTouchEndedAnywhere");
					if(Physics.Raycast(ray,out rayHitInfo)) {
						rayHitInfo.transform.gameObject.SendMessage("OnTouchEnded3D");
						
					}
					break;
				case TouchPhase.Moved :
					SendMessage("OnTouchMovedAnywhere");
					if(Physics.Raycast(ray,out rayHitInfo)) {
						rayHitInfo.transform.gameObject.SendMessage("OnTouchMoved3D");
						
					}            
					break;
				case TouchPhase.Stationary :
					SendMessage("OnTouchStayedAnywhere");
					if(Physics.Raycast(ray,out rayHitInfo)) {
						rayHitInfo.transform.gameObject.SendMessage("OnTouchStayed3D");
					}            
					break;
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		TOUCHME();
		// Because the transform is read back each frame, changes made to it elsewhere are kept
		// rather than overwritten.
		i=transform.position.x;
		u=transform.position.y;
		zz=transform.position.z;
		float player_i = SFERA_PLAYER.transform.position.x;
		float player_u=SFERA_PLAYER.transform.position.y;
		float player_z=SFERA_PLAYER.transform.position.z;
		
		if (i < player_i) {
			i=i+ VELOCITA*Time.deltaTime;
		}
		if (u < player_u) {
			u=u+VELOCITA*Time.deltaTime;
		}
		if (zz < player_z) {
			zz=zz+VELOCITA*Time.deltaTime;
		}
		if (i > player_i) {
			i=i- VELOCITA*Time.deltaTime;
		}
		if (u > player_u) {
			u=u- VELOCITA*Time.deltaTime;
		}
		if (zz > player_z) {
			zz=zz- VELOCITA*Time.deltaTime;
		}		
		transform.position = new Vector3(i,u,zz);
	}
}
