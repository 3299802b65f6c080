/*
 * Moves the object along one horizontal axis every frame and turns it a quarter turn through
 * CambiaDir after more than a second of accumulated movement. Each frame it sums the absolute x
 * and z change since the stored position and counts time only while that sum beats a speed
 * threshold. When Abilita_TOUCHME is set, touches are ray-cast from the main camera. Touching this
 * object explodes it and destroys it, and other touch phases are forwarded by SendMessage.
 */
using UnityEngine;
public class PACZ : MonoBehaviour {
public GameObject SFERA_PLAYER;	
/// <summary>
/// Static, so shared by every PACZ instance; holds the index of the last touch processed.
/// </summary>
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
/// <summary>
/// Current heading, one of "+x", "-x", "+z" or "-z"; Update moves along -z for any other value.
/// </summary>
private  string direzione="-z";
/// <summary>
/// Seeded in Start, so the first frame measures only its own step.
/// </summary>
private float EX_posX;
private float EX_posZ;
private float cont;
	// Use this for initialization
	
	void Start () {
		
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
					// Sent to this object itself; with the default options Unity logs an error if
					// no component here has a method of that name.
					SendMessage("OnTouchBeganAnyWhere");
					
					
					// Reacts only when the ray's first hit is this object.
					if (Physics.Raycast(ray, out rayHitInfo))
						if(rayHitInfo.transform.gameObject==this.gameObject)
					{
							

							// A Detonator component must be on this object, or det is null here.
							Detonator det=GetComponent<Detonator>();
							det.duration=5.0f;
							
							det.Explode();
							
							
							// Scaling to zero hides the object at once while the explosion plays;
							// it is removed 4 seconds later.
							Vector3 wanted=transform.localScale;
							wanted.x=0;
							wanted.z=0;
							wanted.y=0;
							transform.localScale=wanted;
							
							Destroy(this.gameObject,4);
							
					}
					
					
					break;
				case TouchPhase.Ended :
					SendMessage("OnTouchEndedAnywhere");
					
					if (Physics.Raycast(ray, out rayHitInfo)){
					 
							// Forwarded to whatever object the ray hit, which need not be this
							// one.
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
		
		
		
		// SFERA_PLAYER must be assigned, since its position is read every frame.
		float Sx=SFERA_PLAYER.transform.position.x;
		float Sy=SFERA_PLAYER.transform.position.y;
		float Sz=SFERA_PLAYER.transform.position.z;
		
		
	

		
		
		
		
		
		
		switch (direzione) 
		{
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
			Zt-= VELOCITA * Time.deltaTime;
			break;
		}
		
		transform.position = new Vector3(Xt, Yt, Zt);
		
		// ris1 and ris2 hold the distance from the position set in the previous frame, so a move
		// that physics blocked in between counts as none.
		float ris1=transform.position.x-EX_posX;
		float ris2=transform.position.z-EX_posZ;
		EX_posX=transform.position.x;
		EX_posZ=transform.position.z;
		
		
		
		if(ris1<0)
		{
			
				ris1=ris1*(-1);
		}
		
		
		if(ris2<0)
		{
			
				ris2=ris2*(-1);
		}
		
		
		
		
		// Example: at VELOCITA 0.5 and a 0.02 s frame, the step is 0.01, well above the threshold
		// 0.02*0.02 = 0.0004, so that frame adds 0.02 to cont.
		float ris1_1=ris1+ris2;
		
		print("RIS: "+ris1_1);
		
		// Moving faster than 0.02 per second counts as moving freely; after a total of more than
		// one second of such frames the direction turns.
		if(ris1_1>0.02*Time.deltaTime)
		{
			cont=cont+Time.deltaTime;
			if(cont>1)
			{
				cont=0;
				CambiaDir();
			}
		}
		
	}
	
	
	
	
	
	
    void OnCollisionEnter(Collision theCollision)
    {
	}	
	
	
	
	
	
	
    void OnCollisionExit()
    {
	}
	
	
	
	
	
	/// <summary>
	/// Rotates the heading in a fixed cycle: +z to +x to -z to -x and back to +z; an unknown
	/// heading is left unchanged.
	/// </summary>
	public void CambiaDir()
    {
		
		  switch(direzione)
		{
		case "+z":
			direzione="+x";
			break;
		case "-z":
			direzione="-x";
			break;
		case "+x":
			direzione="-z";
			break;
		case "-x":
			direzione="+z";
			break;
		default:
			break;
		}
		
	}
	
	
	
	
	
	
}
