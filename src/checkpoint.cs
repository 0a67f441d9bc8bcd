/*
 * Runs a race checkpoint that reacts when a rear sensor belonging to the player or one of two AI
 * cars enters its trigger. Main looks up the shared sound, camera rule, timer, game manager and
 * player car components by tag. Start reads the quality level and mode, and it needs
 * gameManagerGet to be set already. On a valid entry while the manager's portail count is above
 * zero, the trigger raises the matching racer's counter, plays effects, asks regle to build the
 * next checkpoint and calls Portail(). For the player only, it then sends the car-to-checkpoint
 * distance to the timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class checkpoint : MonoBehaviour
{
	public GameObject cr;
	public GameObject VisualEffect;
	public GameObject effectS;
	public virtual void Awake()
	{
	}
	
	public GameObject effectS2;
	
	public GameObject cam;
	
	public GameObject timerS;
	
	public GameObject tempsPlusS;
	
	public GameObject gameManagerS;
	
	public GameObject voiture;
	
	/// <summary>
	/// The default of 4 is replaced in Start. PlayerPrefs.GetInt returns 0 for a missing "QUALITY"
	/// key, so the visual effect is skipped unless a level of 4 or more was saved.
	/// </summary>
	public int graphismlevel = 4;
	
	private float dist;
	
	public string mode;
	
	/// <summary>
	/// Accumulates the seconds elapsed since this component began updating, and nothing in this
	/// class reads it.
	/// </summary>
	public float temps;
	
	/// <summary>
	/// Every trigger branch requires this to be 0, and nothing in this class changes it.
	/// </summary>
	public int conteur;
	
	private int bonus = 5;
	
	public virtual void Start()
	{
		graphismlevel = PlayerPrefs.GetInt("QUALITY");
		// gameManagerGet must already be assigned by Main, or this line throws.
		mode = gameManagerGet.mode;
		cr.transform.LookAt(voiture.transform.position);
	}
	
	public virtual void Update()
	{
		temps += 1 * Time.deltaTime;
	}
	
	/// <summary>
	/// Runs as a coroutine, so the waits below delay the later steps without blocking the frame.
	/// The Portal and LongRoad branches differ only in which regle method creates the next
	/// checkpoint.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "senseurArriere" && conteur == 0)
		{
			if (mode == "Portal")
			{
				if (gameManagerGet.portail > 0)
				{
					gameManagerGet.portailPlayer = gameManagerGet.portailPlayer + 1;
					if (graphismlevel >= 4)
					{
						UnityEngine.Object.Instantiate(VisualEffect, this.transform.position, Quaternion.identity);
					}
					soundEffectGet.SoundCheckpoint();
					regleGet.CreationCheck();
					// In the player branch, Portail() runs 0.1 s after CreationCheck, and
					// DistancePoint runs another 0.1 s later. The distance is therefore measured
					// about 0.2 s after entry.
					yield return new WaitForSeconds(0.1f);
					gameManagerGet.Portail();
					yield return new WaitForSeconds(0.1f);
					DistancePoint();
				}
				// This check comes after the waits and after Portail(), so it sees the count
				// Portail() left. At 0, cr is moved to (0, -1000, 0).
				if (gameManagerGet.portail == 0)
				{
					cr.transform.position = new Vector3(0, -1000, 0);
				}
			}
			if (mode == "LongRoad")
			{
				if (gameManagerGet.portail > 0)
				{
					gameManagerGet.portailPlayer = gameManagerGet.portailPlayer + 1;
					if (graphismlevel >= 4)
					{
						UnityEngine.Object.Instantiate(VisualEffect, this.transform.position, Quaternion.identity);
					}
					soundEffectGet.SoundCheckpoint();
					regleGet.CreationCheckLongRoad();
					yield return new WaitForSeconds(0.1f);
					gameManagerGet.Portail();
					yield return new WaitForSeconds(0.1f);
					DistancePoint();
				}
				if (gameManagerGet.portail == 0)
				{
					cr.transform.position = new Vector3(0, -1000, 0);
				}
			}
		}
		// The AI branches raise their own counters and add a collision sound. They skip
		// DistancePoint, so the timer only receives distances from the player's passes.
		if (other.collider.tag == "senseurArriereIa1" && conteur == 0)
		{
			if (mode == "Portal")
			{
				if (gameManagerGet.portail > 0)
				{
					gameManagerGet.portailIa1 = gameManagerGet.portailIa1 + 1;
					if (graphismlevel >= 4)
					{
						UnityEngine.Object.Instantiate(VisualEffect, this.transform.position, Quaternion.identity);
					}
					soundEffectGet.SoundCheckpoint();
					regleGet.CreationCheck();
					soundEffectGet2.SoundCollision();
					yield return new WaitForSeconds(0.1f);
					gameManagerGet.Portail();
				}
				if (gameManagerGet.portail == 0)
				{
					cr.transform.position = new Vector3(0, -1000, 0);
				}
			}
			if (mode == "LongRoad")
			{
				if (gameManagerGet.portail > 0)
				{
					gameManagerGet.portailIa1 = gameManagerGet.portailIa1 + 1;
					if (graphismlevel >= 4)
					{
						UnityEngine.Object.Instantiate(VisualEffect, this.transform.position, Quaternion.identity);
					}
					soundEffectGet.SoundCheckpoint();
					regleGet.CreationCheckLongRoad();
					soundEffectGet2.SoundCollision();
					yield return new WaitForSeconds(0.1f);
					gameManagerGet.Portail();
				}
				if (gameManagerGet.portail == 0)
				{
					cr.transform.position = new Vector3(0, -1000, 0);
				}
			}
		}
		if (other.collider.tag == "senseurArriereIa2" && conteur == 0)
		{
			if (mode == "Portal")
			{
				if (gameManagerGet.portail > 0)
				{
					gameManagerGet.portailIa2 = gameManagerGet.portailIa2 + 1;
					if (graphismlevel >= 4)
					{
						UnityEngine.Object.Instantiate(VisualEffect, this.transform.position, Quaternion.identity);
					}
					soundEffectGet.SoundCheckpoint();
					regleGet.CreationCheck();
					soundEffectGet2.SoundCollision();
					yield return new WaitForSeconds(0.1f);
					gameManagerGet.Portail();
				}
				if (gameManagerGet.portail == 0)
				{
					cr.transform.position = new Vector3(0, -1000, 0);
				}
			}
			if (mode == "LongRoad")
			{
				if (gameManagerGet.portail > 0)
				{
					gameManagerGet.portailIa2 = gameManagerGet.portailIa2 + 1;
					if (graphismlevel >= 4)
					{
						UnityEngine.Object.Instantiate(VisualEffect, this.transform.position, Quaternion.identity);
					}
					soundEffectGet.SoundCheckpoint();
					regleGet.CreationCheckLongRoad();
					soundEffectGet2.SoundCollision();
					yield return new WaitForSeconds(0.1f);
					gameManagerGet.Portail();
				}
				if (gameManagerGet.portail == 0)
				{
					cr.transform.position = new Vector3(0, -1000, 0);
				}
			}
		}
	}
	
	/// <summary>
	/// The straight-line distance from the player car to this checkpoint goes to timerGet.Temps.
	/// For example, a car 30 units away sends Temps(30).
	/// </summary>
	public virtual void DistancePoint()
	{
		dist = Vector3.Distance(voiture.transform.position, this.transform.position);
		timerGet.Temps(dist);
	}
	
	/// <summary>
	/// Each FindWithTag must find an object, or the GetComponent call that follows throws. In
	/// LongRoad mode, the first distance is sent right away, using whatever value mode holds at
	/// this call.
	/// </summary>
	public virtual void Main()
	{
		effectS = GameObject.FindWithTag("soundEffect");
		soundEffectGet = (soundEffect)effectS.GetComponent("soundEffect");
		effectS2 = GameObject.FindWithTag("soundEffect2");
		soundEffectGet2 = (soundEffect2)effectS2.GetComponent("soundEffect2");
		cam = GameObject.FindWithTag("MainCamera");
		regleGet = (regle)cam.GetComponent(typeof(regle));
		timerS = GameObject.FindWithTag("timerTag");
		timerGet = (timer)timerS.GetComponent(typeof(timer));
		tempsPlusS = GameObject.FindWithTag("temps+");
		tempsPlusGet = (tempsPlus)tempsPlusS.GetComponent(typeof(tempsPlus));
		gameManagerS = GameObject.FindWithTag("gameManager");
		gameManagerGet = (gameManagerScript)gameManagerS.GetComponent(typeof(gameManagerScript));
		voiture = GameObject.FindWithTag("Player");
		controlGet = (VehicleControl)voiture.GetComponent(typeof(VehicleControl));
		if (mode == "LongRoad")
		{
			DistancePoint();
		}
	}
	
	public soundEffect soundEffectGet;
	public soundEffect2 soundEffectGet2;
	public regle regleGet;
	public timer timerGet;
	public tempsPlus tempsPlusGet;
	public gameManagerScript gameManagerGet;
	public VehicleControl controlGet;
}
