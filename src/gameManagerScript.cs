using UnityEngine;

/// <summary>
/// Race rules of Scene1 (tag gameManager): counts the gates left, ends the race in victory or
/// defeat and marks the speed-run gate to reach next.
/// </summary>
[System.Serializable]
public class gameManagerScript : MonoBehaviour
{
	public string mode;

	// Scene values: computer riders (0 to 2) and gates to pass.
	public int nombreIa;
	public int portail = 3;

	public int portailPlayer;
	public int portailIa1;
	public int portailIa2;

	public int checkSpeedVar = 1;
	public GameObject checkSpeed;

	public GameObject timerS;
	public timer timerGet;
	public GameObject tableauVictoireS;
	public tableauVictoire tableauVictoireGet;
	public GameObject restartVictoryS;
	public restartVictory restartVictoryGet;

	public virtual void Awake()
	{
		mode = PlayerPrefs.GetString("MODE");
	}

	/// <summary>
	/// Counts one gate off. At the last one, in a race that has not ended, the player wins with no
	/// fewer gates than each computer rider; otherwise the time is set to 0 and the timer's own
	/// defeat runs.
	/// </summary>
	public virtual void Portail()
	{
		portail--;
		if (portail == 0 && !timerGet.endGame)
		{
			if (portailPlayer >= portailIa1 && portailPlayer >= portailIa2)
				Victoire();
			else
				timerGet.temps = 0;
		}
	}

	public virtual void Victoire()
	{
		timerGet.endGame = true;
		timerGet.musicGame1.Stop();
		timerGet.musicGame2.Stop();
		timerGet.musicVictoire.Play();
		tableauVictoireGet.timeLeftVar = timerGet.temps;
		tableauVictoireGet.victoire = true;
		restartVictoryGet.Montre();
		if (mode == "Portal")
			Debloque("PORTALLEVEL");
		if (mode == "LongRoad")
			Debloque("LONGROADLEVEL");
		if (mode == "SpeedRun")
			Debloque("SPEEDRUNLEVEL");
		if (mode == "Dynamite")
			Debloque("DYNAMITELEVEL");
	}

	/// <summary>
	/// Winning the highest unlocked stage of a mode unlocks the next one, up to stage 20.
	/// </summary>
	public virtual void Debloque(string level)
	{
		if (PlayerPrefs.GetInt(level) == PlayerPrefs.GetInt(level + "MAX") && PlayerPrefs.GetInt(level + "MAX") < 20)
			PlayerPrefs.SetInt(level + "MAX", PlayerPrefs.GetInt(level + "MAX") + 1);
	}

	public virtual void Defaite()
	{
		timerGet.endGame = true;
		timerGet.TempsZero();
	}

	/// <summary>
	/// The first call marks gate checkSpeedVar; each later call untags the current gate and marks
	/// the next one, if there is one.
	/// </summary>
	public virtual void SpeedCheckpoint()
	{
		if (checkSpeed)
		{
			checkSpeed.tag = "Untagged";
			checkSpeedVar++;
		}
		checkSpeed = GameObject.Find("/SpeedRun_Group/checkSpeedRun" + checkSpeedVar);
		if (checkSpeed)
			checkSpeed.tag = "checkpoint";
	}

	public virtual void Main()
	{
		timerS = GameObject.FindWithTag("timerTag");
		timerGet = (timer)timerS.GetComponent(typeof(timer));
		tableauVictoireS = GameObject.Find("tableauVictoire");
		tableauVictoireGet = (tableauVictoire)tableauVictoireS.GetComponent(typeof(tableauVictoire));
		restartVictoryS = GameObject.Find("restartVictory");
		restartVictoryGet = (restartVictory)restartVictoryS.GetComponent(typeof(restartVictory));
	}
}
