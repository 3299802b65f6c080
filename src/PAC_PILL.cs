using UnityEngine;

/// <summary>
/// Collectible pill; touching the player sphere increments the level count and removes the pill.
/// </summary>
public class PAC_PILL : MonoBehaviour {
	//PALLINA DA RACCOGLERE
private float i=0;

// Use this for initialization
	void Start () {
		
		//SE QUESTA PALLINA VIENE ATTIVATA VUOL DIRE CHE DEVONO ESSERCI PALLINE DA RACCOGLIERE QUINDI AZZERO LE PILLOLE RACCOLTE IN QUESTO LIVELLO
		ALIS_PublicGeneral.PILL=0;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
	void OnCollisionEnter(Collision theCollision)
    {
		
		// Only an object named exactly "Sphere" collects the pill.
		if(theCollision.gameObject.name=="Sphere")
		{
			ALIS_PublicGeneral.PILL++;
			
			
			Destroy(this.gameObject);
			
			
		}
		
		
		
	}
}
