/*
 * Every frame, hides object1 when this object's local x is exactly 3000 and shows it at any other
 * x; object2 is never changed here.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using UnityEngine.UI;


//	Gere l'affichage de la page option du menu


[System.Serializable]
public class pauseOptionRendererMenu : MonoBehaviour
{

	public	GameObject		object1;
	public	GameObject		object2;



	public virtual	void Start()
	{

	}

	public virtual	void Update()
	{
		if (transform.localPosition.x							== 3000)
			object1.SetActive(false);
		if (transform.localPosition.x							!= 3000)
			object1.SetActive(true);
	}


	public virtual void Main()
    {
    }
}
