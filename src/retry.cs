/*
 * Reloads Scene1 when this object's collider is clicked.
 */
using UnityEngine;

[System.Serializable] public class retry : MonoBehaviour
{
    public virtual void Start(){
    }

    public virtual void Update(){
	}

    public virtual void OnMouseDown()
    {
        Application.LoadLevel("Scene1");
    }

}
