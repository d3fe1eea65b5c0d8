/*
 * Takes one health from the player on touch, then returns the ball to the last checkpoint.
 */
using UnityEngine;

public class cutter : MonoBehaviour {
	public AudioSource loopsound;
	public AudioSource gameoversound;
	public GameObject gameover;
	public Transform ball;
	 void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			player.instance.isrestarting = true;
			player.instance.currenthealth--;
			// Below zero, health is clamped, the game-over panel shows, time freezes and the
			// checkpoint resets to the start.
			if (player.instance.currenthealth < 0) {
				player.instance.currenthealth=0;
				loopsound.Stop ();
				gameoversound.Play ();
				gameover.SetActive (true);
							Time.timeScale = 0;
							ball.transform.position = checkpoint.reachedcheckpoint = new Vector3(-1.78f, 1.23f, 0.0f);


			}
			ball.transform.position = checkpoint.reachedcheckpoint;
			player.instance.isrestarting = false;
		}



	}
}
