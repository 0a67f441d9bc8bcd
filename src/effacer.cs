/*
 * Main deletes every PlayerPrefs key, which clears the stored stage, level, stat and bonus values.
 */
using UnityEngine;

using System;


[Serializable]
public class effacer : MonoBehaviour
{
    public virtual void  Start (){
    }

    public virtual void  Update (){
    }

    public virtual void  Main (){
        PlayerPrefs.DeleteAll();
    }
}
