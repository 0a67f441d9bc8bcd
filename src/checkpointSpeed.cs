/*
 * Runs a numbered speed-run gate that compares its own index with the game manager's index of the
 * next expected gate. Hitting the expected gate hides it, passes the "checkpoint" tag to the
 * following gate and advances the manager. Hitting a gate further ahead starts a timer penalty for
 * the skipped gates and marks every gate from the expected one through this one as used. Main must
 * set the shared references before Start reads the mode.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class checkpointSpeed : MonoBehaviour
{
	public GameObject checkpoint;
	
	public GameObject effectS;
	
	public GameObject cam;
	
	public GameObject timerS;
	
	public GameObject tempsPlusS;
	
	public GameObject gameManagerS;
	
	public GameObject voiture;
	
	private float dist;
	
	public string mode;
	
	public int numberObject;
	
	/// <summary>
	/// This gate's index within SpeedRun_Group.
	/// </summary>
	public int checkSpeedVar;
	
	private int bonus;
	
	/// <summary>
	/// Stays 0 until the gate is used. CheckSpeedMoins run on another gate also sets it to 1 for
	/// each gate that gate skipped.
	/// </summary>
	public int conteur;
	
	public virtual void Start()
	{
		mode = gameManagerGet.mode;
		bonus = 1;
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (conteur == 0 && checkSpeedVar == gameManagerGet.checkSpeedVar)
		{
			this.gameObject.renderer.enabled = false;
			CheckSpeedPlus();
			timerGet.TempsSpeed();
			gameManagerGet.Portail();
			soundEffectGet.SoundCheckpoint();
			conteur++;
		}
		// This test runs after the first one. The conteur++ above stops it from firing once
		// CheckSpeedPlus has made the indices differ.
		if (conteur == 0 && checkSpeedVar != gameManagerGet.checkSpeedVar)
		{
			CheckSpeedMoins();
			this.gameObject.renderer.enabled = false;
			conteur++;
		}
	}
	
	public virtual void CheckSpeedPlus()
	{
		GameObject go;
		this.gameObject.tag = "Untagged";
		// The last gate has no gate N+1 to mark.
		go = (GameObject.Find("/SpeedRun_Group/checkSpeedRun" + (checkSpeedVar + 1)));
		if (go) go.tag = "checkpoint";
		gameManagerGet.checkSpeedVar = gameManagerGet.checkSpeedVar + 1;
	}
	
	public virtual void CheckSpeedMoins()
	{
		int gatesSkipped;
		checkpointSpeed cpComp;
		// For example, with gate 3 expected and gate 5 hit, gatesSkipped is 2, gate 6 gets tagged
		// and the loop handles gates 3, 4 and 5. The manager is left expecting 6. A gate behind
		// the expected one gives a negative gap and a loop that does not run.
		gatesSkipped = (checkSpeedVar - gameManagerGet.checkSpeedVar);
		StartCoroutine(timerGet.TempsEnMoinsSpeed(gatesSkipped));
		GameObject go = (GameObject.Find("/SpeedRun_Group/checkSpeedRun" + (checkSpeedVar + 1)));
		if (go) go.tag = "checkpoint";
		// Each pass untags and hides one gate, sets its conteur to 1 so it ignores later entries,
		// and calls Portail() once.
		while (gameManagerGet.checkSpeedVar < (checkSpeedVar + 1))
		{
			GameObject tempGo = (GameObject.Find("/SpeedRun_Group/checkSpeedRun" + gameManagerGet.checkSpeedVar));
			tempGo.tag = "Untagged";
			tempGo.renderer.enabled = false;
			cpComp = (checkpointSpeed)tempGo.GetComponent(typeof(checkpointSpeed));
			cpComp.conteur = 1;
			gameManagerGet.Portail();
			gameManagerGet.checkSpeedVar = gameManagerGet.checkSpeedVar + 1;
		}
	}
	
	/// <summary>
	/// Each tag lookup must find an object for the GetComponent call that follows it to succeed.
	/// </summary>
	public virtual void Main()
	{
		effectS = GameObject.FindWithTag("soundEffect");
		soundEffectGet = (soundEffect)effectS.GetComponent("soundEffect");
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
	}
	
	public string char1;
	
	public string char2;
	
	public soundEffect soundEffectGet;
	
	public regle regleGet;
	
	public timer timerGet;
	
	public tempsPlus tempsPlusGet;
	
	public gameManagerScript gameManagerGet;
	
	public VehicleControl controlGet;
}
