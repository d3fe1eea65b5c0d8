/*
 * Star pickup whose flag marks the second slot. On a Player trigger it plays its clip and fills
 * the lowest empty slot, reading and setting flags on starcollector.instance and
 * thirdstar.instance, so slots fill first, second, third whichever pickup is touched. The filled
 * slot's star object turns on, a coin effect spawns and is destroyed 3 s later, and the pickup
 * hides.
 */
using UnityEngine;
public class secondstar : MonoBehaviour
{
    public static secondstar instance;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    AudioSource starsounds;
    public bool collectedsecondstar;
    public Transform coineffect;
    Transform effect;
    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
        collectedsecondstar = false;
        starsounds = GetComponent<AudioSource>();
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            AudioSource.PlayClipAtPoint(starsounds.clip, transform.position);

            // For example, touching this pickup before any other sets the first-star flag and
            // shows star1.
            if (!starcollector.instance.collectedfirststar)
            {
                starcollector.instance.collectedfirststar = true;
                star1.SetActive(true);
                effect = Instantiate(coineffect, transform.position, transform.rotation);
                this.gameObject.SetActive(false);
                Destroy(effect.gameObject, 3.0f);
            }
            else if (starcollector.instance.collectedfirststar && !collectedsecondstar)
            {
                collectedsecondstar = true;
                star2.SetActive(true);
                effect = Instantiate(coineffect, transform.position, transform.rotation);
                this.gameObject.SetActive(false);
                Destroy(effect.gameObject, 3.0f);
            }
            else if (starcollector.instance.collectedfirststar && collectedsecondstar && !thirdstar.instance.collectedthirdstar)
            {
                thirdstar.instance.collectedthirdstar = true;
                star3.SetActive(true);
                effect = Instantiate(coineffect, transform.position, transform.rotation);
                this.gameObject.SetActive(false);
                Destroy(effect.gameObject, 3.0f);
            }
        }
    }
}
