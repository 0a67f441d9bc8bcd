/*
 * Spins its object around the local Z axis at 150 degrees per second, scaled by frame time so the
 * speed does not depend on frame rate.
 */
using UnityEngine;
using System.Collections;
using System;

using ExitGames.UtilityScripts;
using Random = UnityEngine.Random;
using Hashtable = ExitGames.Client.Photon.Hashtable;
using UnityEngine.UI;
 
public class loading : MonoBehaviour
{
	public void Start ()
	{
	}
	 
	public void Update ()
	{
		gameObject.transform.Rotate(0,0,150 * Time.deltaTime);
	}
	 
	public void Main ()
	{
	}
}
