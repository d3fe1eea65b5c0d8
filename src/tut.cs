/*
 * Tutorialpanel sets anim's tut flag and hides names at once; two seconds later a coroutine shows
 * rtg and sets anim1's ready flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tut : MonoBehaviour
{
    public GameObject Tutpanel;
    public GameObject names;
    public Animator anim;
    public Animator anim1;
    public GameObject rtg;
    public void Tutorialpanel()
    {
        anim.SetBool("tut", true);
        names.SetActive(false);
        StartCoroutine(time());
    }
    IEnumerator time()
    {
        yield return new WaitForSeconds(2);
rtg.SetActive(true);
        anim1.SetBool("ready", true);
    }
}
