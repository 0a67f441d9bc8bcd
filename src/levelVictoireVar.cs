using UnityEngine;

/// <summary>
/// Shows the chosen car's level on the victory table; Level adds one for each level gained.
/// </summary>
[System.Serializable]
public class levelVictoireVar : MonoBehaviour
{
	public TextMesh levelText;

	public int level;

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("CARCHOOSE") == 1)
			level = PlayerPrefs.GetInt("LEVELCAR1");
		if (PlayerPrefs.GetInt("CARCHOOSE") == 2)
			level = PlayerPrefs.GetInt("LEVELCAR2");
		levelText.text = "" + level;
	}

	public virtual void Level()
	{
		level++;
		levelText.text = "" + level;
	}
}
