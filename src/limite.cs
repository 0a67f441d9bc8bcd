/*
 * A MonoBehaviour whose Start and Main bodies are empty, so adding it to an object changes
 * nothing.
 */
using UnityEngine;
using System.Collections;
using System;

using ExitGames.UtilityScripts;
using Random = UnityEngine.Random;
using Hashtable = ExitGames.Client.Photon.Hashtable;
using UnityEngine.UI;
 
public class limite : MonoBehaviour
{
	public void Start ()
	{
	}
	 
	public void Main ()
	{
	}
}
