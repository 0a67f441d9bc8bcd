/*
 * Shows a frame rate on the attached GUIText, averaged over windows of updateInterval seconds. The
 * component disables itself if no GUIText is present.
 */
using UnityEngine;

using System;


[Serializable]
public class fps : MonoBehaviour
{
    public float updateInterval;
    float accum;
    int frames;
    float timeleft;
    public fps (){
        updateInterval = 0.5f;
    }

    public virtual void  Start (){
        if(!this.guiText)
        {
            print ("FramesPerSecond needs a GUIText component!");
            this.enabled = false;
            return ;
        }
        timeleft = updateInterval;
    }
    // Update is called once per frame
    public virtual void  Update (){
        timeleft -= Time.deltaTime;
        // Averages per-frame rates scaled by timeScale. At a steady 60 fps each frame adds 60, so
        // after about 30 frames in 0.5 s the text reads 60.00.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        // Interval ended - update GUI text and start new interval
        if( timeleft <= 0.0 )
        {
            this.guiText.text = (accum/frames).ToString("f2");
            timeleft = updateInterval;			
            accum = 0.0f;
            frames = 0;
        }
    }

    public virtual void  Main (){
    }
}
