/*
 * Keeps this object hidden and unclickable until Montre is called. After that, every Update turns
 * its renderer back on and its collider on as a trigger, and clicking it reloads Scene1.
 */
using UnityEngine;

[System.Serializable] public class restartVictory : MonoBehaviour
{
    public bool montre=false;

    public virtual void Start(){
        renderer.enabled = false;

        collider.enabled = false;
    }

    public virtual void Update(){
        if(montre==true){
            renderer.enabled = true;
            collider.enabled = true;
            // By default trigger colliders still receive OnMouseDown, so the click works without
            // physical collisions.
            collider.isTrigger = true;
        }
	}

    public virtual void OnMouseDown()
    {
        Application.LoadLevel("Scene1");
    }

    public virtual void Montre()
    {
        montre = true;
    }
}
