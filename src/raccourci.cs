/*
 * Holds shortcut references to the main camera's regle component, the timer and the temps+ object,
 * found by name and tag. Main must run before these fields are read, and it throws if any lookup
 * finds nothing.
 */
using UnityEngine;

[System.Serializable] public class raccourci : MonoBehaviour
{
    public GameObject cam;
    public regle regleGet;

    public GameObject timerS;
    public timer timerGet;

    public GameObject tempsPlusS;
    public tempsPlus tempsPlusGet;

    public virtual void Main()
    {
        cam = GameObject.Find("Main Camera");
        regleGet = cam.GetComponent<regle>();

        timerS = GameObject.FindWithTag("timerTag");
        timerGet = timerS.GetComponent<timer>();

        tempsPlusS = GameObject.FindWithTag("temps+");
        tempsPlusGet = tempsPlusS.GetComponent<tempsPlus>();
    }
}
