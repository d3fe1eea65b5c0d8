/*
 * Star pickup that owns the first-slot flag and, on a Player trigger, fills the first unset slot
 * of three, using secondstar.instance and thirdstar.instance for the other two flags; each fill
 * shows a star object, spawns a coin effect that lasts 3 s and hides this pickup.
 */
using UnityEngine;
public class starcollector : MonoBehaviour
{
public static starcollector instance;
public GameObject star1;
  public GameObject star2;
  public GameObject star3;
  AudioSource starsounds;
 public bool collectedfirststar;
     public Transform coineffect;
    Transform effect;
    
  void Start()
  {
    // Only the first starcollector to start becomes the shared instance the other pickups read.
    if(instance==null)
    {
instance=this;
    }
      starsounds = GetComponent<AudioSource>();
    collectedfirststar=false;
  }
  void OnTriggerEnter(Collider other)
  {
    if(other.tag=="Player")
    {
      AudioSource.PlayClipAtPoint(starsounds.clip, transform.position);

      if(!collectedfirststar)
      {
         collectedfirststar=true;
       star1.SetActive(true);
      effect = Instantiate(coineffect, transform.position, transform.rotation);
          this.gameObject.SetActive(false);
         Destroy(effect.gameObject, 3.0f);
      }
      else if(collectedfirststar&&!secondstar.instance.collectedsecondstar)
      {
        secondstar.instance.collectedsecondstar=true;
      star2.SetActive(true);
        effect = Instantiate(coineffect, transform.position, transform.rotation);
          this.gameObject.SetActive(false);
         Destroy(effect.gameObject, 3.0f);
      }
      else if(collectedfirststar&&secondstar.instance.collectedsecondstar&&!thirdstar.instance.collectedthirdstar)
      {
        thirdstar.instance.collectedthirdstar=true;
        star3.SetActive(true);
        effect = Instantiate(coineffect, transform.position, transform.rotation);
          this.gameObject.SetActive(false);
         Destroy(effect.gameObject, 3.0f);
      }
     
 
    }
  }
}
