/*
 * On contact with the Player, this body turns physics-driven after two seconds, then kinematic
 * again after four, holding it wherever it has moved by then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class looserigi : MonoBehaviour {
	Rigidbody rb;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody> ();
	}

	void OnCollisionEnter(Collision collision)
	{
		// Every such collision starts a fresh pair of timers.
		if (collision.gameObject.tag == "Player") 
		{
			StartCoroutine (looserb ());
			StartCoroutine (getrb ());
		}
	}
	IEnumerator looserb()
	{
		yield return new WaitForSeconds (2);
		rb.isKinematic = false;
	}
	IEnumerator getrb()
	{
		yield return new WaitForSeconds (4);
		rb.isKinematic = true;
	}
}
