// Stand-in for the third-party Detonator explosion effect (not its code): no effect is drawn; it
// logs and counts each explosion so that a host can see it went off.
using UnityEngine;

public class Detonator : MonoBehaviour {
	public float duration;
	public int explosions;

	public void Explode() {
		explosions++;
		Debug.Log("Detonator " + gameObject.name + " explodes");
	}
}
