/*
 * Steps the shared static carCreation.carChoose with left and right arrow objects and keeps it
 * between 1 and 2.
 */
using UnityEngine;

using System;

[Serializable]
public class chooseCar : MonoBehaviour
{
    public GameObject effectS;
    public soundEffect soundEffectGet;
    public GameObject cam;
    public carCreation carCreationGet;
    public virtual void  Start (){
    }

    public virtual void  Update (){
        // Clamping happens here rather than in OnMouseDown, so right after a click the value can
        // briefly be 0 or 3. For example, 2 plus a right click gives 3, which is reset to 2 on the
        // next frame.
        if (carCreation.carChoose < 1) {carCreation.carChoose = 1;}
        if (carCreation.carChoose > 2) {carCreation.carChoose = 2;}       
    }

    public virtual void  OnMouseDown (){
        if (this.gameObject.collider.name == "flecheDroite") {carCreation.carChoose += 1;}
        if (this.gameObject.collider.name == "flecheGauche") {carCreation.carChoose -= 1;}
        soundEffectGet.SoundIconeMenu();
    }

    public virtual void  Main (){
    effectS = GameObject.FindWithTag("soundEffect");
    soundEffectGet = effectS.GetComponent<soundEffect>();
    cam = GameObject.FindWithTag("MainCamera");
    carCreationGet = (carCreation) cam.GetComponent(typeof(carCreation));
    }
}
