/*
 * Moves the object along one horizontal axis and picks a new heading toward SFERA_PLAYER when a
 * frame finds it where it stood before the previous move. The pre-move position is stored each
 * frame, so a move blocked by physics counts as standing still. The first frame after Start counts
 * the same way, because Start stores the current position. Touch handling matches PACZ, and the
 * name of each object hit when a touch begins is printed.
 */
using UnityEngine;
public class PACZ2 : MonoBehaviour {
public GameObject SFERA_PLAYER;	
public static int currTouch = 0;
Ray ray;
public float VELOCITA=0.5f;
private bool avanti=true;
private bool SU=true;
private bool zeta=true;
public bool Abilita_TOUCHME=false;
private float i=0;private float u=0;
private float zz=0;
private RaycastHit rayHitInfo = new RaycastHit();
int touch2Watch = 64;
private  string direzione="-z";
private float EX_posX;
private float EX_posZ;
/// <summary>
/// Heading before the last re-choice; the next choice never picks it again straight away.
/// </summary>
string Last_direzione="-z";
/// <summary>
/// Fallback heading, set to the axis perpendicular to each choice made; used when no heading toward
/// the player qualifies.
/// </summary>
string eventuale="+x";
	// Use this for initialization
	
	void Start () {
		
		eventuale="+x";
		
		
		EX_posX=transform.position.x;
		EX_posZ=transform.position.z;
	}
	
	void TOUCHME(){
		
		if (Input.touches.Length <= 0) {	
		} else { 
			
		for (var i = 0 ; i < Input.touchCount ; ++i) {
				currTouch = i;
				
				ray = Camera.mainCamera.ScreenPointToRay( Input.GetTouch(i).position);
				
				switch( Input.GetTouch( i ).phase ) {
				case TouchPhase.Began :
					SendMessage("OnTouchBeganAnyWhere");
					
					
					if (Physics.Raycast(ray, out rayHitInfo))
						{
							
							print("HIT:"+rayHitInfo.transform.gameObject.name.ToString());
						if(rayHitInfo.transform.gameObject==this.gameObject)
						{
							

							Detonator det=GetComponent<Detonator>();
							det.duration=5.0f;
							
							det.Explode();
							
							
							Vector3 wanted=transform.localScale;
							wanted.x=0;
							wanted.z=0;
							wanted.y=0;
							transform.localScale=wanted;
							
							Destroy(this.gameObject,4);
							
						
						}
						
					}
					
					
					break;
				case TouchPhase.Ended :
					SendMessage("OnTouchEndedAnywhere");
					
					if (Physics.Raycast(ray, out rayHitInfo)){
					 
							rayHitInfo.transform.gameObject.SendMessage("OnTouchEnded3D");
							
					}
					
					break;
				case TouchPhase.Moved :
					SendMessage("OnTouchMovedAnywhere");
					
					if (Physics.Raycast(ray, out rayHitInfo))
						
					{
						
						rayHitInfo.transform.gameObject.SendMessage("OnTouchMoved3D");
						
					}	
					
					break;
				case TouchPhase.Stationary :
					SendMessage("OnTouchStayedAnywhere");
					
					if (Physics.Raycast(ray, out rayHitInfo)){
						
						rayHitInfo.transform.gameObject.SendMessage("OnTouchStayed3D");
						
					}					
					
					break;
				}
			}
		}
	}		
		
// Update is called once per frame
	void Update() {
		    
		  
		
		if(Abilita_TOUCHME==true){
			TOUCHME();
		}
		
		
		
		
		float Xt=transform.position.x;
		float Yt=transform.position.y;
		float Zt=transform.position.z;
		
		
		
		float Sx=SFERA_PLAYER.transform.position.x;
		float Sy=SFERA_PLAYER.transform.position.y;
		float Sz=SFERA_PLAYER.transform.position.z;
		
		
		
		
		
		
		
		// Exact float equality: true only when nothing moved the object since the stored position.
		if(Xt==EX_posX && Zt==EX_posZ)
		{
			Last_direzione=direzione;
		direzione=string.Empty;
		// Checks run in order and later ones overwrite earlier ones, so a z heading wins over an x
		// heading. Example: at (0,0,0) with the player at (3,0,-2) and last heading "-z", only the
		// +x test passes, giving "+x" with fallback "-z".
		if(Xt<Sx && Last_direzione!="+x")
		{
			direzione="+x";
			eventuale="-z";
		}
		if(Xt>Sx && Last_direzione!="-x")
		{
			direzione="-x";
			eventuale="+z";
		}
		if(Zt<Sz && Last_direzione!="+z")
		{
			direzione="+z";
			eventuale="-x";
		}
		if(Zt>Sz && Last_direzione!="-z")
		{
			direzione="-z";
			eventuale="+x";
		}
		
		}
		
		// Stored before the move; if physics blocks the object, the next frame finds the same
		// position and picks a new direction.
		EX_posX=transform.position.x;
		EX_posZ=transform.position.z;
		
		switch (direzione) 
		{
		// No heading qualified: take the fallback and skip moving for this frame.
		case "":
			direzione=eventuale;
			break;
		case "+x":
			Xt+= VELOCITA * Time.deltaTime;
			break;
		case "-x":
			Xt-= VELOCITA * Time.deltaTime;
			break;
		case "+z":
			Zt+= VELOCITA * Time.deltaTime;
			break;
		case "-z":
			Zt-= VELOCITA * Time.deltaTime;
			break;
		default:
			// Any other value, including a fallback not yet applied, moves along -z.
			Zt-= VELOCITA * Time.deltaTime;
			break;
		}
		
		
		
		transform.position = new Vector3(Xt, Yt, Zt);
		
	
		
		
	}
	
}
