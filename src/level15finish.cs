/*
 * Ends the level when an object tagged Player enters this trigger. It stops the music source gs,
 * plays the AudioSource on this object, spawns finisheffect, shows winpanel, lights one star icon
 * per collected star and saves that count under level15star. Unlike the other finish scripts it
 * never touches levelreached. Two seconds later finishit freezes the game with Time.timeScale 0,
 * and the levelmanager load methods set it back to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level15finish : MonoBehaviour {
	public Transform finisheffect;
	Transform effect;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public AudioSource gs;
	public GameObject winpanel;
	AudioSource levelcompletesound;
	int star;
	// Use this for initialization
	void Start () {
		// This GameObject must carry its own AudioSource, because OnTriggerEnter plays it. Start
		// has to run before any trigger entry.
		levelcompletesound = GetComponent<AudioSource> ();
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") 
		{
			gs.Stop ();
			levelcompletesound.Play ();
			// Every Player entry repeats this whole block, so a second entry spawns another effect
			// and starts another freeze coroutine.
			effect = Instantiate (finisheffect, transform.position, transform.rotation)as Transform;
			winpanel.SetActive (true);
			StartCoroutine (finishit ());
			// Only four flag combinations are matched. If none of them match, the star icons keep
			// their previous state and star keeps its last value.
			if(starcollector.instance.collectedfirststar && !secondstar.instance.collectedsecondstar && !thirdstar.instance.collectedthirdstar)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				star = 1;
			}
			if(starcollector.instance.collectedfirststar && secondstar.instance.collectedsecondstar && !thirdstar.instance.collectedthirdstar)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				star = 2;
			}
			if(starcollector.instance.collectedfirststar && secondstar.instance.collectedsecondstar && thirdstar.instance.collectedthirdstar)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				star = 3;
			}
			// In the none-collected case star is never assigned, so on a first entry the default 0
			// is what gets saved below.
			if(!starcollector.instance.collectedfirststar && !secondstar.instance.collectedsecondstar && !thirdstar.instance.collectedthirdstar)
			{
				star1.SetActive (false);
				star2.SetActive (false);
				star3.SetActive (false);
			}
			PlayerPrefs.SetInt ("level15star", star);
		}
	}
	IEnumerator finishit()
	{
		yield return new WaitForSeconds (2);
		Time.timeScale = 0;

	}
}
