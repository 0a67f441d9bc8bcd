/*
 * Lets the player recover the car by clicking this object. Start checks every 0.1 s until a
 * Player-tagged object appears, then stores it along with its VehicleControl. OnMouseDown lifts
 * the car 5 units and sets it upright.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] public class respawn : MonoBehaviour
{
    public GameObject voiture;
    public VehicleControl controlGet;
    int num = 0;

    public virtual IEnumerator Start()
    {
        while (num < 1){
            yield return new WaitForSeconds(0.1f);
            voiture = GameObject.FindWithTag("Player");

            if (voiture){
                controlGet = voiture.GetComponent<VehicleControl>();
                num++;
            }
        }
    }

    public virtual void Update()
    {

    }

    public virtual void OnMouseDown()
    {
        // Lifts the car before its rotation is set.
        voiture.transform.position = new Vector3(voiture.transform.position.x, voiture.transform.position.y + 5, voiture.transform.position.z);
        // Only the yaw is kept, so the car keeps its heading while its pitch and roll go to 0.
        voiture.transform.rotation = Quaternion.Euler(0, voiture.transform.eulerAngles.y, 0);
    }
}
