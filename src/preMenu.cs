/*
 * Runs once at startup to fill in default PlayerPrefs values, record the screen size and reset the
 * launch counter, then loads the Menu scene.
 */
using UnityEngine;

[System.Serializable] public class preMenu : MonoBehaviour
{
    public virtual void Start()
    {
        PlayerPrefs.SetString ("MENUSTATE", "None");

        // GetInt returns 0 for a missing key, so zero is treated as unset and replaced with a
        // default; a stored 0 therefore never survives this scene.
        if (PlayerPrefs.GetInt("QUALITY") == 0){
            PlayerPrefs.SetInt("QUALITY", 4);
        }

        if (PlayerPrefs.GetInt("PORTALLEVELMAX") == 0){
            PlayerPrefs.SetInt("PORTALLEVELMAX", 1);
        }
        if (PlayerPrefs.GetInt("SPEEDRUNLEVELMAX") == 0){
            PlayerPrefs.SetInt("SPEEDRUNLEVELMAX", 1);
        }
        if (PlayerPrefs.GetInt("SPEEDLONGROADMAX") == 0){
            PlayerPrefs.SetInt("SPEEDLONGROADMAX", 1);
        }

            PlayerPrefs.SetInt("WIDTH",Screen.width);
            PlayerPrefs.SetInt("HEIGHT",Screen.height);
            // Reset to 0 here; pubManagerMenu.Awake adds 1 on each Menu load.
            PlayerPrefs.SetInt("PREMIERLANCEMENT", 0);
            PlayerPrefs.GetInt("TUTOGRAPHISM");
        Application.LoadLevel("Menu");
    }

    public virtual void Update()
    {

    }
}
