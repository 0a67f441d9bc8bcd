/*
 * TeknoAxe opens an external web page in the system browser; every other method here is empty.
 */
using UnityEngine;

using System;


[Serializable]
public class credit : MonoBehaviour
{
    public virtual void  Start (){
    }
    // Update is called once per frame
    public virtual void  Update (){
        
    }

    public virtual void  TeknoAxe (){
        Application.OpenURL("https://www.youtube.com/user/examplecomposer");
    }

    public virtual void  Main (){
    }
}
