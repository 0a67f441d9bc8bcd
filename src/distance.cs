using UnityEngine;

using System;

using System.Collections;

using UnityEngine.UI;

[Serializable]
public class distance : MonoBehaviour
{
	 /// <summary>
	 /// Polls every 0.1 s until a Player-tagged object exists, since the car may be spawned after
	 /// this script starts.
	 /// </summary>
	 public virtual System.Collections.IEnumerator Start () {
	  while (num < 1) {
		  yield return new WaitForSeconds(0.1f);
		  voiture = GameObject.FindWithTag("Player");
		  if (voiture) {num += 1;}
		}
	  checkpoint = GameObject.FindWithTag("checkpoint");
	 }
	 public virtual void Update () {
	  // Looked up again every frame because checkpoints are replaced as they are passed. Until Start
	  // has found the car, or once no gate is left tagged, the text stays as it is.
	  this.checkpoint = GameObject.FindWithTag("checkpoint");
	  if (!voiture || !checkpoint) return;
	  var dist = Vector3.Distance(checkpoint.transform.position, voiture.transform.position);
	  // Whole metres, e.g. 123.6 becomes "124m".
	  distancesText.text = dist.ToString("F0") + "m";
	 }
	 public virtual void Trouver () {
	  this.checkpoint = GameObject.FindWithTag("checkpoint");
	 }

    public Text distancesText;
    public GameObject checkpoint;
    public GameObject voiture;
    int num;
    public distance (){
        // 1024 is the bit for layer 10.
        layerMask = 1024;
    }

    int layerMask;
    public RaycastHit hit;
    public virtual void  Main (){
    }
}
