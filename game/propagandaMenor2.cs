/*
 * Alternates two promo objects on a timer and opens a store page when baixarGame is called. Start
 * shows prop1 and launches the carousel coroutine, which switches which object is visible every
 * 4.2 seconds for ten steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class propagandaMenor2 : MonoBehaviour
{
    public virtual IEnumerator carrosel()
    {
        int i = 0;
        while (i < 10)
        {
            // Even steps show prop1 and odd steps show prop2, so after the last step (i=9) prop2
            // stays visible.
            if (i % 2 == 0)
            {
                prop1.gameObject.SetActive(true);
                prop2.gameObject.SetActive(false);
            }
            else
            {
                prop2.gameObject.SetActive(true);
                prop1.gameObject.SetActive(false);
            }
            yield return new WaitForSeconds(4.2f);
            ++i;
        }
    }

    public GameObject prop1;

    public GameObject prop2;

    public virtual void Start()
    {
        prop1.gameObject.SetActive(true);
        StartCoroutine(carrosel());
    }

    public virtual void baixarGame()
    {
        Application.OpenURL("market://details?id=com.elrevel.racingcar.driving.simulator");
    }
}
