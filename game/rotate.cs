/*
 * Spins the object about its Y axis at 40 degrees per second, whatever the frame rate.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class rotate : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(0, (-40 * Time.deltaTime), 0);
    }
}
