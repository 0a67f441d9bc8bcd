/*
 * Polls every tenth of a second for the first object tagged Player, caches its VehicleControl
 * component once found, and then ends the coroutine, while Update and Main stay empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

using ExitGames.UtilityScripts;
using Random = UnityEngine.Random;
using Hashtable = ExitGames.Client.Photon.Hashtable;
using UnityEngine.UI;
 

public class limitationVitesse : MonoBehaviour
{
	public GameObject voiture;
	public VehicleControl controlGet;
	private int num;
	 
	public IEnumerator Start()
	{
		// num only rises once the Player object is found, so the loop keeps waiting until then.
		while(num<1)
		{
			yield return new WaitForSeconds(0.1f);
	 		voiture = GameObject.FindWithTag("Player");
	 		if (voiture)
	 		{
				controlGet = (VehicleControl) voiture.GetComponent("VehicleControl");
	 			num++;
			}	
		}	
	}
 
	public void Update ()
	{
	}
	public void Main ()
	{
	}
}
