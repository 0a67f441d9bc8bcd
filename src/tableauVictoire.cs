/*
 * Victory-screen logic that turns the time left and a per-opponent multiplier into XP for the
 * selected car, saves it in PlayerPrefs and animates the level bar. Awake reads the car's level,
 * level cap and XP, and sizes the bar at 300 px per 1000 XP. Start chooses the completion bonus
 * and the multiplier. Once victoire is true, Update calls LevelXp every frame while the car is
 * below its cap. LevelXp waits out timer, saves the XP once, then either grows the bar partway or
 * plays one full bar per level gained through three staged flags. At the cap, the bar is shown
 * full and the level is written back once.
 */
using UnityEngine;
[System.Serializable]
public class tableauVictoire : MonoBehaviour
{
	public GameObject gameManagerS;
	public gameManagerScript gameManagerGet;
	
	public GameObject effectS2;
	public soundEffect2 soundEffectGet2;
	
	public GameObject bouttonGameAssem;
	public GameObject continueV;
	
	public GameObject levelVictoire;
	public levelVictoireVar levelVictoireVarGet;
	
	public GameObject levelBarAssem;
	public GUITexture levelBar;
	public GameObject levelBarActuS;
	public RectTransform levelBarActu;
	
	public bool victoire;
	public float timeLeftVar;
	
	public TextMesh timeLeft;
	
	public int xpMultiVar;
	public TextMesh xpTime;
	public TextMesh xpMulti;
	public TextMesh xp;
	
	public float xpVar;
	public float xpBarTaille;
	public float xpBarTaille2;
	
	public float newXpVarTaille;
	
	bool peu = true;
	int num;
	
	public int levelCarXp;
	public int levelCar;
	public int levelCarMax;
	public int levelDoneBonus;
	public TextMesh levelDone;
	
	public bool premierLancer = true;
	public bool deuxiemeLancer;
	public bool troisiemeLancer;
	
	public float destination;
	public float destination2;
	
	public int peuSetting;
	
	public float timer = 2f;
	
	public int peu3;
	
	//Main
	//-----------------------
	void Main ()
	{
		// Looks up the game manager, sound player and level label; MultiSet, SoundLevelUp and
		// Level calls all go through these references.
		gameManagerS = GameObject.FindWithTag("gameManager");
		gameManagerGet = gameManagerS.GetComponent<gameManagerScript>();
		effectS2 = GameObject.FindWithTag("soundEffect2");
		soundEffectGet2 = effectS2.GetComponent("soundEffect2") as soundEffect2;
		levelVictoireVarGet = levelVictoire.GetComponent<levelVictoireVar>();
	}
	
	//Awake
	//-----------------------
	void Awake ()
	{
		// Car choice 1 or 2 picks the PlayerPrefs key set; any other value leaves the fields at
		// their inspector values.
		if(PlayerPrefs.GetInt("CARCHOOSE") == 1)
		{
			levelCar = PlayerPrefs.GetInt("LEVELCAR1");
			levelCarMax = PlayerPrefs.GetInt("LEVELCAR1MAX");
			levelCarXp = PlayerPrefs.GetInt("LEVELCAR1XP");
			xpBarTaille = PlayerPrefs.GetInt("LEVELCAR1XP");
			// The division is done in float, so 500 XP gives 500 / 1000 * 300 = 150 px.
			xpBarTaille = xpBarTaille / 1000 *300;
			// xpBarTaille2 keeps the starting width, and the fill animation measures its target
			// from it.
			xpBarTaille2 = xpBarTaille;
		}
		
		if(PlayerPrefs.GetInt("CARCHOOSE") == 2)
		{
			levelCar = PlayerPrefs.GetInt("LEVELCAR2");
			levelCarMax = PlayerPrefs.GetInt("LEVELCAR2MAX");
			levelCarXp = PlayerPrefs.GetInt("LEVELCAR2XP");
			xpBarTaille = PlayerPrefs.GetInt("LEVELCAR2XP");
			xpBarTaille = xpBarTaille / 1000 *300;
			xpBarTaille2 = xpBarTaille;
		}
		
		levelBarActu.sizeDelta = new Vector2(xpBarTaille, 21);
	}
	
	void Start ()
	{
		LevelDone();
		MultiSet();
		transform.localPosition = new Vector3(300, 0, 5);
	}
	
	//Update
	//-----------------------
	void Update ()
	{
		if(victoire == true)
		{
			// Below the cap the XP animation runs every frame; at or above it, XP is skipped and
			// the bar is forced full.
			if(levelCar < levelCarMax)
			LevelXp();
			
			if(levelCar >= levelCarMax)
			{
				levelBarActu.sizeDelta = new Vector2(300, 21);
				bouttonGameAssem.transform.localPosition = new Vector3(0, 0, 0);
				continueV.animation.Play();
				animation.Play();
				levelBarAssem.animation.Play();
				
				// peuSetting makes the PlayerPrefs write happen only on the first frame, although
				// this block repeats every frame.
				if(peuSetting < 1)
				{
					if(PlayerPrefs.GetInt("CARCHOOSE") == 1)
					PlayerPrefs.SetInt("LEVELCAR1", levelCarMax);
					
					if(PlayerPrefs.GetInt("CARCHOOSE") == 2)
					PlayerPrefs.SetInt("LEVELCAR2", levelCarMax);
					
					peuSetting++;
				}
			}
		}
	}
	
	//MultiSet = Method
	//-----------------------
	public virtual void MultiSet() {
		// Zero AI gives x20, one gives x7 and two gives x5; other counts leave xpMultiVar
		// unchanged.
		if(gameManagerGet.nombreIa == 0)
		xpMultiVar = 20;
		
		if(gameManagerGet.nombreIa == 1)
		xpMultiVar = 7;
		
		if(gameManagerGet.nombreIa == 2)
		xpMultiVar = 5;
	}
	
	//LevelDone = Method
	//-----------------------
	public virtual void LevelDone() {
		// The bonus shrinks with the gap between the highest and current level: gap 0 gives 700, 1
		// gives 550, 2 gives 350, 3 gives 250, and 4 or more gives 100. A negative gap or an
		// unknown mode keeps the previous value.
		if(PlayerPrefs.GetString("MODE") == "Portal")
		{
			if((PlayerPrefs.GetInt("PORTALLEVELMAX") - PlayerPrefs.GetInt("PORTALLEVEL"))==1)
			levelDoneBonus = 550;
			if((PlayerPrefs.GetInt("PORTALLEVELMAX") - PlayerPrefs.GetInt("PORTALLEVEL"))==2)
			levelDoneBonus = 350;
			if((PlayerPrefs.GetInt("PORTALLEVELMAX") - PlayerPrefs.GetInt("PORTALLEVEL"))==3)
			levelDoneBonus = 250;
			if((PlayerPrefs.GetInt("PORTALLEVELMAX") - PlayerPrefs.GetInt("PORTALLEVEL"))>=4)
			levelDoneBonus = 100;
			if(PlayerPrefs.GetInt("PORTALLEVELMAX") == PlayerPrefs.GetInt("PORTALLEVEL"))
			levelDoneBonus = 700;
		}
		
		if(PlayerPrefs.GetString("MODE") == "SpeedRun")
		{
			if((PlayerPrefs.GetInt("SPEEDRUNLEVELMAX") - PlayerPrefs.GetInt("SPEEDRUNLEVEL"))==1)
			levelDoneBonus = 550;
			if((PlayerPrefs.GetInt("SPEEDRUNLEVELMAX") - PlayerPrefs.GetInt("SPEEDRUNLEVEL"))==2)
			levelDoneBonus = 350;
			if((PlayerPrefs.GetInt("SPEEDRUNLEVELMAX") - PlayerPrefs.GetInt("SPEEDRUNLEVEL"))==3)
			levelDoneBonus = 250;
			if((PlayerPrefs.GetInt("SPEEDRUNLEVELMAX") - PlayerPrefs.GetInt("SPEEDRUNLEVEL"))>=4)
			levelDoneBonus = 100;
			if(PlayerPrefs.GetInt("SPEEDRUNLEVELMAX") == PlayerPrefs.GetInt("SPEEDRUNLEVEL"))
			levelDoneBonus = 700;
		}
		
		if(PlayerPrefs.GetString("MODE") == "LongRoad")
		{
			if((PlayerPrefs.GetInt("LONGROADLEVELMAX") - PlayerPrefs.GetInt("LONGROADLEVEL"))==1)
			levelDoneBonus = 550;
			if((PlayerPrefs.GetInt("LONGROADLEVELMAX") - PlayerPrefs.GetInt("LONGROADLEVEL"))==2)
			levelDoneBonus = 350;
			if((PlayerPrefs.GetInt("LONGROADLEVELMAX") - PlayerPrefs.GetInt("LONGROADLEVEL"))==3)
			levelDoneBonus = 250;
			if((PlayerPrefs.GetInt("LONGROADLEVELMAX") - PlayerPrefs.GetInt("LONGROADLEVEL"))>=4)
			levelDoneBonus = 100;
			if(PlayerPrefs.GetInt("LONGROADLEVELMAX") == PlayerPrefs.GetInt("LONGROADLEVEL"))
			levelDoneBonus = 700;
		}
	}
	
	//LevelXp = Method
	//-----------------------
	public virtual void LevelXp() {
		// The bar width is set from the saved XP on the first call only.
		if(peu3 == 0)
		{
			levelBarActu.sizeDelta = new Vector2(xpBarTaille, 21);
			peu3++;
		}
		animation.Play();
		levelBarAssem.animation.Play();
		
		timeLeft.text = timeLeftVar.ToString("F1");
		xpTime.text = timeLeftVar.ToString("F1");
		
		xpMulti.text = "x "+xpMultiVar;
		
		levelDone.text = " +"+levelDoneBonus+" xp";
		
		// With a bonus of 350, 12.5 s left and x7, xpVar = 350 + 87.5 = 437.5.
		xpVar = levelDoneBonus + (timeLeftVar * xpMultiVar);
		xp.text = string.Empty + xpVar;
		
		// The texts update at once, but the XP is applied only after timer (2 s by default) has
		// run down.
		if(this.timer > 0)
			this.timer -= 1 * Time.deltaTime;
				
		if(this.timer <= 0)
		{
		
		if(levelCarXp + xpVar < 1000)
		{
			// TUTOXP is raised only if it is already positive, and only before the save clears
			// peu.
			if(peu == true && PlayerPrefs.GetInt("TUTOXP") > 0)
			PlayerPrefs.SetInt("TUTOXP", PlayerPrefs.GetInt("TUTOXP")+1);
			
			// The target is the start width plus xpVar * 0.3 px. The speed is half that distance
			// per second, so the fill takes about 2 s; 437.5 XP grows by 131.25 px.
			xpBarTaille = Mathf.MoveTowards(xpBarTaille, (xpBarTaille2 + (((xpVar)/1000)*300)), ((xpVar)/1000)*300/2 * Time.deltaTime);
			
			levelBarActu.sizeDelta = new Vector2(xpBarTaille, 21);
					
			//Take XP
			if(peu == true)
			{
				// peu makes the XP be added to the stored value once; later frames only animate.
				if(PlayerPrefs.GetInt("CARCHOOSE") == 1)
				PlayerPrefs.SetInt("LEVELCAR1XP", (int)(PlayerPrefs.GetInt("LEVELCAR1XP")+xpVar));
			
				if(PlayerPrefs.GetInt("CARCHOOSE") == 2)
				PlayerPrefs.SetInt("LEVELCAR2XP", (int)(PlayerPrefs.GetInt("LEVELCAR2XP")+xpVar));

				peu = false;
			}
				
				//Stop XP is End
				var endXpMove = xpBarTaille2 + (xpVar /1000*300);
				
				// Exact equality works because MoveTowards returns the target itself once it is
				// within one step.
				if(xpBarTaille == endXpMove)
				{
					bouttonGameAssem.transform.localPosition = new Vector3(0, 0, 0);
					continueV.animation.Play();
				}
		}
		
		
		if(levelCarXp + xpVar >= 1000)
		{
			float levelCarXp2 = levelCarXp + xpVar;
			// 800 saved + 437.5 earned = 1237.5, so numberInt = 1 level gained and remainXp =
			// 237.5 stays on the new bar.
			float numberLevelCar = levelCarXp2 / 1000;
			
			int numberInt = (int)numberLevelCar;
			float remainXp = levelCarXp2 - 1000 * numberInt;
			
			if(peu == true)
			{
				// In the level-up case, TUTOXP is raised without the positive check used below
				// 1000.
				PlayerPrefs.SetInt("TUTOXP", PlayerPrefs.GetInt("TUTOXP")+1);
				if(PlayerPrefs.GetInt("CARCHOOSE") == 1)
				{
					PlayerPrefs.SetInt("LEVELCAR1XP", (int)remainXp);
					PlayerPrefs.SetInt("LEVELCAR1", PlayerPrefs.GetInt("LEVELCAR1")+numberInt);
					// Each level gained adds 3 to the car's bonus counter.
					PlayerPrefs.SetInt("CAR1BONUS", PlayerPrefs.GetInt("CAR1BONUS")+(3*numberInt));
			
					peu = false;
				}
				
				if(PlayerPrefs.GetInt("CARCHOOSE") == 2)
				{
					PlayerPrefs.SetInt("LEVELCAR2XP", (int)remainXp);
					PlayerPrefs.SetInt("LEVELCAR2", PlayerPrefs.GetInt("LEVELCAR2")+numberInt);
					PlayerPrefs.SetInt("CAR2BONUS", PlayerPrefs.GetInt("CAR2BONUS")+(3*numberInt));
				
					peu = false;
				}
			}
			
			// In stage one, the current bar fills to 300 at 150 px/s. On reaching it, the level-up
			// sound plays, the bar and its base reset to 0, the level rises, and stage two starts.
			if((xpBarTaille <= 300) && (premierLancer == true))
			{
				xpBarTaille = Mathf.MoveTowards(xpBarTaille,300, 150*Time.deltaTime);
				
				levelBarActu.sizeDelta = new Vector2(xpBarTaille, 21);
				
				if(xpBarTaille == 300)
				{
					soundEffectGet2.SoundLevelUp();
					premierLancer = false;
					deuxiemeLancer = true;
					xpBarTaille = 0;
					
					xpBarTaille2 = 0;
					levelCar += 1;
					levelVictoireVarGet.Level();
				}
			}
			
			if(deuxiemeLancer == true)
			{
				// num counts the extra full bars already played. When numberInt is 1, the equality
				// below switches straight to stage three.
				if((num <= numberInt-1))
				{
					if(num < numberInt-1)
					{
						// xpBarTaille2 is 0 here, so each extra bar fills from 0 to 300.
						xpBarTaille = Mathf.MoveTowards(xpBarTaille,xpBarTaille2 + 300, 150 * Time.deltaTime);
						levelBarActu.sizeDelta = new Vector2(xpBarTaille, 21);
						
						if(xpBarTaille == xpBarTaille2 + 300)
						{
							soundEffectGet2.SoundLevelUp();
							xpBarTaille = 0;
							
							xpBarTaille2 = 0;
							levelCar += 1;
							levelVictoireVarGet.Level();
							
							num += 1;
							peu = false;
						}
					}
					
					if(num == numberInt-1)
					{
						xpBarTaille = 0;
						xpBarTaille2 = 0;
						deuxiemeLancer = false;
						troisiemeLancer = true;
					}
				}
			}
			
			if(troisiemeLancer == true)
			{
					// Stage three grows the leftover XP from 0 in about 2 s: 237.5 XP reaches
					// 71.25 px.
					xpBarTaille = Mathf.MoveTowards(xpBarTaille, (xpBarTaille2 + ((remainXp)/1000)*300), ((remainXp)/1000)*300/2 * Time.deltaTime);
					
					levelBarActu.sizeDelta = new Vector2(xpBarTaille, 21);
				
				// A 1 px margin ends the animation slightly before the exact target.
				if(xpBarTaille > (xpBarTaille2 + ((remainXp)/1000)*300 - 1))
				{
					bouttonGameAssem.transform.localPosition = new Vector3(0, 0, 0);
					continueV.animation.Play();
				}
			}
		}
		}
	}
}
