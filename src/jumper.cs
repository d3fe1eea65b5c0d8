/*
 * Gives the assigned Rigidbody an upward impulse of jumphigh when the Player enters this trigger.
 */
using UnityEngine;

public class jumper : MonoBehaviour {
	public Transform player;
	public float jumphigh=10f;
	public Rigidbody Body;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter (Collider Col) {
		if (Col.tag == "Player") {
			Body.AddForce (0.0f, jumphigh, 0.0f, ForceMode.Impulse);
	
			
	
		}
	}
}
