/*
 * Sets the stored ring count to zero at start, then copies it into a text label on every physics
 * step.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class scoreHud : MonoBehaviour
{
    public int record;

    public int resultado;

    public int unidade;

    public int provisorio;

    public Text qtd;

    public virtual void Start()
    {
        PlayerPrefs.SetInt("rings", 0);
    }

    public virtual void FixedUpdate()
    {
        qtd.text = PlayerPrefs.GetInt("rings").ToString();
    }
}
