/*
 * Completes the first level when a Player-tagged collider enters. It stops gs, plays this object's
 * AudioSource, unlocks level 2 if needed, spawns finisheffect, shows winpanel and sets three star
 * icons from the collected flags. The count is saved under the key star, unlike the level-numbered
 * keys used by the other finish scripts. After two seconds finishit sets Time.timeScale to 0, and
 * levelmanager restores 1 on level load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class levelfinish : MonoBehaviour {
	public Transform finisheffect;
	Transform effect;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	int levelreached;
	public AudioSource gs;
	AudioSource audsource;
	int star;
	public GameObject winpanel;
	// Use this for initialization
	void Start () {
		audsource = GetComponent<AudioSource> ();
		// One is added to the stored value here. With no key, GetInt gives 0 and levelreached
		// becomes 1.
		levelreached = PlayerPrefs.GetInt ("levelreached") + 1;
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") 
		{
			gs.Stop ();
			audsource.Play ();
			// Trace: in that no-key case, 2 > 1, so 2 is saved. A stored 1 gives levelreached 2,
			// and then nothing is written.
			if (2 > levelreached)
				PlayerPrefs.SetInt ("levelreached", 2);
			effect = Instantiate (finisheffect, transform.position, transform.rotation)as Transform;
			winpanel.SetActive (true);
			StartCoroutine (finishit ());
			// Star icons are set only by the branch whose full flag pattern matches, and star is
			// assigned in three of the four branches.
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
			// The key star is not numbered, so it is separate from keys such as level2stars.
			PlayerPrefs.SetInt ("star", star);		}
	}
	IEnumerator finishit()
	{
		yield return new WaitForSeconds (2);
		// Time.timeScale stays 0 until something sets it back, which the levelmanager level
		// methods do.
		Time.timeScale = 0;
		
	}
}
