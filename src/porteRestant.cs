/*
 * Holds the montre and timer fields, but Start, Update, Montre and Main all have empty bodies, so
 * attaching this component changes nothing at runtime.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using UnityEngine.UI;

//	Doit gerer l'affichage de la map



[System.Serializable]
public class porteRestant : MonoBehaviour
{

	public	bool		montre;

	public	float		timer;




	public virtual	void Start()
	{

	}

	public virtual	void Update()
	{

	}

	public virtual	void Montre()
	{

	}


	public virtual void Main()
    {
    	
    }
}
