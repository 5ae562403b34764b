/*
 * Counts ring pickups in PlayerPrefs and hides the ring for a moment. On entering the trigger the
 * count goes up and the renderer turns off, and the coroutine plays a sound and shows the ring
 * again two seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ring : MonoBehaviour
{
    public virtual IEnumerator reaparecer()
    {
        audio.PlayOneShot(colect);
        yield return new WaitForSeconds(2);
        transform.renderer.enabled = true;
    }

    public AudioClip colect;

    public int rings;

    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "jogador")
        {
            rings = PlayerPrefs.GetInt("rings");
            ++rings;
            PlayerPrefs.SetInt("rings", rings);
            // Only the renderer is turned off while the collider stays on, so entering again while
            // hidden still counts.
            transform.renderer.enabled = false;
            StartCoroutine(reaparecer());
        }
    }
}
