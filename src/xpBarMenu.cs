/*
 * Draws the car-selection menu's bars: an experience bar plus power, nitro and driving bars for
 * whichever of two cars carCreation.carChoose names. Awake first raises each stored stat to its
 * car's minimum, Start reads levels and copies stored stats into static fields, and Update redraws
 * every bar each frame from those fields. Each stat bar is scaled against a shared maximum
 * (powerMax, nitroMax, drivingMax), so both cars use one scale, and a second bar marks the
 * selected car's own cap. The fields are public statics, so a change such as PowerPlus makes shows
 * on the next frame.
 */
using UnityEngine;

public class xpBarMenu : MonoBehaviour
{
    public float xpMenu1;
    public float xpMenu2;
    /// <summary>
    /// Shared scale for both cars' power bars; it equals powerCar2Max, so car 2's cap bar fills the
    /// full width.
    /// </summary>
    public static float powerMax = 230;

    public static float powerCar1;
    public static float powerCar1Max = 125;
    public static float powerCar2;
    public static float powerCar2Max = 230;
    public static float nitroMax = 150;
    public static float nitroCar1;
    public static float nitroCar1Max = 70;
    public static float nitroCar2;
    public static float nitroCar2Max = 150;
    public static float drivingMax = 30;
    public static float drivingCar1;
    public static float drivingCar1Max = 25;
    public static float drivingCar2;
    public static float drivingCar2Max = 30;

    /// <summary>
    /// Floors written by SetXp when a stored stat is lower; for example a missing CAR1POWER reads 0
    /// and becomes 90.
    /// </summary>
    public static float powerCar1Min = 90;
    public static float powerCar2Min = 125;
    public static float nitroCar1Min = 40;
    public static float nitroCar2Min = 70;
    public static float drivingCar1Min = 21;
    public static float drivingCar2Min = 25;

    public GameObject powerPlus;
    public GameObject nitroPlus;
    public GameObject drivingPlus;
    public GameObject bonusPointS;
    public bonusPoint bonusPointGet;

    public int levelCar1;
    public int levelCar2;
    public int levelCar1Max;
    public int levelCar2Max;

    public RectTransform powerXp;
    public RectTransform powerXpActu;
    public RectTransform powerXpMax;
    public RectTransform nitroXp;
    public RectTransform nitroXpActu;
    public RectTransform nitroXpMax;
    public RectTransform drivingXp;
    public RectTransform drivingXpActu;
    public RectTransform drivingXpMax;
    public RectTransform ft;
    public RectTransform xpBarMenuActu;

    public GameObject cam;
    public carCreation carCreationGet;
    public bool peu;

    public void Awake()
    {
        SetXp();
    }

    // Use this for initialization
    public void Start()
    {
        levelCar1 = PlayerPrefs.GetInt("LEVELCAR1");
        levelCar2 = PlayerPrefs.GetInt("LEVELCAR2");
        levelCar1Max = PlayerPrefs.GetInt("LEVELCAR1MAX");
        levelCar2Max = PlayerPrefs.GetInt("LEVELCAR2MAX");
        GetXp();
        XpMenu();
        peu = false;
    }

    // Update is called once per frame
    public void Update()
    {
        XpMenu();
        Power();
        Nitro();
        Driving();
    }

    public void SetXp()
    {
        // Both level caps are rewritten as 20 on every Awake, before Start reads them.
        PlayerPrefs.SetInt("LEVELCAR1MAX", 20);
        PlayerPrefs.SetInt("LEVELCAR2MAX", 20);
        if (PlayerPrefs.GetInt("CAR1POWER") < powerCar1Min)
        {
            PlayerPrefs.SetInt("CAR1POWER", (int)powerCar1Min);
        }
        if (PlayerPrefs.GetInt("CAR2POWER") < powerCar2Min)
        {
            PlayerPrefs.SetInt("CAR2POWER", (int)powerCar2Min);
        }
        if (PlayerPrefs.GetInt("CAR1NITRO") < nitroCar1Min)
        {
            PlayerPrefs.SetInt("CAR1NITRO", (int)nitroCar1Min);
        }
        if (PlayerPrefs.GetInt("CAR2NITRO") < nitroCar2Min)
        {
            PlayerPrefs.SetInt("CAR2NITRO", (int)nitroCar2Min);
        }
        // Driving stats are stored as floats, while power and nitro are stored as ints.
        if (PlayerPrefs.GetFloat("CAR1DRIVING") < drivingCar1Min)
        {
            PlayerPrefs.SetFloat("CAR1DRIVING", drivingCar1Min);
        }
        if (PlayerPrefs.GetFloat("CAR2DRIVING") < drivingCar2Min)
        {
            PlayerPrefs.SetFloat("CAR2DRIVING", drivingCar2Min);
        }
    }

    public void GetXp()
    {
        xpMenu1 = PlayerPrefs.GetInt("LEVELCAR1XP");
        xpMenu2 = PlayerPrefs.GetInt("LEVELCAR2XP");
        // Copied into statics that Power, Nitro and Driving read; later changes to the stored
        // stats show only after GetXp runs again.
        powerCar1 = PlayerPrefs.GetInt("CAR1POWER");
        powerCar2 = PlayerPrefs.GetInt("CAR2POWER");
        nitroCar1 = PlayerPrefs.GetInt("CAR1NITRO");
        nitroCar2 = PlayerPrefs.GetInt("CAR2NITRO");
        drivingCar1 = PlayerPrefs.GetFloat("CAR1DRIVING");
        drivingCar2 = PlayerPrefs.GetFloat("CAR2DRIVING");
    }

    /// <summary>
    /// Only car values 1 and 2 are handled; any other carChoose leaves the bar as it was.
    /// </summary>
    public void XpMenu()
    {
        if (carCreation.carChoose == 1)
        {
            if (levelCar1 < levelCar1Max)
            {
                float xp1;
                // Fills the bar in proportion to xp out of 1000: with ft 300 wide and 500 xp, the
                // width is 150. At or past the level cap the bar is drawn full.
                xp1 = (ft.rect.width / 1000) * xpMenu1;
                xpBarMenuActu.sizeDelta = new Vector2(xp1, 15.7f);
            }
            if (levelCar1 >= levelCar1Max)
                xpBarMenuActu.sizeDelta = new Vector2(ft.rect.width, 15.7f);
        }
        if (carCreation.carChoose == 2)
        {
            if (levelCar2 < levelCar2Max)
            {
                float xp2;
                xp2 = (ft.rect.width / 1000) * xpMenu2;
                xpBarMenuActu.sizeDelta = new Vector2(xp2, 15.7f);
            }
            if (levelCar2 >= levelCar2Max)
                xpBarMenuActu.sizeDelta = new Vector2(ft.rect.width, 15.7f);
        }
    }

    public void Power()
    {
        if (carCreation.carChoose == 1)
        {
            float power;
            float powerMaxCar1;
            // Width per power point is the max bar's width over 230: with a 230-wide bar, power 90
            // draws 90 and car 1's cap of 125 draws 125.
            power = (powerXpMax.rect.width / powerMax) * powerCar1;
            powerMaxCar1 = (powerXpMax.rect.width / powerMax) * powerCar1Max;
            powerXpActu.sizeDelta = new Vector2(power, 11.4f);
            powerXp.sizeDelta = new Vector2(powerMaxCar1, 11.4f);
        }
        if (carCreation.carChoose == 2)
        {
            float power;
            float powerMaxCar2;
            power = (powerXpMax.rect.width / powerMax) * powerCar2;
            // Car 2's cap equals powerMax, so its cap bar is simply the full width.
            powerMaxCar2 = powerXpMax.rect.width;
            powerXpActu.sizeDelta = new Vector2(power, 11.4f);
            powerXp.sizeDelta = new Vector2(powerMaxCar2, 11.4f);
        }
    }

    public void Nitro()
    {
        if (carCreation.carChoose == 1)
        {
            float nitro;
            float nitroMaxCar1;
            // Same scaling on a 150 scale: in a 300-wide bar, car 1's nitro of 40 draws 80 and its
            // cap of 70 draws 140.
            nitro = (nitroXpMax.rect.width / nitroMax) * nitroCar1;
            nitroMaxCar1 = (nitroXpMax.rect.width / nitroMax) * nitroCar1Max;
            nitroXpActu.sizeDelta = new Vector2(nitro, 11.4f);
            nitroXp.sizeDelta = new Vector2(nitroMaxCar1, 11.4f);
        }
        if (carCreation.carChoose == 2)
        {
            float nitro;
            float nitroMaxCar2;
            nitro = (nitroXpMax.rect.width / nitroMax) * nitroCar2;
            nitroMaxCar2 = nitroXpMax.rect.width;
            nitroXpActu.sizeDelta = new Vector2(nitro, 11.4f);
            nitroXp.sizeDelta = new Vector2(nitroMaxCar2, 11.4f);
        }
    }

    public void Driving()
    {
        if (carCreation.carChoose == 1)
        {
            float driving;
            float drivingMaxCar1;
            // Driving uses a 30 scale: in a 300-wide bar, car 1's minimum of 21 draws 210 and its
            // cap of 25 draws 250.
            driving = (drivingXpMax.rect.width / drivingMax) * drivingCar1;
            drivingMaxCar1 = (drivingXpMax.rect.width / drivingMax) * drivingCar1Max;
            drivingXpActu.sizeDelta = new Vector2(driving, 11.4f);
            drivingXp.sizeDelta = new Vector2(drivingMaxCar1, 11.4f);
        }
        if (carCreation.carChoose == 2)
        {
            float driving;
            float drivingMaxCar2;
            driving = (drivingXpMax.rect.width / drivingMax) * drivingCar2;
            drivingMaxCar2 = drivingXpMax.rect.width;
            drivingXpActu.sizeDelta = new Vector2(driving, 11.4f);
            drivingXp.sizeDelta = new Vector2(drivingMaxCar2, 11.4f);
        }
    }

    /// <summary>
    /// Changes only car 1's displayed power; nothing here writes it back to PlayerPrefs.
    /// </summary>
    public void PowerPlus(float x)
    {
        powerCar1 = x;
    }

    public void Main()
    {
        // GameObject.Find matches by name, so these strings must match the scene objects exactly;
        // it returns null when none match.
        powerPlus = GameObject.Find("xpPower+");
        nitroPlus = GameObject.Find("xpNitro+");
        drivingPlus = GameObject.Find("xpDriving+");

        //bonusPointAward
        bonusPointS = GameObject.Find("bonusPoint");
        bonusPointGet = bonusPointS.GetComponent("bonusPoint") as bonusPoint;

        cam = GameObject.FindWithTag("MainCamera");
        carCreationGet = cam.GetComponent(typeof(carCreation)) as carCreation;

    }
}
