/*
 * Turns on-screen button events and keyboard keys into driving inputs on the player's
 * VehicleControl, and runs the pause panel and the choice between button and tilt steering. Start
 * polls until an object tagged Player exists, caches its VehicleControl and Rigidbody, then
 * restores the saved control mode; Update does nothing until that cache is set. The UI handlers
 * only flip the accel, brake and nitro flags, and Update resolves them into accel2 once per frame.
 * Respawn and Update share the immobile flag and the attendre countdown, while Pause and DePause
 * share timeScale and the panel positions.
 */
using UnityEngine;
using System.Collections;

public class uiFonction : MonoBehaviour
{
    public GameObject effectS2;
    public soundEffect2 soundEffectGet2;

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
    /// Seconds left before a respawned car's Rigidbody is made non-kinematic again; reset to 0.2
    /// each time the countdown ends.
    /// </summary>
    private float attendre;
    /// <summary>
    /// Counts found Player objects; Start's loop exits once it reaches 1.
    /// </summary>
    private int num;
    /// <summary>
    /// Steering mode: 0 for on-screen buttons, 1 for accelerometer tilt, set by Joystick or
    /// Accelerometer.
    /// </summary>
    private int control;

    public GameObject bouttonGauche;
    public GameObject bouttonDroite;
    public UnityEngine.UI.RawImage controlButton;
    public UnityEngine.UI.RawImage controlAccelerometer;
    public UnityEngine.UI.Text controlText;
    public UnityEngine.UI.Slider resolutionSlider;

    public uiFonction()
    {
        attendre = 0.2f;
    }

    // Use this for initialization
    public IEnumerator Start()
    {
        // Moves the unpause panel off to x 1000 at start so it only appears once Pause brings it
        // to x 0.
        Vector3 dePausePosition = dePause.transform.localPosition;
        dePausePosition.x = 1000;
        dePause.transform.localPosition = dePausePosition;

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

        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts in button mode; a
        // stored value other than 0 or 1 selects neither mode.
        if (PlayerPrefs.GetInt("CONTROL") == 0) Joystick();
        if (PlayerPrefs.GetInt("CONTROL") == 1) Accelerometer();
    }

    // Update is called once per frame
    public void Update()
    {
        if (!controlGet) return;
        if (immobile == true)
        {
            // Counts down in scaled time, so while paused with timeScale 0 the car stays
            // kinematic.
            attendre -= 1 * Time.deltaTime;
            if (attendre <= 0)
            {
                voitureRigid.isKinematic = false;
                immobile = false;
                attendre = 0.2f;
            }
        }
        // The four checks run in order and later ones win: brake gives -1 whatever accel is,
        // otherwise accel gives 1, otherwise 0. For example accel true and brake true ends at -1.
        if (brake == false)
        {
            controlGet.accel2 = 0;
        }
        if (accel == true)
        {
            controlGet.accel2 = 1;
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
            // Tilt is tripled, then clamped by the checks below: a sideways reading of 0.2 steers
            // 0.6, while 0.5 gives 1.5 and is cut to 1.
            controlGet.steer2 = Input.acceleration.x * 3;
        }
        if (controlGet.steer2 < -1)
        {
            controlGet.steer2 = -1;
        }
        if (controlGet.steer2 > 1)
        {
            controlGet.steer2 = 1;
        }
        // Shift or joystick button 2 act like the nitro button; releasing them also clears accel,
        // so the car coasts unless a handler sets accel again.
        if (Input.GetKeyDown(KeyCode.RightShift) || Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.JoystickButton2))
        {
            Nitro();
        }
        if (Input.GetKeyUp(KeyCode.RightShift) || Input.GetKeyUp(KeyCode.LeftShift) || Input.GetKeyUp(KeyCode.JoystickButton2))
        {
            NitroStop();
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            Frein();
        }
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            FreinStop();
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
    /// Nitro also sets accel, so holding nitro drives forward without the accelerate button.
    /// </summary>
    public void Nitro()
    {
        accel = true;
        controlGet.shift2 = true;
        nitro = true;
    }
    /// <summary>
    /// Clears accel too, which also stops acceleration that the Accel button started.
    /// </summary>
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
    /// Lifts the car 2 units and keeps only its heading, zeroing pitch and roll, then freezes it as
    /// kinematic; Update releases it once attendre runs out.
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
        pauseBool = true;
        AudioListener.pause = true;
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
        // Stops physics and scaled time, which also halts the respawn countdown in Update until
        // DePause restores a scale of 1.
        Time.timeScale = 0;
    }
    public void DePause()
    {
        pauseBool = false;
        AudioListener.pause = false;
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
        // Stores the slider's value, truncated to an int, as the saved resolution each time play
        // resumes.
        PlayerPrefs.SetInt("RESOLUTION", (int)resolutionSlider.value);
        Time.timeScale = 1;
    }

    public void Joystick()
    {
        // Needs soundEffectGet2 set, which Main assigns from the object tagged soundEffect2.
        soundEffectGet2.SoundStage();
        control = 0;
        // Saved so that the next Start restores this mode.
        PlayerPrefs.SetInt("CONTROL", 0);
        controlText.text = "Button";
        bouttonGauche.SetActive(true);
        bouttonDroite.SetActive(true);
    }

    public void Accelerometer()
    {
        soundEffectGet2.SoundStage();
        control = 1;
        PlayerPrefs.SetInt("CONTROL", 1);
        controlText.text = "Accelerometer";
        bouttonGauche.SetActive(false);
        bouttonDroite.SetActive(false);
    }

    //soundEffect
    public void Main()
    {
        // Fills the reference that Joystick and Accelerometer use to play their sound.
        effectS2 = GameObject.FindWithTag("soundEffect2");
        soundEffectGet2 = effectS2.GetComponent("soundEffect2") as soundEffect2;
    }
}
