/*
 * Lets the player spend a stored bonus point on the driving stat of the car selected in
 * carCreation.carChoose. Update and OnMouseDown use the same test: the car has a bonus point left
 * and its stat is below its max. While the test passes, Update keeps replaying the button
 * animation. A click raises the stat by one level step, clamps it at the max, and saves both the
 * stat and the lowered bonus count to PlayerPrefs.
 */
using UnityEngine;

using System;


[Serializable]
public class drivingPlus : MonoBehaviour
{
    public GameObject effectS;
    public soundEffect soundEffectGet;
    public GameObject cam;
    public carCreation carCreationGet;
    public GameObject bonusPointS;
    public bonusPoint bonusPointGet;
    public GameObject menuXpAssemS;
    public xpBarMenu xpBarMenuGet;
    public virtual void  Start (){
    }

    public virtual void  Update (){
        if (carCreation.carChoose == 1 && bonusPoint.car1Bonus > 0 && xpBarMenu.drivingCar1 < xpBarMenu.drivingCar1Max)
		{
		    animation.Play();
		}
        if (carCreation.carChoose == 2 && bonusPoint.car2Bonus > 0 && xpBarMenu.drivingCar2 < xpBarMenu.drivingCar2Max)
        {
            animation.Play();
        }
    }

    public virtual void  OnMouseDown (){
        if (carCreation.carChoose == 1 && bonusPoint.car1Bonus > 0 && xpBarMenu.drivingCar1 < xpBarMenu.drivingCar1Max)
        {
            float value;
            // The step is the stat range split into LEVELCAR1MAX minus 1 levels. For example, min
            // 0, max 10 and 6 levels give a step of 2, so a stat of 9 becomes 11 and is clamped
            // back to 10 below.
            value = xpBarMenu.drivingCar1 + (xpBarMenu.drivingCar1Max - xpBarMenu.drivingCar1Min)/(PlayerPrefs.GetInt("LEVELCAR1MAX")-1);
            xpBarMenu.drivingCar1 = value;
            soundEffectGet.SoundBonusPlus();            
            if (xpBarMenu.drivingCar1 > xpBarMenu.drivingCar1Max)
		    {
		        xpBarMenu.drivingCar1 = xpBarMenu.drivingCar1Max;
		        value = xpBarMenu.drivingCar1Max;
		    }
            bonusPoint.car1Bonus--;
            // The value saved is the clamped one. The CAR1BONUS key is lowered from its own stored
            // value, not from car1Bonus.
            PlayerPrefs.SetFloat("CAR1DRIVING",value);
            PlayerPrefs.SetInt("CAR1BONUS",PlayerPrefs.GetInt("CAR1BONUS")-1); 
                    
        }
        // Runs the same steps for car two with its own keys. carChoose holds a single value, so at
        // most one of the two branches runs per click.
        if (carCreation.carChoose == 2 && bonusPoint.car2Bonus > 0 && xpBarMenu.drivingCar2 < xpBarMenu.drivingCar2Max)
        {
            float value;
            value = xpBarMenu.drivingCar2 + (xpBarMenu.drivingCar2Max - xpBarMenu.drivingCar2Min)/(PlayerPrefs.GetInt("LEVELCAR2MAX")-1);
            xpBarMenu.drivingCar2 = value;
            soundEffectGet.SoundBonusPlus();            
            if (xpBarMenu.drivingCar2 > xpBarMenu.drivingCar2Max)
		    {
		        xpBarMenu.drivingCar2 = xpBarMenu.drivingCar2Max;
		        value = xpBarMenu.drivingCar2Max;
		    }
            bonusPoint.car2Bonus--;
            PlayerPrefs.SetFloat("CAR2DRIVING",value);
            PlayerPrefs.SetInt("CAR2BONUS",PlayerPrefs.GetInt("CAR2BONUS")-1); 
                    
        }
    }

    public virtual void  Main (){
    effectS = GameObject.FindWithTag("soundEffect");
    soundEffectGet = effectS.GetComponent<soundEffect>();
    cam = GameObject.FindWithTag("MainCamera");
    carCreationGet = (carCreation) cam.GetComponent(typeof(carCreation));
    bonusPointS = GameObject.Find("bonusPoint");
    bonusPointGet = (bonusPoint) bonusPointS.GetComponent("bonusPoint");
    menuXpAssemS = GameObject.Find("menuXpAssem");
    xpBarMenuGet = (xpBarMenu) menuXpAssemS.GetComponent(typeof(xpBarMenu));
    }
}
