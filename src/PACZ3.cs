/*
 * Moves the object along one horizontal axis and, about every two seconds, turns it onto the other
 * axis. Each frame a random roll and the player's position give a sign per axis, and a turn uses
 * the sign of the axis it switches to. Touch handling matches PACZ2.
 */
using UnityEngine;
public class PACZ3 : MonoBehaviour {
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
/// <summary>
/// Only the four headings move the object, and the turn checks match only these, so any other value
/// leaves it still for good.
/// </summary>
private  string direzione="-z";
private float EX_posX;
private float EX_posZ;
string Last_direzione="-z";
string eventuale="+x";
/// <summary>
/// Seconds accumulated toward the next turn check; reset to 0 when it reaches 2.
/// </summary>
private float verifica;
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
		
		
string SegnoX=string.Empty;
string SegnoZ=string.Empty;

// The int overload of Random.Range excludes the upper bound, so Rnd is 0 to 4 and Rnd>2 holds for
// 3 or 4, two chances in five.
int Rnd=Random.Range(0,5);

// The sign is "+" only when the object is on the lower side of the player on that axis and the
// roll passes; otherwise it is "-". Example: Xt=1, Sx=4 gives "+" for Rnd 3 and "-" for Rnd 2.
if(Xt<Sx && Rnd>2)
{
SegnoX="+";
}
else
{
SegnoX="-";
}

if(Zt<Sz && Rnd>2)
{
SegnoZ="+";
}
else
{
SegnoZ="-";
}

		
		
		switch (direzione) 
		{
		
		case "-x":
			Xt-= VELOCITA * Time.deltaTime;
			break;
		case "+x":
			Xt+= VELOCITA * Time.deltaTime;
			break;
		case "-z":
			Zt-= VELOCITA * Time.deltaTime;
			break;
		case "+z":
			Zt+= VELOCITA * Time.deltaTime;
			break;
		default:
			
			break;
		}
		
		
		
		
		
		
		
		
		transform.position = new Vector3(Xt, Yt, Zt);
		
		
		// The frame that resets verifica adds no time, so checks come just over two seconds apart.
		if(verifica<2)
		{
				verifica+=1.0f*Time.deltaTime;
			print(verifica);
		}
		else
		{
		verifica=0;
		// A z heading becomes -x or +x from SegnoX; the x branches below use SegnoZ the same way.
		// Both truncated values compared here are taken after this frame's move.
		if(direzione=="+z"&&(int)transform.position.z==(int)Zt)
		{
			
			if(SegnoX=="-")
			{
			direzione="-x";
			}
			else
			{
			direzione="+x";
			}
		}
		else if(direzione=="-z"&&(int)transform.position.z==(int)Zt)
		{
			
			if(SegnoX=="-")
			{
			direzione="-x";
			}
			else
			{
			direzione="+x";
			}
		}
		
		else if(direzione=="+x"&&(int)transform.position.x==(int)Xt)
		{
			
			if(SegnoZ=="-")
			{
			direzione="-z";
			}
			else
			{
			direzione="+z";
			}
		}
		else if(direzione=="-x"&&(int) transform.position.x==(int)Xt)
		{
			
			if(SegnoZ=="-")
			{
			direzione="-z";
			}
			else
			{
			direzione="+z";
			}
		}
		}
		
		EX_posX=transform.position.x;
		EX_posZ=transform.position.z;
	
		
		
	}
	
}
