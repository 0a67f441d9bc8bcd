/*
 * Short-lived marker: Start turns it to face cam, and the Main coroutine finds cam by the tag
 * camera2, waits 0.75 seconds and destroys this GameObject.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml.Serialization;
using UnityEngine.UI;


//	Gere le +1 du timer




[System.Serializable]
public class plusUn : MonoBehaviour
{

	public GameObject				cam;




	public virtual	void Start()
	{
		transform.LookAt(cam.transform);
	}



	public virtual	IEnumerator Main()
    {
    	cam 													= GameObject.FindWithTag("camera2");
        yield return 											new WaitForSeconds(0.75f);
        Destroy(gameObject);
    }
}
