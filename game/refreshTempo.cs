/*
 * Adds race time when the player enters this trigger, and blinks a checkpoint object to confirm
 * it. The trigger plays a sound, then starts the blink coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class refreshTempo : MonoBehaviour
{
    public virtual IEnumerator piscarCheck()
    {
        int i = 0;
        while (i < 10)
        {
            // Ten 0.15-second steps alternate on and off, about 1.5 seconds in all, and the object
            // ends hidden after i=9.
            if (i % 2 == 0)
            {
                checkpoint.gameObject.SetActive(true);
            }
            else
            {
                checkpoint.gameObject.SetActive(false);
            }
            yield return new WaitForSeconds(0.15f);
            ++i;
        }
    }

    public AudioClip colect;

    public GameObject checkpoint;

    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "jogador")
        {
            other.animation.Play("empinar");
            // A missing key reads as 0, so the first pass through the trigger stores 70.
            PlayerPrefs.SetInt("tempo_corrida", PlayerPrefs.GetInt("tempo_corrida") + 70);
            audio.PlayOneShot(colect);
            StartCoroutine(piscarCheck());
        }
    }
}
