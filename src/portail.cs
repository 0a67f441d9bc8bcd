/*
 * Every frame, writes gameManagerGet.portail into portailvar. Whenever that value differs from the
 * cached portail2, it plays the attached animation and caches the new value, so the animation runs
 * once per change. Because portail2 starts at 0, a nonzero count also triggers it on the first
 * frame.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using UnityEngine.UI;


//	Gere l'affichage des compteurs portal du joueur




[System.Serializable]
public class portail : MonoBehaviour
{

	public int							dx;

	public int							portail2;
	public 	bool						peu;

	public	gameManagerScript			gameManagerGet;

	public	Text						portailvar;


	public virtual	void Start()
	{

	}

	public virtual	void Update()
	{
		portailvar.text												= ""	+ gameManagerGet.portail;

		if (portail2												!= gameManagerGet.portail)
		{
			peu														= true;
			if (peu)
			{
				animation.Play();
				peu														= false;
				portail2												= gameManagerGet.portail;
			}

		}

	}


	public virtual void Main()
    {
    	
    }
}
