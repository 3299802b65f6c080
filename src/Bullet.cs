using UnityEngine;

public class Bullet : MonoBehaviour {

	public Transform destination;
	public float speed = 120.0f;
	private float timers = -0.5f;

	void Update () {
		// Needs objects named NECK and Sphere in the scene. Without Sphere the bullet removes
		// itself.
		Transform Shooter = GameObject.Find("NECK").transform;
		GameObject target = GameObject.Find ("Sphere");
		destination = target != null ? target.transform : null;
		if(destination == null){
			print ("Outer..");
			Destroy(gameObject);
			return;
		}
		
		float step = Time.deltaTime * speed;
		

		Vector3 h1 = transform.position;
		h1.y = 10;
		h1.z = 91;
		// Y and Z are forced to 10 and 91 first, then the bullet moves one step toward the target.
		transform.position = Vector3.MoveTowards(h1, destination.position, step);
		//Ignore Collisions with Shooter
		Physics.IgnoreCollision(Shooter.collider, collider);
		timers = timers + 1 * Time.deltaTime;
		// The timer starts at -0.5, so a clone lives about half a second. An instance without
		// "CLONE" in its name is never removed here.
		if (timers > 0
		&& gameObject.name.ToUpper ().Contains("CLONE")){
			timers = -1;
			Destroy(gameObject);
		}
	}

	public void setDestination (Transform v){
		destination = v;
	}
}
