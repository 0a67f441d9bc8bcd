/*
 * Rotates its object each frame by speed, in degrees per second on each axis.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Rotate : MonoBehaviour
{
    public Vector3 speed;

    public virtual void Start()
    {
	    // Starts from a random fraction of one second's rotation.
	    transform.Rotate(speed * UnityEngine.Random.Range(0, 1.0f));
    }

    public virtual void Update()
    {
	    transform.Rotate(speed * Time.deltaTime);
    }
}
