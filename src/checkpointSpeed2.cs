/*
 * Marks a speed checkpoint gate as passed the first time anything enters its trigger. It hides the
 * gate's renderer, notifies the timer and game manager, and plays the checkpoint sound. Main fills
 * the references by tag lookups. Start copies the mode from the game manager, so gameManagerGet
 * must be assigned before Start runs.
 */
using UnityEngine;

using System;

using System.Collections;

[Serializable]
public class checkpointSpeed2 : MonoBehaviour
{
    
	 /// <summary>
	 /// Unity runs this trigger as a coroutine. Unlike checkpointStart, no tag is checked, so any
	 /// collider counts. Raising conteur from 0 to 1 turns every later entry into a no-op.
	 /// </summary>
	 public virtual  System.Collections.IEnumerator OnTriggerEnter ( Collider other ) {
	  if (conteur == 0) {
		  renderer.enabled = false;
		  // Only the gate whose name equals the manager's current checkSpeed object reports
		  // SpeedCheckpoint. Every other gate still updates the timer, calls Portail and plays the
		  // sound.
		  if (this.gameObject.name == gameManagerGet.checkSpeed.name) { gameManagerGet.SpeedCheckpoint(); }
		  timerGet.TempsSpeed();
		  conteur += 1;
		  gameManagerGet.Portail();
		  soundEffectGet.SoundCheckpoint();
		  renderer.enabled = false;
		  yield return new WaitForSeconds(0.2f);
		}
	 }

    public GameObject checkpoint;
    public GameObject effectS;
    public soundEffect soundEffectGet;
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
    public int numberObject;
    public System.String char1;
    public System.String char2;
    public int CheckSpeedVar;
    int bonus;
    public int conteur;
    public virtual void  Start (){
        mode = gameManagerGet.mode;        
        bonus = 1;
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
