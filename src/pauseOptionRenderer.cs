/*
 * Every frame, hides the three objects when this object's local x is exactly 2000 and shows them
 * at any other x.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using UnityEngine.UI;


//	Gere l'affichage de la page option en jeu


[System.Serializable]
public class pauseOptionRenderer : MonoBehaviour
{

	public	GameObject		object1; // panel
	public	GameObject		object2; // haut
	public	GameObject		object3; // bas


	public virtual	void Start()
	{

	}

	public virtual	void Update()
	{
		if (transform.localPosition.x							== 2000)
		{
		object1.SetActive(false);
		object2.SetActive(false);
		object3.SetActive(false);
		}
		if (transform.localPosition.x							!= 2000)
		{
		object1.SetActive(true);
		object2.SetActive(true);
		object3.SetActive(true);

		}
	}


	public virtual void Main()
    {
    }
}
