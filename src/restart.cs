/*
 * Restart hides the timer and PortailPlIa objects, shows fakeLoading at its parent's origin, sets
 * SHOWORNOT to 1 and reloads Scene1.
 */
using UnityEngine;

[System.Serializable] public class restart : MonoBehaviour
{
    public GameObject fakeLoading;
    public GameObject PortailPlIa;
    public GameObject timer;

    public virtual void Start(){

	}

    public virtual void Update(){
	}

    public virtual void Restart(){
        timer.SetActive(false);
        PortailPlIa.SetActive(false);
        fakeLoading.SetActive(true);
        fakeLoading.transform.localPosition = Vector3.zero;
        PlayerPrefs.SetInt("SHOWORNOT",1);//arrange le lance
        Application.LoadLevel("Scene1");
    }
}
