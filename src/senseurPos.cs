/*
 * Keeps this object on the player's car. Start waits 0.5 s and then finds the Player-tagged
 * object, and from then on Update copies its position and rotation every frame. Main separately
 * finds the game manager and timer by tag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] public class senseurPos : MonoBehaviour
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

    /// <summary>
    /// Copies the car's pose every frame, once Start has found the car after its 0.5 s wait.
    /// </summary>
    public virtual void Update(){
        // Skips frames before the car is found or after it is destroyed, since Unity's boolean
        // test on an object is false once it is destroyed.
        if (!voiture) return;

        transform.position = voiture.transform.position;
        transform.rotation = voiture.transform.rotation;
	}

    public virtual void Main()
    {
        gameManagerS = GameObject.FindWithTag("gameManager");
        gameManagerGet = gameManagerS.GetComponent<gameManagerScript>();
        timerS = GameObject.FindWithTag("timerTag");
        timerGet = timerS.GetComponent<timer>();
    }
}
