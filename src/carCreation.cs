using UnityEngine;

/// <summary>
/// Holds the chosen car (1 or 2) for the menu's scripts and keeps it saved as CARCHOOSE, which the
/// victory table reads.
/// </summary>
[System.Serializable]
public class carCreation : MonoBehaviour
{
	[System.NonSerialized]
	public static int carChoose;

	public virtual void Start()
	{
		carChoose = PlayerPrefs.GetInt("CARCHOOSE");
	}

	// Saved after every Update, so only a choice that chooseCar has clamped is kept.
	public virtual void LateUpdate()
	{
		if (carChoose != PlayerPrefs.GetInt("CARCHOOSE"))
			PlayerPrefs.SetInt("CARCHOOSE", carChoose);
	}
}
