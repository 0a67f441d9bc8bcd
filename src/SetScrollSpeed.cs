/*
 * Advances a timer by speed per second and passes it to the material's _EnvTimer float each frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SetScrollSpeed : MonoBehaviour
{
	public bool flipDirection;
	public float speed;
    float timer;

    public virtual void Update()
    {
	    // flipDirection makes the timer count down.
	    this.timer += !flipDirection ? Time.deltaTime * speed : Time.deltaTime * -speed;
	    renderer.material.SetFloat("_EnvTimer", this.timer);
    }
}
