/*
 * Each frame writes the streaming progress of scene index 0 into a UI Text as a percentage.
 */
using UnityEngine;
using System.Collections;
using System;

using ExitGames.UtilityScripts;
using Random = UnityEngine.Random;
using Hashtable = ExitGames.Client.Photon.Hashtable;
using UnityEngine.UI;
 
public class loadingPourcent : MonoBehaviour
{
	public float pourcentLoaded;
	public Text pourcentText;
	public void Start ()
	{
		
	}
	public void Update ()
	{
		// The progress runs from 0 to 1, so 0.425 becomes 42.5 and is shown as "42.5" with default
		// float formatting.
		pourcentLoaded = Application.GetStreamProgressForLevel (0) * 100 ;
		pourcentText.text = pourcentLoaded.ToString();
	}
	public void Main ()
	{
	}
}
