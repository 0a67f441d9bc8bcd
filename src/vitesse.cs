/*
 * Shows the player's car speed in a text label: Start polls every 0.1 seconds for the Player
 * object and caches its VehicleControl, and Update writes the speed once the one-second timer has
 * run out.
 */
using UnityEngine;
using System.Collections;

public class vitesse : MonoBehaviour
{
    public GameObject voiture;
    public VehicleControl controlGet;
    public UnityEngine.UI.Text vitesseText;
    private int num;
    private float timer;
    public int compteur;

    public vitesse()
    {
        timer = 1;
    }

    // Use this for initialization
    public IEnumerator Start()
    {
        while (num < 1)
        {
            yield return new WaitForSeconds(0.1f);
            voiture = GameObject.FindWithTag("Player");
            if (voiture)
            {
                controlGet = voiture.GetComponent(typeof(VehicleControl)) as VehicleControl;
                num = num + 1;
            }
        }
    }

    // Update is called once per frame
    public void Update()
    {
        timer -= 1 * Time.deltaTime;
        if (timer <= 0)
        {
            // Shows half of speed with no decimals, so a speed of 240 reads 120 km/h; timer is not
            // reset, so after the first second this runs every frame.
            vitesseText.text = (controlGet.speed / 2).ToString("F0") + " km/h";
        }
    }

    public void Main()
    {
    }
}
