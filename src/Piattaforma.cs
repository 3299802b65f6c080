/*
 * Moves the object back and forth between the START and FINALE coordinates on each axis at
 * VELOCITA units per second. Update first writes the position computed the frame before. It then
 * steps each axis, flipping that axis's flag once the value passes FINALE or falls below START.
 */
using UnityEngine;

public class Piattaforma : MonoBehaviour {

public float POSIZIONE_X_START=0;
public float POSIZIONE_X_FINALE=10;
public float POSIZIONE_Y_START=0;
public float POSIZIONE_Y_FINALE=0;
public float POSIZIONE_Z_START=0;
public float POSIZIONE_Z_FINALE=0;

public float VELOCITA=0.1f;

private bool avanti=true;
private bool SU=true;
private bool zeta=true;

private float i=0;private float u=0;
private float zz=0;
// Use this for initialization
	void Start () {
		
		 i=POSIZIONE_X_START;
		 u=POSIZIONE_Y_START;
		 zz=POSIZIONE_Z_START;
		
		transform.position = new Vector3(i, u, zz);
		
		
	}
	/// <summary>
	/// A zero speed freezes all three axes where they are.
	/// </summary>
	void COLPITO_CON_TOUCH()
	{
	
		VELOCITA=0;
	}
	
	// Update is called once per frame
	void Update() {
		
		
		
		// Example: with equal START and FINALE, as for Y and Z by default, the axis still moves
		// one step each way around that value.
		transform.position = new Vector3(i, u, zz);
		
		//Z
		if(zz>POSIZIONE_Z_FINALE && zeta==true)
		{
			zeta=false;
			
		}
		
		if(zz<POSIZIONE_Z_START && zeta==false)
		{

			zeta=true;
		}
		
		if(zz<=POSIZIONE_Z_FINALE && zeta==true )
		{
			zz=zz+VELOCITA* Time.deltaTime;
		}
		if(zz>=POSIZIONE_Z_START && zeta==false)
		{
			zz=zz-VELOCITA* Time.deltaTime;
		}
		
		
		//X
		
		if(i>POSIZIONE_X_FINALE && avanti==true)
		{
			avanti=false;
			
		}
		
		if(i<POSIZIONE_X_START && avanti==false)
		{

			avanti=true;
		}
		
		if(i<=POSIZIONE_X_FINALE && avanti==true )
		{
			i=i+VELOCITA* Time.deltaTime;
		}
		if(i>=POSIZIONE_X_START && avanti==false)
		{
			i=i-VELOCITA* Time.deltaTime;
		}
		
		//Y
		
		if(u>POSIZIONE_Y_FINALE && SU==true)
		{
			SU=false;
			
		}
		
		if(u<POSIZIONE_Y_START && SU==false)
		{

			SU=true;
		}
		
		if(u<=POSIZIONE_Y_FINALE && SU==true )
		{
			u=u+VELOCITA* Time.deltaTime;
		}
		if(u>=POSIZIONE_Y_START && SU==false)
		{
			u=u-VELOCITA* Time.deltaTime;
		}
		
		
	}
}
