/*
 * Clicking this object's collider moves all three referenced menu transforms to the same fixed
 * world position, (10, 1, -5.7). Start, Update and Main do nothing.
 */
using UnityEngine;
using System.Collections;
using System;

using ExitGames.UtilityScripts;
using Random = UnityEngine.Random;
using Hashtable = ExitGames.Client.Photon.Hashtable;
using UnityEngine.UI;
 
public class menuCredit : MonoBehaviour
{
	public Transform menuPortal;
	public Transform menuDynamite;
	public Transform menuSpeedrun;
	 
	public void Start ()
	{	
	}
	 
	public void Update ()
	{
	}
	 
	public void OnMouseDown ()
	{
		menuSpeedrun.position = new Vector3(10f,1,-5.7f);
		menuDynamite.position = new Vector3(10f,1,-5.7f);
		menuPortal.position = new Vector3(10f,1,-5.7f);
	}
	 
	public void Main ()
	{
	}
}
