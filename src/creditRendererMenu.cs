/*
 * Each frame, shows object1 while this object's local x is anything but exactly 2000, and hides it
 * at exactly 2000.
 */
using UnityEngine;

using System;


[Serializable]
public class creditRendererMenu : MonoBehaviour
{
    public GameObject object1;
    public virtual void  Start (){
        
    }

    public virtual void  Update (){
        if (this.transform.localPosition.x == 2000) {object1.SetActive(false);}
        if (this.transform.localPosition.x != 2000) {object1.SetActive(true);}
    }

    public virtual void  Main (){
    }
}
