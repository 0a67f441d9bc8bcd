/*
 * Runs a mode-dependent race countdown. Start reads the mode and level from PlayerPrefs, derives
 * the collision penalty, starting time and speed bonus, then waits until tagged player and
 * checkpoint objects exist. Once GameStart sets gameStart, Update counts temps down, while other
 * components add time through Temps or TempsSpeed and remove it through the TempsEnMoins
 * coroutines, whose shared tempsEnMoins flag spaces penalties three seconds apart. When temps
 * reaches zero, Defaite runs every frame, starting the defeat audio once and revealing the defeat
 * panel after a delay. TimeDetermine and the time-changing methods use the references that Main
 * assigns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class timer : MonoBehaviour
{
	public GameObject nombreIa;
	public GameObject effectS;
	public soundEffect soundEffectGet;

	public GameObject effectS2;
	public soundEffect2 soundEffectGet2;

	public AudioSource musicMenu1;
	public AudioSource musicMenu2;

	public AudioSource musicIntro1;
	public AudioSource musicIntro2;
	public AudioSource musicIntro3;

	public AudioSource musicGame1;
	public AudioSource musicGame2;

	public AudioSource musicFreeRun;

	public AudioSource musicVictoire;
	public AudioSource musicDefaite;

	public GameObject bouttonGameAssem;

	public GameObject continueD;
	public GameObject restartD;

	public GameObject tableauDefaite;

	public GameObject tempsPlusS;
	public tempsPlus tempsPlusGet;

	public GameObject tempsMoinsS;
	public tempsMoins tempsMoinsGet;

	public GameObject gameManagerS;
	public gameManagerScript gameManagerGet;

	public string mode;

	public bool longRoadPrems;

	public bool endGame;

	public bool gameStart;

	public Text timerText;

	public float temps;

	/// <summary>
	/// Starting time for the round; Start copies it into temps once, so TempsAbs additions made
	/// after that do not reach the running countdown.
	/// </summary>
	private float tempsAbs;

	public bool tempsEnMoins;

	public int num;

	public GameObject voiture;

	public GameObject checkpointS;

	/// <summary>
	/// Seconds Defaite waits before playing the panel animations; it counts down only while Defaite
	/// runs and is never reset.
	/// </summary>
	private float patiente = 2;

	private float patiente2 = 1.5f;

	/// <summary>
	/// Makes the defeat music and gong start only on the first Defaite call.
	/// </summary>
	public int peu = 0;

	public float stage;

	public float bonusSpeed;

	/// <summary>
	/// Seconds removed per collision; MalusDetermine may replace this default of 4.
	/// </summary>
	private int malus = 4;

	public int bonus;

	[System.NonSerialized]
	public static float IaVar = 1f;

	public void Awake()
	{
	}

	public IEnumerator Start()
	{

		StageDetermine();

		mode = PlayerPrefs.GetString("MODE");

		MalusDetermine();

		TimeDetermine();

		// Seconds granted per TempsSpeed call, shrinking with level: stage 0 gives 100 / 30 ≈
		// 3.33, and stage 4 gives 90 / 42 ≈ 2.14.
		bonusSpeed = (100 - 2.5f*(stage))/(30f + 3*(stage));

		temps = tempsAbs;

		// Polls every 0.1 s until both tagged objects exist, because the LongRoad branch in Update
		// measures the distance between them.
		while(num < 1)
		{
			yield return new WaitForSeconds(0.1f);

		    voiture = GameObject.FindWithTag("Player");

			checkpointS = GameObject.FindWithTag("checkpoint");

			if(voiture && checkpointS)
			{
			    num += 1;
			}
		}
	}

	public void Main()
	{
		effectS = GameObject.FindWithTag("soundEffect");
		soundEffectGet = effectS.GetComponent("soundEffect") as soundEffect;

		effectS2 = GameObject.FindWithTag("soundEffect2");
		soundEffectGet2 = effectS2.GetComponent("soundEffect2") as soundEffect2;

		tempsPlusS = GameObject.FindWithTag("temps+");

	    tempsPlusGet = tempsPlusS.GetComponent(typeof(tempsPlus)) as tempsPlus;

		tempsMoinsS = GameObject.FindWithTag("temps-");

	    tempsMoinsGet = tempsMoinsS.GetComponent(typeof(tempsMoins)) as tempsMoins;

		gameManagerS = GameObject.FindWithTag("gameManager");

	    gameManagerGet = gameManagerS.GetComponent(typeof(gameManagerScript)) as gameManagerScript;
	}

	public void Update()
	{
		if(gameStart)
		{
			// In LongRoad the first running frame grants time in proportion to the straight-line
			// distance to the checkpoint, and only once.
			if(mode == "LongRoad" && longRoadPrems == false)
			{
				Temps(Vector3.Distance(voiture.transform.position, checkpointS.transform.position));

				longRoadPrems = true;
			}

			if(temps <= 0)
			{
				Defaite();

				nombreIa.SetActive(false);
			}

			if(endGame == false)
			{
				Timer();
			}
		}
	}

	public void Timer()
	{
		if(endGame == false)
		{
			temps -= 1*Time.deltaTime;

			// Clamped so the display never shows a negative value.
			if(temps <= 0)
			{
				temps = 0;
			}

			timerText.text = temps.ToString( "F1" );
		}
	}

	/// <summary>
	/// Called on every frame once time runs out: the game manager is told each frame, audio starts
	/// once through peu, and after the 2 seconds in patiente the panel animations are replayed each
	/// frame.
	/// </summary>
	public void Defaite()
	{
		    gameManagerGet.Defaite();

			patiente -= 1*Time.deltaTime;

			//LanceSon
			if(peu == 0)
			{
				musicGame1.Stop();
				musicGame2.Stop();

				musicDefaite.Play();

				soundEffectGet.SoundGong2();

				peu += 1;
			}

			if(patiente <= 0)
			{
				this.tableauDefaite.animation.Play();

				bouttonGameAssem.transform.localPosition = new Vector3( 0, 0, 0);

				//EmergeTabDefaite-------------------
				if(patiente <= 0)
				{
					continueD.animation.Play();

					restartD.animation.Play();
				}
			}
	}

	public void Temps(float x)
	{
		if(endGame == false)
		{
			if(mode == "Portal")
			{
				// Portal example at stage 4: x = 130 gives 130 / 25.2 ≈ 5.16 seconds added, shown
				// as 5.
				float a = x/(20 + 1.3f*(stage));

				temps += a;

				tempsPlusGet.TempsBonus(Mathf.RoundToInt(a));
			}

			if(mode == "LongRoad")
			{
				// LongRoad example at stage 4: x = 310 gives 310 / 40 = 7.75 seconds, shown as 8.
				float b = x/(30 + 2.5f*(stage));

				temps += b;

				tempsPlusGet.TempsBonus(Mathf.RoundToInt(b));
			}
		}
	}

	public void TempsSpeed()
	{
		if(endGame == false)
		{
			temps += bonusSpeed;

			tempsPlusGet.TempsBonus(Mathf.RoundToInt(bonusSpeed));
		}
	}

	public void TempsAbs(float x)
	{
		tempsAbs += x;
	}

	public IEnumerator TempsEnMoins()
	{
		// The tempsEnMoins flag blocks further hits for three seconds after one lands.
		if(endGame == false && tempsEnMoins == false)
		{
			soundEffectGet2.SoundCollision();

			tempsEnMoins = true;

			temps -= malus;

			tempsMoinsGet.TempsMalus(malus);

			yield return new WaitForSeconds(3);

			tempsEnMoins = false;
		}
	}

	public IEnumerator TempsEnMoinsSpeed(int x)
	{
		if(endGame == false && tempsEnMoins == false)
		{
			soundEffectGet2.SoundCollision();

			tempsEnMoins = true;

			// The penalty scales with x: malus 3 and x = 2 remove 6 seconds.
			temps -= malus*x;

			tempsMoinsGet.TempsMalus(malus*x);

			yield return new WaitForSeconds(3);

			tempsEnMoins = false;
		}
	}

	public void TempsZero()
	{
		timerText.text = "0.0";
	}

	public IEnumerator TempsEnMoinsSenseur()
	{
		// Unlike the other penalties, this one ignores tempsEnMoins and plays no sound, though it
		// still sets the flag for three seconds.
		if(endGame == false)
		{
			tempsEnMoins = true;

			temps -= malus*2;

			tempsMoinsGet.TempsMalus(malus*2);

			yield return new WaitForSeconds(3);

			tempsEnMoins = false;
		}
	}

	public void StageDetermine()
	{
		if(PlayerPrefs.GetString("MODE") == "Portal")
		{
			 stage = PlayerPrefs.GetInt("PORTALLEVEL");
		}

		if(PlayerPrefs.GetString("MODE") == "LongRoad")
		{
			 stage = PlayerPrefs.GetInt("LONGROADLEVEL");
		}

		if(PlayerPrefs.GetString("MODE") == "SpeedRun")
		{
			 stage = PlayerPrefs.GetInt("SPEEDRUNLEVEL");
		}
	}

	/// <summary>
	/// Portal and SpeedRun take 2 for stages 1–10 and 3 for 11–20, LongRoad 4 and 5; stage 0 or
	/// above 20 leaves the current value.
	/// </summary>
	public void MalusDetermine()
	{
		if(PlayerPrefs.GetString("MODE") == "Portal")
		{
			 if(0 < stage && stage <= 5)
			 {
				 malus = 2;
			 }
			 if(5 < stage && stage <= 10)
			 {
				 malus = 2;
			 }
			 if(10 < stage && stage <= 15)
			 {
				 malus = 3;
			 }
			 if(15 < stage && stage <= 20)
			 {
				 malus = 3;
			 }
		}

		if(PlayerPrefs.GetString("MODE") == "LongRoad")
		{
			 if(0 < stage && stage <= 5)
			 {
				 malus = 4;
			 }
			 if(5 < stage && stage <= 10)
			 {
				 malus = 4;
			 }
			 if(10 < stage && stage <= 15)
			 {
				 malus = 5;
			 }
			 if(15 < stage && stage <= 20)
			 {
				 malus = 5;
			 }
		}

		if(PlayerPrefs.GetString("MODE") == "SpeedRun")
		{
			 if(0 < stage && stage <= 5)
			 {
				 malus = 2;
			 }
			 if(5 < stage && stage <= 10)
			 {
				 malus = 2;
			 }
			 if(10 < stage && stage <= 15)
			 {
				 malus = 3;
			 }
			 if(15 < stage && stage <= 20)
			 {
				 malus = 3;
			 }
		}
	}

	/// <summary>
	/// For Portal and LongRoad, nombreIa values 0, 1 and 2 give 25, 70 and 90 seconds; SpeedRun
	/// always gets 20; FreeRun and other counts leave tempsAbs as it is.
	/// </summary>
	public void TimeDetermine()
	{
		if(PlayerPrefs.GetString("MODE") == "Portal")
		{
			 if(gameManagerGet.nombreIa == 0)
			 {
				 tempsAbs = 25;
			 }

			 if(gameManagerGet.nombreIa == 1)
			 {
				 tempsAbs = 70;
			 }

			 if(gameManagerGet.nombreIa == 2)
			 {
				 tempsAbs = 90;
			 }
		}

		if(PlayerPrefs.GetString("MODE") == "LongRoad")
		{
			 if(gameManagerGet.nombreIa == 0)
			 {
				 tempsAbs = 25;
			 }

			 if(gameManagerGet.nombreIa == 1)
			 {
				 tempsAbs = 70;
			 }

			 if(gameManagerGet.nombreIa == 2)
			 {
				 tempsAbs = 90;
			 }
		}

		if(PlayerPrefs.GetString("MODE") == "SpeedRun")
		{
			 tempsAbs = 20;
		}

		if(PlayerPrefs.GetString("MODE") == "FreeRun")
		{
		}
	}

	/// <summary>
	/// Until this is called, Update does nothing.
	/// </summary>
	public void GameStart()
	{
		gameStart = true;
	}
}
