/*
 * Reads car 1's saved level and XP from PlayerPrefs into boxed fields on Awake, then stores level
 * 1 for cars 1 and 2 when no positive level is saved.
 */
using UnityEngine;

[System.Serializable]
public class xpManager : MonoBehaviour
{
    public object playerLevelCar1;
    public object playerLevelCar1Xp;

    public virtual void Awake()
    {
        // These reads come before the level floor is written, so with no saved key this field
        // holds GetInt's default 0.
        playerLevelCar1 = PlayerPrefs.GetInt("LEVELCAR1");
        playerLevelCar1Xp = PlayerPrefs.GetInt("LEVELCAR1XP");
        if (PlayerPrefs.GetInt("LEVELCAR1") <= 0) PlayerPrefs.SetInt("LEVELCAR1", 1);
        if (PlayerPrefs.GetInt("LEVELCAR2") <= 0) PlayerPrefs.SetInt("LEVELCAR2", 1);
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
