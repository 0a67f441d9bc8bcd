/*
 * On start, loads the next scene asynchronously based on a saved preference: the tutorial scene,
 * or the main scene once the flag is nonzero.
 */
using UnityEngine;
using System.Collections;
using System;

using ExitGames.UtilityScripts;
using Random = UnityEngine.Random;
using Hashtable = ExitGames.Client.Photon.Hashtable;
using UnityEngine.UI;
 
public class loadingPageScript : MonoBehaviour
{
	public void Start ()
	{
		// GetInt gives 0 for a missing key, so a first run goes to Tuto.
		if (PlayerPrefs.GetInt("TUTOGRAPHISM") == 0) Application.LoadLevelAsync("Tuto");
		if (PlayerPrefs.GetInt("TUTOGRAPHISM") != 0) Application.LoadLevelAsync("Scene1");
	}
	 
	public void Update ()
	{
	}
	 
	public void Main ()
	{
	}
}
