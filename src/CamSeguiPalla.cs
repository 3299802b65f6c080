/*
 * Keeps the camera at the target's position plus cameraOffset. When zoom is enabled and
 * CamReference is 1, one finger lowers the offset's height, and two or more fingers restore it;
 * whenever zoom does not apply, the height is reset.
 */
using UnityEngine;

public class CamSeguiPalla : MonoBehaviour {
	public bool AbilitaZoom=false;
	public int MaxZoom=5;
	public int MinZoom=43;

	public Vector3 cameraOffset;
	public Transform targetTransform;
	
	private Transform thisTransform;
	private Camera MyCamera;
	private float CAMOFFSETY=33;

	void Start () {
		MyCamera = camera;
		thisTransform = transform;
		CAMOFFSETY = cameraOffset.y;
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.position = targetTransform.position + cameraOffset;

		if (AbilitaZoom && ALIS_PublicGeneral.CamReference==1)
		{
			if (Input.touchCount == 1 )
			{ if(cameraOffset.y >MaxZoom)
					cameraOffset.y = cameraOffset.y-1.0f; //Zoom in
			}
			if (Input.touchCount > 1 )
			{
				cameraOffset.y = CAMOFFSETY; //Zoom out
			}
		}
		else{
			cameraOffset.y = CAMOFFSETY; //Reset zoom
		}
	}
}
