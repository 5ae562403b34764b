/*
 * Opens a store page when baixarGame is called; Start does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class propagandaSwat : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void baixarGame()
    {
        Application.OpenURL("market://details?id=com.elrevel.swat.shooter");
    }
}
