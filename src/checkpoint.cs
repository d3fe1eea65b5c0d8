/*
 * Records the furthest checkpoint the player has touched, shows a message and plays a sound.
 */
using UnityEngine;
using System.Collections;

public class checkpoint : MonoBehaviour {
	public GameObject checkpointtext;
	AudioSource checkpointreachedaudio;
	/// <summary>
	/// Static and shared by every checkpoint; cutter reads it to respawn the ball and resets it to
	/// this start position.
	/// </summary>
	public static Vector3 reachedcheckpoint = new Vector3 (-1.78f, 1.23f, 0.0f);
	// Use this for initialization
	void Start () {
		checkpointreachedaudio = GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter (Collider col) {
		if (col.tag == "Player") {
			// Only a checkpoint further along x replaces the stored one.
			if (transform.position.x > reachedcheckpoint.x){
				checkpointreachedaudio.Play();
				reachedcheckpoint = transform.position;
				checkpointtext.SetActive (true);
				StartCoroutine(checkpointtxt());
			}
		}
	}

	IEnumerator checkpointtxt(){
		yield return new WaitForSeconds (4f);
		checkpointtext.SetActive (false);
	}
}
