/*
 * Spins this object slowly around y while the shared static rota flag is true, and otherwise eases
 * its yaw back toward 251 degrees.
 */
using UnityEngine;

[System.Serializable] public class rotationCar : MonoBehaviour
{
    [System.NonSerialized]
    public static bool rota;//lance

    public virtual void Start()
    {

    }

    public virtual void Update(){
        if(rota==true){
            transform.Rotate(Vector3.up * 5 * Time.deltaTime);
        }
        if(rota==false){
            if(transform.eulerAngles.y != 251){
                // The lerp factor grows with Time.time; at 100 s it is 0.1, so the return speeds
                // up the longer the game has run. Pitch and roll are forced to 0.
                float y = Mathf.LerpAngle(transform.eulerAngles.y, 251, (.001f * Time.time));
                transform.eulerAngles = new Vector3(0, y, 0);
            }
        }
	}
}
