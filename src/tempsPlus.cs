using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the seconds won beside the timer (tag temps+) and pops up the plusUn object.
/// </summary>
[System.Serializable]
public class tempsPlus : MonoBehaviour
{
	public Text tempsText;

	public GameObject plusUnObject;

	public virtual void TempsBonus(int x)
	{
		tempsText.text = "+" + x;
		animation.Play();
		Instantiate(plusUnObject, transform.position, Quaternion.identity);
	}
}
