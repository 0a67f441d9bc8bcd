/*
 * Bridges the tutorial's on-screen buttons to the player's VehicleControl: it polls for the Player
 * object, caches its VehicleControl and Rigidbody, and turns the accel, brake and nitro flags into
 * accel2, plus steer2, shift2 and brake2, each frame. Forward drive is cut at limiteVitesse unless
 * nitro is held, tilt is read without scaling or clamping, and there is no keyboard input. Pause
 * and DePause only move panels, without stopping time or audio or saving a resolution. Respawn and
 * Update share the immobile flag and the attendre countdown.
 */
using UnityEngine;
using System.Collections;

public class uiFonctionTuto : MonoBehaviour
{



    public GameObject voiture;
    public VehicleControl controlGet;
    public Rigidbody voitureRigid;
    public GameObject pause;
    public GameObject dePause;
    public bool pauseBool;
    public bool brake;
    public bool nitro;
    public bool accel;
    public GameObject boutton;
    public GameObject pauseEtBoutton;
    public bool immobile;
    /// <summary>
    /// Respawn hold time in seconds, counted down in Update and reset to 0.2.
    /// </summary>
    private float attendre;
    private int num;
    /// <summary>
    /// 0 for buttons, 1 for tilt steering; Update only reads tilt when it is 1.
    /// </summary>
    private int control;

    public GameObject bouttonGauche;
    public GameObject bouttonDroite;
    public UnityEngine.UI.RawImage controlButton;
    public UnityEngine.UI.RawImage controlAccelerometer;
    public UnityEngine.UI.Text controlText;
    public UnityEngine.UI.Slider resolutionSlider;

    /// <summary>
    /// Speed above which forward drive is cut unless nitro is held.
    /// </summary>
    public int limiteVitesse;

    public uiFonctionTuto()
    {
        attendre = 0.2f;
        // Default of 180; as a public field, a value saved in the scene replaces it.
        limiteVitesse = 180;
    }

    // Use this for initialization
    public IEnumerator Start()
    {
        Vector3 dePausePosition = dePause.transform.localPosition;
        dePausePosition.x = 1000;
        dePause.transform.localPosition = dePausePosition;

        // Polls every 0.1 seconds until a "Player" object exists; Update does nothing until
        // controlGet is set.
        while (num < 1)
        {
            yield return new WaitForSeconds(0.1f);
            voiture = GameObject.FindWithTag("Player");
            if (voiture)
            {
                controlGet = voiture.GetComponent(typeof(VehicleControl)) as VehicleControl;
                voitureRigid = voiture.GetComponent(typeof(Rigidbody)) as Rigidbody;
                num = num + 1;
            }
        }

        // A missing CONTROL key reads as 0, so the tutorial starts in button mode by default.
        if (PlayerPrefs.GetInt("CONTROL") == 0) Joystick();
        if (PlayerPrefs.GetInt("CONTROL") == 1) Accelerometer();
    }

    // Update is called once per frame
    public void Update()
    {
        if (!controlGet) return;
        if (immobile == true)
        {
            attendre -= 1 * Time.deltaTime;
            if (attendre <= 0)
            {
                voitureRigid.isKinematic = false;
                immobile = false;
                attendre = 0.2f;
            }
        }
        // brake false zeroes accel2 first; the accel block may raise it to 1, and brake true at
        // the end overrides everything with -1.
        if (brake == false)
        {
            controlGet.accel2 = 0;
        }
        if (accel == true)
        {
            // Vitesse limite          
            if (controlGet.speed < limiteVitesse)
            {
                controlGet.accel2 = 1;
            }

            //	nitro
            if (controlGet.speed > limiteVitesse)
            {
                // Above the limit only nitro keeps accel2 at 1: with a limit of 180, speed 150
                // drives, while speed 200 drives only with nitro. At exactly limiteVitesse neither
                // test passes, so accel2 keeps the 0 set above when not braking.
                if (nitro == true)
                {
                    controlGet.accel2 = 1;
                }
                if (nitro == false)
                {
                    controlGet.accel2 = 0;
                }
            }
        }
        if (accel == false)
        {
            controlGet.accel2 = 0;
        }
        if (brake == true)
        {
            controlGet.accel2 = -1;
        }
        if (control == 1)
        {
            // The raw tilt reading goes straight to steer2 with no multiplier or clamp, so 0.3
            // steers 0.3.
            controlGet.steer2 = Input.acceleration.x;
        }

    }

    public void Accel()
    {
        accel = true;
    }
    public void PointMort()
    {
        accel = false;
    }
    public void Frein()
    {
        brake = true;
    }
    public void FreinStop()
    {
        brake = false;
    }
    public void Gauche()
    {
        controlGet.steer2 = 1;
    }
    public void ToutDroit()
    {
        controlGet.steer2 = 0;
    }
    public void Droite()
    {
        controlGet.steer2 = -1;
    }
    /// <summary>
    /// Setting nitro here is what lets Update drive past limiteVitesse.
    /// </summary>
    public void Nitro()
    {
        accel = true;
        controlGet.shift2 = true;
        nitro = true;
    }
    public void NitroStop()
    {
        accel = false;
        controlGet.shift2 = false;
        nitro = false;
    }
    public void FreinMain()
    {
        controlGet.brake2 = true;
    }
    public void FreinMainStop()
    {
        controlGet.brake2 = false;
    }

    /// <summary>
    /// Raises the car 2 units, keeps its heading and levels it, then holds it kinematic until
    /// Update's 0.2 second countdown ends.
    /// </summary>
    public void Respawn()
    {
        voiture.transform.position = new Vector3(voiture.transform.position.x, voiture.transform.position.y + 2, voiture.transform.position.z);
        voiture.transform.rotation = Quaternion.Euler(0, voiture.transform.eulerAngles.y, 0);
        voitureRigid.isKinematic = true;
        immobile = true;
    }
    public void Pause()
    {
        // Only swaps panel positions; time keeps running, so the car and the respawn countdown go
        // on while paused.
        pauseBool = true;
        this.boutton.SetActive(false);
        Vector3 pausePosition = this.pause.transform.localPosition;
        pausePosition.x = -1000;
        this.pause.transform.localPosition = pausePosition;
        Vector3 dePausePosition = dePause.transform.localPosition;
        dePausePosition.x = 0;
        dePause.transform.localPosition = dePausePosition;
        Vector3 pauseEtBouttonPosition = pauseEtBoutton.transform.position;
        pauseEtBouttonPosition.x = 0;
        pauseEtBoutton.transform.position = pauseEtBouttonPosition;
    }
    public void DePause()
    {
        pauseBool = false;
        this.boutton.SetActive(true);
        Vector3 pausePosition = this.pause.transform.localPosition;
        pausePosition.x = 0;
        this.pause.transform.localPosition = pausePosition;
        Vector3 dePausePosition = dePause.transform.localPosition;
        dePausePosition.x = -1000;
        dePause.transform.localPosition = dePausePosition;
        Vector3 pauseEtBouttonPosition = pauseEtBoutton.transform.position;
        pauseEtBouttonPosition.x = -3000;
        pauseEtBoutton.transform.position = pauseEtBouttonPosition;
    }

    public void Joystick()
    {
        control = 0;
        // Saved for the next Start.
        PlayerPrefs.SetInt("CONTROL", 0);
        controlText.text = "Button";
        bouttonGauche.SetActive(true);
        bouttonDroite.SetActive(true);
    }

    public void Accelerometer()
    {
        control = 1;
        PlayerPrefs.SetInt("CONTROL", 1);
        controlText.text = "Accelerometer";
        bouttonGauche.SetActive(false);
        bouttonDroite.SetActive(false);
    }
    public void Main()
    {
    }
}
