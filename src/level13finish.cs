/*
 * Closes level 13 on contact with the player: it stores level 14 as reached, stops the music,
 * plays the completion sound, creates the finish effect and shows the win panel. Star icons and
 * the saved level13star count follow from the three collector flags, and a coroutine pauses the
 * game two seconds afterwards.
 */
using UnityEngine;
using System.Collections;

public class level13finish : MonoBehaviour {
	public Transform finisheffect;
	private Transform effect;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	private int levelreached;
	public AudioSource LoopSound;
	public GameObject winpanel;
	private AudioSource levelcompletesound;
	private int star;
	// Use this for initialization
	void Start () {
		// Read at start only, and the unlock condition relies on this snapshot.
		levelreached = PlayerPrefs.GetInt ("levelreached");
		levelcompletesound = GetComponent<AudioSource>();
	}
	
	 void OnTriggerEnter (Collider col) {
		if (col.tag == "Player") {
			// Writes 14 only if it is higher, so saved progress is never reduced.
			if (14> levelreached){
				PlayerPrefs.SetInt("levelreached",14);}

			LoopSound.Stop();
			levelcompletesound.Play();
			effect = Instantiate(finisheffect,transform.position,transform.rotation);
			winpanel.SetActive(true);
			StartCoroutine(finishit());
			// Stars are recognised in order, setting star to 1, 2 or 3. With no stars collected,
			// star is still 0 when saved.
			if(starcollector.instance.collectedfirststar == true && secondstar.instance.collectedsecondstar == false && thirdstar.instance.collectedthirdstar == false){
				star1.SetActive(true);
				star2.SetActive(false);
				star3.SetActive(false);
				star = 1;
			}
			if(starcollector.instance.collectedfirststar == true && secondstar.instance.collectedsecondstar == true && thirdstar.instance.collectedthirdstar == false){
				star1.SetActive(true);
				star2.SetActive(true);
				star3.SetActive(false);
				star = 2;
			}
			if(starcollector.instance.collectedfirststar == true && secondstar.instance.collectedsecondstar == true && thirdstar.instance.collectedthirdstar == true){
				star1.SetActive(true);
				star2.SetActive(true);
				star3.SetActive(true);
				star = 3;
			}
			if(starcollector.instance.collectedfirststar == false && secondstar.instance.collectedsecondstar == false && thirdstar.instance.collectedthirdstar == false){
				star1.SetActive(false);
				star2.SetActive(false);
				star3.SetActive(false);
				
			}
			PlayerPrefs.SetInt("level13star",star);
		}
	}
	/// <summary>
	/// Pausing after the two-second wait gives the finish effect time to play.
	/// </summary>
	IEnumerator finishit(){

		yield return new WaitForSeconds (2f);

		Time.timeScale = 0f;

	}
}
