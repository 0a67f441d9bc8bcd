using UnityEngine;

/// <summary>
/// Holds each car's unspent bonus points, loaded from CAR1BONUS and CAR2BONUS, and shows the
/// chosen car's count.
/// </summary>
[System.Serializable]
public class bonusPoint : MonoBehaviour
{
	[System.NonSerialized]
	public static int car1Bonus;
	[System.NonSerialized]
	public static int car2Bonus;

	public TextMesh bonusText;

	public virtual void Start()
	{
		car1Bonus = PlayerPrefs.GetInt("CAR1BONUS");
		car2Bonus = PlayerPrefs.GetInt("CAR2BONUS");
	}

	public virtual void Update()
	{
		if (carCreation.carChoose == 1)
			bonusText.text = "" + car1Bonus;
		if (carCreation.carChoose == 2)
			bonusText.text = "" + car2Bonus;
	}
}
