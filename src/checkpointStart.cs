/*
 * Handles the start gate. On its first valid trigger entry it notifies the game manager, plays the
 * checkpoint sound and asks regle to build the next checkpoints for the current mode. Start turns
 * the gate toward the car, so gameManagerGet, checkpoint and voiture must be set before it runs.
 * Main fills all of these except checkpoint by tag lookups.
 */
using UnityEngine;

using System;


[Serializable]
public class checkpointStart : MonoBehaviour
{
	 public virtual  void OnTriggerEnter ( Collider other ) {
	  // Only the first pass of a collider tagged "senseurArriere" counts; any other contact is ignored.
	  if (conteur == 0 && other.collider.tag == "senseurArriere") {
		  conteur += 1;
		  gameManagerGet.Portail();
		  soundEffectGet.SoundCheckpoint();
		  // mode is a copy taken in Start, so a later change to gameManagerGet.mode is not seen
		  // here. Modes other than these two build nothing.
		  if (mode == "Portal") { regleGet.CreationCheck(); }
		  if (mode == "LongRoad") { regleGet.CreationCheckLongRoad(); }
		}
	 }

    public GameObject effectS;
    public soundEffect soundEffectGet;
    public GameObject checkpoint;
    public GameObject cam;
    public regle regleGet;
    public GameObject timerS;
    public timer timerGet;
    public GameObject tempsPlusS;
    public tempsPlus tempsPlusGet;
    public GameObject gameManagerS;
    public gameManagerScript gameManagerGet;
    public GameObject voiture;
    public VehicleControl controlGet;
    float dist;
    public System.String mode;
    int bonus;
    public int conteur;
    public checkpointStart (){
        bonus = 5;
    }

    public virtual void  Start (){
        mode = gameManagerGet.mode;              
        // LookAt aims the gate's forward axis at where the car is when Start runs. It does not
        // follow the car afterwards.
        checkpoint.transform.LookAt(voiture.transform.position);
    }

    public virtual void  Main (){
    effectS = GameObject.FindWithTag("soundEffect");
    soundEffectGet = effectS.GetComponent<soundEffect>();
    cam = GameObject.FindWithTag("MainCamera");
    regleGet = (regle) cam.GetComponent(typeof(regle));
    timerS = GameObject.FindWithTag("timerTag");
    timerGet = (timer) timerS.GetComponent(typeof(timer));
    tempsPlusS = GameObject.FindWithTag("temps+");
    tempsPlusGet = (tempsPlus) tempsPlusS.GetComponent(typeof(tempsPlus));
    gameManagerS = GameObject.FindWithTag("gameManager");
    gameManagerGet = (gameManagerScript) gameManagerS.GetComponent(typeof(gameManagerScript));
    voiture = GameObject.FindWithTag("Player");
    controlGet = (VehicleControl) voiture.GetComponent(typeof(VehicleControl));
    }
}
