/*
 * Sensor that, whenever a collider enters its trigger, prints the collider's name and starts the
 * timer's TempsEnMoins coroutine. Main must run first, because it finds the game manager and timer
 * by tag and OnTriggerEnter uses timerGet. Start separately finds the car after 0.5 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] public class senseur : MonoBehaviour
{
    public GameObject gameManagerS;
    public gameManagerScript gameManagerGet;

    public GameObject timerS;
    public timer timerGet;

    public GameObject voiture;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.5f);
        voiture = GameObject.FindWithTag("Player");
	}

    public virtual void Update(){
	}

    //arbre
    public virtual void OnTriggerEnter(Collider other)
    {
        print(other.name);
        // The coroutine runs on this component, so it stops if this object is disabled or
        // destroyed.
        StartCoroutine(timerGet.TempsEnMoins());

        print("sssssssssssssss");

    }

    public virtual void Main()
    {
        gameManagerS = GameObject.FindWithTag("gameManager");
        gameManagerGet = gameManagerS.GetComponent<gameManagerScript>();
        timerS = GameObject.FindWithTag("timerTag");
        timerGet = timerS.GetComponent<timer>();
    }
}
