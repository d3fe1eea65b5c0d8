/*
 * Finishes level 9 when an object tagged Player enters the trigger. It raises stored progress to
 * 10 if lower, swaps gs for this object's completion sound, spawns finisheffect and shows
 * winpanel. It then sets the star icons from the collected flags and saves the count under
 * level9star. After two seconds finishit freezes the game with Time.timeScale 0, which the
 * levelmanager load methods reset to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level9finish : MonoBehaviour {
	public Transform finisheffect;
	Transform effect;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	int levelreached;
	public AudioSource gs;
	public GameObject winpanel;
	AudioSource levelcompletesound;
	int star;
	// Use this for initialization
	void Start () {
		// This cached progress drives the comparison in OnTriggerEnter.
		levelreached = PlayerPrefs.GetInt ("levelreached");
		levelcompletesound = GetComponent<AudioSource> ();
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") 
		{
			// For a stored 9, 10 > 9 and 10 is written. For 10 or more, the stored value stands.
			if (10 > levelreached)
				PlayerPrefs.SetInt ("levelreached", 10);
			// Stopping gs before playing the completion sound keeps the two from overlapping.
			gs.Stop ();
			levelcompletesound.Play ();
			effect = Instantiate (finisheffect, transform.position, transform.rotation)as Transform;
			winpanel.SetActive (true);
			StartCoroutine (finishit ());
			// Only the first, first-and-second, all-three and none combinations are handled. Other
			// mixes change no icon and leave star untouched.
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
			if(!starcollector.instance.collectedfirststar && !secondstar.instance.collectedsecondstar && !thirdstar.instance.collectedthirdstar)
			{
				star1.SetActive (false);
				star2.SetActive (false);
				star3.SetActive (false);
			}
			// The key name embeds the level number, so each finish script writes its own slot.
			PlayerPrefs.SetInt ("level9star", star);		}
	}
	IEnumerator finishit()
	{
		yield return new WaitForSeconds (2);
		// With timeScale at 0, WaitForSeconds coroutines and physics stop advancing until a level
		// is loaded through levelmanager.
		Time.timeScale = 0;

	}
}
