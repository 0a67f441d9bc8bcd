using UnityEngine;
using System;
using System.Xml.Serialization;
using UnityEngine.UI;


//	Gere le bouton + de puissance dans la creation de voiture (port-folio)

[System.Serializable]
public class powerPlus : MonoBehaviour
{

	public GameObject				effectS;
	public soundEffect				soundEffectGet;

	public GameObject				cam;

	public carCreation				carCreationGet;

	public GameObject				bonusPointS;
	public bonusPoint				bonusPointGet;

	public GameObject				menuXpAssemS;
	public xpBarMenu				xpBarMenuGet;




	public virtual	void Start()
	{

	}


	public virtual	void Update()
	{
		// Pulses the button only while a point can be spent.
		if (carCreation.carChoose									== 1 &&
			bonusPoint.car1Bonus									> 0  &&
			!(xpBarMenu.powerCar1									>= xpBarMenu.powerCar1Max))
		{
			animation.Play();
		}
		if (carCreation.carChoose									== 2 &&
			bonusPoint.car2Bonus									> 0  &&
			!(xpBarMenu.powerCar2									>= xpBarMenu.powerCar2Max))
		{
			animation.Play();
		}
	}


	public virtual	void OnMouseDown()
	{
		if (carCreation.carChoose									== 1 &&
			bonusPoint.car1Bonus									> 0  &&
			!(xpBarMenu.powerCar1									>= xpBarMenu.powerCar1Max))
		{
			// Step is (max − min)/(LEVELCARMAX − 1). For min 100, max 200 and 11 levels it is 10
			// per click. LEVELCARMAX must be above 1.
			float x													= xpBarMenu.powerCar1 + (xpBarMenu.powerCar1Max - xpBarMenu.powerCar1Min)/(PlayerPrefs.GetInt("LEVELCAR1MAX") - 1);

			xpBarMenu.powerCar1										= x;																			// gere la barre de puissance + le compteur en cours et la puissance reel
																																					//    le but est que la barre serve de controle des stats de la voiture
			soundEffectGet.SoundBonusPlus();

			// Clamps the power to the max before it is saved, so the stored value never goes past
			// it.
			if (!(xpBarMenu.powerCar1								<= xpBarMenu.powerCar1Max))
			{
				xpBarMenu.powerCar1									= xpBarMenu.powerCar1Max;
				x													= xpBarMenu.powerCar1Max;
			}


			bonusPoint.car1Bonus									--;																			// retire les points au bonus static
			// Power is stored truncated to an int while the bar keeps the float value.
			PlayerPrefs.SetInt("CAR1POWER", (int)x);																// stockage du power utilisé au fur et a mesure de la création
			PlayerPrefs.SetInt("CAR1BONUS", PlayerPrefs.GetInt("CAR1BONUS") -1);									// stockage du nb points bonus restant
		}



		if (carCreation.carChoose									== 2 &&
			bonusPoint.car2Bonus									> 0  &&
			!(xpBarMenu.powerCar2									>= xpBarMenu.powerCar2Max))
		{
			float x													= xpBarMenu.powerCar2 + (xpBarMenu.powerCar2Max - xpBarMenu.powerCar2Min)/(PlayerPrefs.GetInt("LEVELCAR2MAX") - 1);

			xpBarMenu.powerCar2										= x;																			// gere la barre de puissance + le compteur reel
																																					//    le but est que la barre serve de controle des stats de la voiture
			soundEffectGet.SoundBonusPlus();

			if (!(xpBarMenu.powerCar2								<= xpBarMenu.powerCar2Max))
			{
				xpBarMenu.powerCar2									= xpBarMenu.powerCar2Max;
				x													= xpBarMenu.powerCar2Max;
			}


			bonusPoint.car2Bonus									--;																			// retire les points au bonus static
			PlayerPrefs.SetInt("CAR2POWER", (int)x);																// stockage du power utilisé au fur et a mesure de la création
			PlayerPrefs.SetInt("CAR2BONUS", PlayerPrefs.GetInt("CAR2BONUS") -1);									// stockage du nb points bonus restant
		}
	}


	public virtual void Main()
    {
		effectS															= GameObject.FindWithTag("soundEffect");
    	soundEffectGet													= (soundEffect) effectS.GetComponent("soundEffect");

		cam																= GameObject.FindWithTag("MainCamera");
		carCreationGet													= (carCreation) cam.GetComponent(typeof(carCreation));

		bonusPointS														= GameObject.Find("bonusPoint");
		bonusPointGet													= (bonusPoint) bonusPointS.GetComponent("bonusPoint");

		menuXpAssemS													= GameObject.Find("menuXpAssem");
		xpBarMenuGet													= (xpBarMenu) menuXpAssemS.GetComponent(typeof(xpBarMenu));
    }
}
