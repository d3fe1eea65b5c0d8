/*
 * Blinks the laser: each scheduled call starts a coroutine that waits, then turns the laser on
 * after 3 s or off after 4 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class obstaclesmanger : MonoBehaviour
{
    public GameObject laser;
    public Animator anim;

    void Start()
    {
       startlaser();
        offlaser();
        // Together with the direct calls above, this gives on at 3 s, off at 4 s, on again at 6 s.
        InvokeRepeating("startlaser",0.0f,3.0f);
        InvokeRepeating("offlaser",0.0f,6.0f);
    }
    void startlaser()
    {
      StartCoroutine(laserlight());
    }
    void offlaser()
    {
      StartCoroutine(turnofflaser());
    }
IEnumerator laserlight()
{
    yield return new WaitForSeconds(3);
    laser.SetActive(true);
}
    IEnumerator turnofflaser()
{
    yield return new WaitForSeconds(4);
    laser.SetActive(false);
}
}
