/*
 * Completes level 2 when a Player-tagged collider enters the trigger. It stops lvl, plays this
 * object's AudioSource, raises the saved levelreached to 3, spawns finisheffect and opens
 * winpanel. It then shows star icons for the collected stars and stores their count under
 * level2stars. The finishit coroutine stops time two seconds later, and levelmanager restores
 * Time.timeScale to 1 when it loads a level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level2finish : MonoBehaviour {
	public Transform finisheffect;
	Transform effect;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	int levelreached;
	AudioSource aud;
	public AudioSource lvl;
	int stars;
	public GameObject winpanel;
	// Use this for initialization
	void Start () {
		aud = GetComponent<AudioSource> ();
		// levelreached is read once here, so the comparison in OnTriggerEnter uses the value from
		// scene start.
		levelreached = PlayerPrefs.GetInt ("levelreached");
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") 
		{
			lvl.Stop ();
			aud.Play ();
			// The saved unlock only ever rises. A stored 2 becomes 3, which lets levelmanager
			// enable the third button, while a stored 5 is left unchanged.
			if (3 > levelreached)
				PlayerPrefs.SetInt ("levelreached", 3);
			effect = Instantiate (finisheffect, transform.position, transform.rotation)as Transform;
			winpanel.SetActive (true);
			StartCoroutine (finishit ());
			// The stars variable is set only by the three branches that assign it. When no star is
			// collected it stays 0, and 0 is written to level2stars.
			if(starcollector.instance.collectedfirststar && !secondstar.instance.collectedsecondstar && !thirdstar.instance.collectedthirdstar)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				stars = 1;
			}
			if(starcollector.instance.collectedfirststar && secondstar.instance.collectedsecondstar && !thirdstar.instance.collectedthirdstar)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				stars = 2;
			}
			if(starcollector.instance.collectedfirststar && secondstar.instance.collectedsecondstar && thirdstar.instance.collectedthirdstar)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				stars = 3;
			}
			if(!starcollector.instance.collectedfirststar && !secondstar.instance.collectedsecondstar && !thirdstar.instance.collectedthirdstar)
			{
				star1.SetActive (false);
				star2.SetActive (false);
				star3.SetActive (false);
			}
			PlayerPrefs.SetInt ("level2stars", stars);
		}
	}
	IEnumerator finishit()
	{
		yield return new WaitForSeconds (2);
		// WaitForSeconds runs on scaled time, so the two-second delay completes before timeScale
		// drops to 0. After that, physics and scaled coroutines halt.
		Time.timeScale = 0;

	}
}
