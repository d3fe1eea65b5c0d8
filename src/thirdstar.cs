/*
 * Third of three star pickups, holding the third-slot flag that starcollector and secondstar also
 * set. A Player trigger plays the star clip at this spot, then the first unset flag among first,
 * second and third is set and its star object shown. After a fill, a copy of coineffect appears
 * here and is destroyed after 3 s while this pickup deactivates.
 */
using UnityEngine;
public class thirdstar : MonoBehaviour
{
    public static thirdstar instance;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    AudioSource starsounds;
    public bool collectedthirdstar;
    public Transform coineffect;
    Transform effect;
    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
        // Start clears the flag, so it stays false until some pickup fills the third slot.
        collectedthirdstar = false;
        starsounds = GetComponent<AudioSource>();
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            AudioSource.PlayClipAtPoint(starsounds.clip, transform.position);

            // The order of checks decides the slot: with first set and second unset, this pickup
            // sets the second flag and shows star2.
            if (!starcollector.instance.collectedfirststar)
            {
                starcollector.instance.collectedfirststar = true;
                star1.SetActive(true);
                effect = Instantiate(coineffect, transform.position, transform.rotation);
                this.gameObject.SetActive(false);
                Destroy(effect.gameObject, 3.0f);
            }
            else if (starcollector.instance.collectedfirststar && !secondstar.instance.collectedsecondstar)
            {
                secondstar.instance.collectedsecondstar = true;
                star2.SetActive(true);
                effect = Instantiate(coineffect, transform.position, transform.rotation);
                this.gameObject.SetActive(false);
                Destroy(effect.gameObject, 3.0f);
            }
            else if (starcollector.instance.collectedfirststar && secondstar.instance.collectedsecondstar && !collectedthirdstar)
            {
                collectedthirdstar = true;
                star3.SetActive(true);
                effect = Instantiate(coineffect, transform.position, transform.rotation);
                this.gameObject.SetActive(false);
                Destroy(effect.gameObject, 3.0f);
            }
        }
    }
}
