/*
 * Shows the portal counts of the player and of one or two AI opponents, according to
 * gameManagerGet.nombreIa. Start hides the whole object when there is no AI, and hides the second
 * AI's texts when there is one. Update keeps every text hidden until timerGet.gameStart is true,
 * enables the texts once, then rewrites the counts each frame until endGame. Main finds both
 * managers by tag, and Start and Update need them set.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using UnityEngine.UI;


//	Gere les compteurs de portail du joueur et des 2 ia en haut a gauche de l'écran




[System.Serializable]
public class poratilPlIa : MonoBehaviour
{

	public	GameObject				timerS;

	public 	timer					timerGet;

	public	Text					portailPlayerText;
	public	Text					portailPlayerTextVar;

	public	Text					portailIa1Text;
	public	Text					portailIa1TextVar;

	public	Text					portailIa2Text;
	public	Text					portailIa2TextVar;

	public	GameObject				gameManagerS;
	public	gameManagerScript		gameManagerGet;



	/// <summary>
	/// Starts at 0 and becomes 1 on the first started frame, so the texts are enabled only once. If
	/// gameStart later turns false, the texts are hidden again and stay hidden.
	/// </summary>
	public int 					peu;

	public virtual	void Start()
	{

		// A nombreIa outside 0 to 2 leaves the object's active state as it is.
		if (gameManagerGet.nombreIa				== 0)
			gameObject.SetActive(false);
		if (gameManagerGet.nombreIa 			== 1)
		{
			gameObject.SetActive(true);
			portailIa2Text.enabled = false;
			portailIa2TextVar.enabled = false;
		}
		if (gameManagerGet.nombreIa 			== 2)
			gameObject.SetActive(true);
	}


	public virtual	void Update()
	{




		if (!timerGet.gameStart)
		{
			portailPlayerText.enabled				= false;
			portailPlayerTextVar.enabled 			= false;
			portailIa1Text.enabled 					= false;
			portailIa1TextVar.enabled 				= false;
			portailIa2Text.enabled 					= false;
			portailIa2TextVar.enabled 				= false;
		}


		// After endGame the counts stop updating but the texts stay visible.
		if (!timerGet.endGame && timerGet.gameStart && gameManagerGet.nombreIa == 1)
		{
			
				if  (peu == 0)
				{
					portailPlayerText.enabled				= true;
					portailPlayerTextVar.enabled 			= true;
					portailIa1Text.enabled 					= true;
					portailIa1TextVar.enabled 				= true;
					peu++;
				}

				// Adding the number to an empty string converts it to text.
				portailPlayerTextVar.text 				= ""	+ gameManagerGet.portailPlayer;
				portailIa1TextVar.text 					= ""	+ gameManagerGet.portailIa1;

		}

		if (!timerGet.endGame && timerGet.gameStart && gameManagerGet.nombreIa == 2)
		{
		
				if (peu == 0)
				{
					portailPlayerText.enabled				= true;
					portailPlayerTextVar.enabled 			= true;
					portailIa1Text.enabled 					= true;
					portailIa1TextVar.enabled 				= true;
					portailIa2Text.enabled 					= true;
					portailIa2TextVar.enabled 				= true;
					peu++;
				}

				portailPlayerTextVar.text 				= ""	+ gameManagerGet.portailPlayer;
				portailIa1TextVar.text 					= ""	+ gameManagerGet.portailIa1;
				portailIa2TextVar.text 					= ""	+ gameManagerGet.portailIa2;

		}

	}


	public virtual void Main()
    {
    	timerS 											= GameObject.FindWithTag("timerTag");
    	timerGet 										= (timer) timerS.GetComponent(typeof(timer));

    	gameManagerS 									= GameObject.FindWithTag("gameManager");
    	gameManagerGet 									= (gameManagerScript) gameManagerS.GetComponent(typeof(gameManagerScript));
    }
}
