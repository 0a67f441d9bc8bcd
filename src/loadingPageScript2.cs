/*
 * As soon as the object starts, loads the Menu scene synchronously, replacing the current scene;
 * Update and Main do nothing.
 */
using UnityEngine;
using System.Collections;
using System;

using ExitGames.UtilityScripts;
using Random = UnityEngine.Random;
using Hashtable = ExitGames.Client.Photon.Hashtable;
using UnityEngine.UI;
 
public class loadingPageScript2 : MonoBehaviour
{

	public void Start ()
	{
		Application.LoadLevel("Menu");
	}
	
	public void Update ()
	{
	}
	public void Main ()
	{
	}
}
