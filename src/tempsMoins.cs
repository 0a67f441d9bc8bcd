using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the seconds lost beside the timer (tag temps-).
/// </summary>
[System.Serializable]
public class tempsMoins : MonoBehaviour
{
	public Text tempsText;

	public virtual void TempsMalus(int x)
	{
		tempsText.text = "-" + x;
		animation.Play();
	}
}
