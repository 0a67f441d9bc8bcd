/*
 * Clicking this object's collider loads the Menu scene synchronously; all other methods are empty.
 */
using UnityEngine;
using System.Collections;
using System;

using ExitGames.UtilityScripts;
using Random = UnityEngine.Random;
using Hashtable = ExitGames.Client.Photon.Hashtable;
using UnityEngine.UI;
 
public class menu : MonoBehaviour
{
	public void Start ()
	{	
		
	}
	 
	public void Update ()
	{
	}
	 
	public void OnMouseDown ()
	{
		Application.LoadLevel("Menu");
	}
	 
	public void Main ()
	{
	}
}
