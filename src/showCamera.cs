/*
 * Plays a level intro before a run starts. Start reads the mode and the SHOWORNOT preference, then
 * either flies the camera past three randomly chosen show points and runs a short READY/GO count,
 * or skips straight to a 3-2-1 countdown. The coroutines take the camera from SmoothFollow by
 * clearing the static SmoothFollow.start and give it back by setting it again. Around the fly-by
 * they hide and restore scene objects, show and then hide the mode/level title, and start the
 * timer and the game music when the count ends. Awake picks the indexes, Update moves the camera
 * while an anim flag is set, and Main fills the showCam and dir arrays those indexes read, so Main
 * must run before either of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class showCamera : MonoBehaviour
{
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
		public GameObject titreAssem;
		public Text Mode;
		public Text Titrelevel;
		public Text deconteText;
		public GameObject deconteCanvas;
		public string mode;
		public GameObject canvasBoutton;
		public uiFonction uiFonctionGet;
		public GameObject gameManagerS;
		public gameManagerScript gameManagerGet;
		public GameObject musicS;
		public music musicGet;
		public GameObject effectS;
		public soundEffect soundEffectGet;
		public GameObject effectS2;
		public soundEffect2 soundEffectGet2;
		public GameObject cam;
		public SmoothFollow SmoothFollowGet;
		public GameObject timerS;
		public timer timerGet;
		public GameObject showCam1;
		public GameObject showCam2;
		public GameObject showCam3;
		public GameObject showCam4;
		public GameObject showCam5;
		public GameObject showCam6;
		public GameObject showCam7;
		public GameObject showCam8;
		public GameObject showCam9;
		public GameObject showCam10;
		public GameObject showCam11;
		public GameObject showCam12;
		public GameObject showCam13;
		public GameObject showCam14;
		public GameObject showCam15;
		public GameObject showCam16;
		public GameObject showCam17;
		public GameObject showCam18;
		public GameObject showCam19;
		public GameObject showCam20;
		public GameObject AEteindre1Off;
		public GameObject AEteindre2Off;
		public GameObject AEteindre3Off;
		public GameObject AEteindre4Renderer;
		public GameObject AEteindre5Renderer;
		public GameObject AEteindre6Renderer;
		public GameObject AEteindre7Renderer;
		public GameObject AEteindre8Renderer;
		public GameObject AEteindre1Free;
		public GameObject AEteindre2Free;
		public GameObject AEteindre3Free;
		public GameObject AEteindre4Free;
		public GameObject AEteindre5Free;
		public GameObject AEteindre6Free;
		public GameObject AEteindre7Free;
		public GameObject AEteindre8Free;
		/// <summary>
		/// Each flag makes Update aim at and drift around one show point. The coroutines set only
		/// one of them at a time and clear it after its 4-second shot.
		/// </summary>
		public bool anim1;
		public bool anim2;
		public bool anim3;
		/// <summary>
		/// Indexes into showCam for the three shots. Awake draws them from Random.Range(0, 20), so
		/// each is 0 to 19 and matches the 20 entries Main builds. Two of them may pick the same
		/// point.
		/// </summary>
		public int showVar1;
		public int showVar2;
		public int showVar3;
		public GameObject[] showCam;
		/// <summary>
		/// The five drift directions, which Main copies into dir. Vector3.one has length √3, so
		/// that choice drifts about 1.73 times faster than the unit axes.
		/// </summary>
		private Vector3 dir1 = Vector3.up;
		private Vector3 dir2 = Vector3.right;
		private Vector3 dir3 = Vector3.left;
		private Vector3 dir4 = Vector3.back;
		private Vector3 dir5 = Vector3.one;
		/// <summary>
		/// Indexes into dir for the three shots, drawn as 0 to 4 to match its five entries.
		/// </summary>
		public int dirVar1;
		public int dirVar2;
		public int dirVar3;
		public Vector3[] dir;
		public bool showOrNot;
		public GameObject checkpointS;
		public checkpoint checkpointGet;

		public virtual void Awake ()
		{
						// The integer overload of Random.Range excludes its upper bound, so 20
						// yields 0 to 19.
						showVar1 = UnityEngine.Random.Range (0, 20);
						showVar2 = UnityEngine.Random.Range (0, 20);
						showVar3 = UnityEngine.Random.Range (0, 20);
						dirVar1 = UnityEngine.Random.Range (0, 5);
						dirVar2 = UnityEngine.Random.Range (0, 5);
						dirVar3 = UnityEngine.Random.Range (0, 5);
						// Cached mode string. CameraShow and ShowOrNot compare it with "SpeedRun",
						// while Start and TitreMontre read PlayerPrefs again.
						mode = PlayerPrefs.GetString ("MODE");

		}

		public virtual void Start ()
		{
						// Only the three level modes use the chance-based intro. SHOWORNOT 0 gives
						// a fly-by about 25% of the time and 1 gives it about 80% of the time. Any
						// other value starts nothing here.
						if (PlayerPrefs.GetString ("MODE") == "Portal" || PlayerPrefs.GetString ("MODE") == "LongRoad" || PlayerPrefs.GetString ("MODE") == "SpeedRun") {
								if (PlayerPrefs.GetInt ("SHOWORNOT") == 0)
										ShowOrNot ();
								if (PlayerPrefs.GetInt ("SHOWORNOT") == 1)
										ShowOrNot2 ();
						}
			
						// Free run always gets the fly-by, with its own set of hidden objects and
						// no countdown.
						if (PlayerPrefs.GetString ("MODE") == "FreeRun") {		
								AEteindreFreeRun ();
								StartCoroutine (CameraShowFree ());
						}
		}

		/// <summary>
		/// LookAt runs before Translate each frame, and Translate defaults to local space. The
		/// drift therefore follows the camera's freshly aimed axes, so the camera circles or closes
		/// on the target at 5 units per second instead of sliding along a fixed world line.
		/// </summary>
		public virtual void Update ()
		{
						if (anim1 == true) {
								this.transform.LookAt (showCam [showVar1].transform.position);
								this.transform.Translate (dir [dirVar1] * 5 * Time.deltaTime);
						}
						if (anim2 == true) {
								this.transform.LookAt (showCam [showVar2].transform.position);
								this.transform.Translate (dir [dirVar2] * 5 * Time.deltaTime);
						}
						if (anim3 == true) {
								this.transform.LookAt (showCam [showVar3].transform.position);
								this.transform.Translate (dir [dirVar3] * 5 * Time.deltaTime);
						}
		}

		/// <summary>
		/// The full intro takes 12 seconds of shots, then 2 more before the game music starts. The
		/// random value is drawn first so it can choose between the two game tracks at the end.
		/// </summary>
		public virtual IEnumerator CameraShow ()
		{
						float random;
						random = UnityEngine.Random.value;

						musicIntro1.Play ();

						deconteCanvas.SetActive (false);
						// Stops SmoothFollow from moving the camera so the shot positions set
						// below aren't overridden.
						SmoothFollow.start = false;
						AEteindre ();
						TitreMontre ();


						// Each shot starts from an offset of 50–199 units on x and z and 20–99 on
						// y from the target. For example, a target at (10, 0, 10) with draws of
						// 60, 30 and 120 places the camera at (70, 30, 130).
						this.transform.position = new Vector3 (showCam [showVar1].transform.position.x + UnityEngine.Random.Range (50, 200), showCam [showVar1].transform.position.y + UnityEngine.Random.Range (20, 100), showCam [showVar1].transform.position.z + UnityEngine.Random.Range (50, 200));
						anim1 = true;
						yield return new WaitForSeconds (4);
						anim1 = false;
			

						this.transform.position = new Vector3 (showCam [showVar2].transform.position.x + UnityEngine.Random.Range (50, 200), showCam [showVar2].transform.position.y + UnityEngine.Random.Range (20, 100), showCam [showVar2].transform.position.z + UnityEngine.Random.Range (50, 200));
						anim2 = true;	
			
						yield return new WaitForSeconds (4);
						anim2 = false;
			
	
						this.transform.position = new Vector3 (showCam [showVar3].transform.position.x + UnityEngine.Random.Range (50, 200), showCam [showVar3].transform.position.y + UnityEngine.Random.Range (20, 100), showCam [showVar3].transform.position.z + UnityEngine.Random.Range (50, 200));
						anim3 = true;
						yield return new WaitForSeconds (4);
						anim3 = false;

						// Handing the camera back before Allumer lets the follow resume as the
						// hidden objects reappear.
						SmoothFollow.start = true;

						musicIntro1.Stop ();
						musicIntro2.Stop ();
						musicIntro3.Stop ();

						soundEffectGet2.SoundGong ();
						TitreCache ();
						Allumer ();

						deconteCanvas.SetActive (true);
						// DeconteCourt runs alongside the rest of this coroutine. Its READY lands
						// about when the Go sound plays below, and its GO and timer start land
						// about when the game music starts.
						StartCoroutine (DeconteCourt ());

						// In speed run the checkpoint setup happens at the same point in both
						// branches of ShowOrNot.
						if (mode == "SpeedRun")
								gameManagerGet.SpeedCheckpoint ();
	
						yield return new WaitForSeconds (1);
						soundEffectGet2.SoundGo ();
						yield return new WaitForSeconds (1);
						// The two tests together cover every value, so exactly one track plays.
						if (random < 0.5) musicGame1.Play ();
						if (random >= 0.5) musicGame2.Play ();
		}

		/// <summary>
		/// Same three-shot sequence as CameraShow, but it doesn't hide objects, show the countdown
		/// canvas or start the timer, and it ends on the free-run track.
		/// </summary>
		public virtual IEnumerator CameraShowFree ()
		{
						float random;
						random = UnityEngine.Random.value;

						deconteCanvas.SetActive (false);
						SmoothFollow.start = false;
						TitreMontre ();



						this.transform.position = new Vector3 (showCam [showVar1].transform.position.x + UnityEngine.Random.Range (50, 200), showCam [showVar1].transform.position.y + UnityEngine.Random.Range (20, 100), showCam [showVar1].transform.position.z + UnityEngine.Random.Range (50, 200));
						anim1 = true;
						yield return new WaitForSeconds (4);
						anim1 = false;
			
			
						this.transform.position = new Vector3 (showCam [showVar2].transform.position.x + UnityEngine.Random.Range (50, 200), showCam [showVar2].transform.position.y + UnityEngine.Random.Range (20, 100), showCam [showVar2].transform.position.z + UnityEngine.Random.Range (50, 200));
						anim2 = true;	
			
						yield return new WaitForSeconds (4);
						anim2 = false;
			
			
						this.transform.position = new Vector3 (showCam [showVar3].transform.position.x + UnityEngine.Random.Range (50, 200), showCam [showVar3].transform.position.y + UnityEngine.Random.Range (20, 100), showCam [showVar3].transform.position.z + UnityEngine.Random.Range (50, 200));
						anim3 = true;
						yield return new WaitForSeconds (4);
						anim3 = false;
			
						SmoothFollow.start = true;
			
						// Stops all three intro sources even though this path never starts
						// musicIntro1.
						musicIntro1.Stop ();
						musicIntro2.Stop ();
						musicIntro3.Stop ();

						soundEffectGet2.SoundGong ();
			
						TitreCache ();
			
						yield return new WaitForSeconds (1);
						soundEffectGet2.SoundGo ();
						yield return new WaitForSeconds (1);

						musicFreeRun.Play ();
		}

		/// <summary>
		/// Everything hidden here must be undone by Allumer. The fifth object is shifted to local x
		/// = 5000 instead of being deactivated.
		/// </summary>
		public virtual void AEteindre ()
		{
						AEteindre1Off.SetActive (false);
						AEteindre2Off.SetActive (false);
						AEteindre3Off.SetActive (false);
						AEteindre4Renderer.renderer.enabled = false;

						Vector3 temp = AEteindre5Renderer.transform.localPosition;
						temp.x = 5000;
						AEteindre5Renderer.transform.localPosition = temp;
		}

		/// <summary>
		/// Free run hides only objects 1–4, 7 and 8 of its set, and nothing in this class restores
		/// them.
		/// </summary>
		public virtual void AEteindreFreeRun ()
		{
						AEteindre1Free.SetActive (false);
						AEteindre2Free.SetActive (false);
						AEteindre3Free.SetActive (false);
						AEteindre4Free.SetActive (false);
						AEteindre7Free.SetActive (false);
						AEteindre8Free.SetActive (false);
		}

		/// <summary>
		/// Sets local x back to 0, not to the value it had before AEteindre, so that object is
		/// expected to rest at local x = 0.
		/// </summary>
		public virtual void Allumer ()
		{
						AEteindre1Off.SetActive (true);
						AEteindre2Off.SetActive (true);
						AEteindre3Off.SetActive (true);
						AEteindre4Renderer.renderer.enabled = true;
			
						Vector3 temp = AEteindre5Renderer.transform.localPosition;
						temp.x = 0;
						AEteindre5Renderer.transform.localPosition = temp;
		}

		/// <summary>
		/// Values above 0.75 run the fly-by, which happens about 25% of the time. Otherwise it
		/// restores objects, hands the camera back, hides the title and starts the full 3-2-1
		/// countdown at once.
		/// </summary>
		public virtual void ShowOrNot ()
		{

						float random;
						random = UnityEngine.Random.value;
			
						if (random > 0.75) StartCoroutine (CameraShow ());
						if (random <= 0.75) {
								Allumer ();
								SmoothFollow.start = true;
								TitreCache ();
								StartCoroutine (Deconte ());

								if (mode == "SpeedRun")
										gameManagerGet.SpeedCheckpoint ();
						}

		}

		public virtual void ShowOrNot2 ()
		{
						float random;
						random = UnityEngine.Random.value;
						// The same split as ShowOrNot, with the threshold at 0.2, so the fly-by
						// runs about 80% of the time.
						if (random > 0.2) StartCoroutine (CameraShow ());
						if (random <= 0.2) {
							Allumer ();
							SmoothFollow.start = true;
							TitreCache ();
							StartCoroutine (Deconte ());
							if (mode == "SpeedRun")
								gameManagerGet.SpeedCheckpoint ();
						}
		}

		/// <summary>
		/// Fills the title for the stored mode and its saved level, such as "Level 3". An
		/// unrecognised mode leaves both texts as they are.
		/// </summary>
		public virtual void TitreMontre ()
		{
						if (PlayerPrefs.GetString ("MODE") == "Portal") {
								Mode.text = "MODE PORTAL";
								Titrelevel.text = "Level " + PlayerPrefs.GetInt ("PORTALLEVEL");
						}
						if (PlayerPrefs.GetString ("MODE") == "LongRoad") {
								Mode.text = "MODE LONG ROAD";
								Titrelevel.text = "Level " + PlayerPrefs.GetInt ("LONGROADLEVEL");
						}
						if (PlayerPrefs.GetString ("MODE") == "SpeedRun") {
								Mode.text = "MODE SPEED RUN";
								Titrelevel.text = "Level " + PlayerPrefs.GetInt ("SPEEDRUNLEVEL");
						}
						if (PlayerPrefs.GetString ("MODE") == "FreeRun") {
								Mode.text = "MODE FREE RUN";
								Titrelevel.text = string.Empty;
						}
		}

		public virtual void TitreCache ()
		{
				// Deactivates the whole title object rather than clearing its texts.
				titreAssem.SetActive (false);
		}

		/// <summary>
		/// Takes about four seconds in all. Gong, then 3, 2 and 1 one second apart; the Go sound
		/// plays with 1; GO appears a second later together with the timer start. The canvas hides
		/// and the game track starts one second after that.
		/// </summary>
		public virtual IEnumerator Deconte ()
		{
						float random;
						random = UnityEngine.Random.value;
						soundEffectGet2.SoundGong ();
						// The uiFonction component stays disabled until GO, so its behaviour is
						// blocked during the count.
						uiFonctionGet.enabled = false;
						deconteText.text = "3";
						yield return new WaitForSeconds (1);
						deconteText.text = "2";
						yield return new WaitForSeconds (1);
						deconteText.text = "1";

						soundEffectGet2.SoundGo ();
						yield return new WaitForSeconds (1);
						deconteText.text = "GO";
						timerGet.GameStart ();
						uiFonctionGet.enabled = true;

						yield return new WaitForSeconds (1);

						deconteCanvas.SetActive (false);

						if (random < 0.5) musicGame1.Play ();
						if (random >= 0.5) musicGame2.Play ();
		}

		public virtual IEnumerator DeconteCourt ()
		{

						// Shorter count used after the fly-by: READY after one second, GO one
						// second later with the timer start, then the canvas hides. CameraShow
						// plays the sounds and music itself.
						uiFonctionGet.enabled = false;
						yield return new WaitForSeconds (1);
						deconteText.text = "READY";
						yield return new WaitForSeconds (1);
						deconteText.text = "GO";
						timerGet.GameStart ();
						uiFonctionGet.enabled = true;
						
						yield return new WaitForSeconds (1);
						
						deconteCanvas.SetActive (false);
		}

		public virtual void Main ()
		{
						// Every lookup below runs once and depends on objects carrying these exact
						// tags or names; GetComponent results are cast straight to the script
						// types.
						uiFonctionGet = (uiFonction)canvasBoutton.GetComponent ("uiFonction");
						gameManagerS = GameObject.FindWithTag ("gameManager");
						gameManagerGet = (gameManagerScript)gameManagerS.GetComponent (typeof(gameManagerScript));
						musicS = GameObject.FindWithTag ("music");
						musicGet = (music)musicS.GetComponent (typeof(music));
						effectS = GameObject.FindWithTag ("soundEffect");
						soundEffectGet = (soundEffect)effectS.GetComponent ("soundEffect");
						effectS2 = GameObject.FindWithTag ("soundEffect2");
						soundEffectGet2 = (soundEffect2)effectS2.GetComponent ("soundEffect2");
						cam = GameObject.FindWithTag ("MainCamera");
						SmoothFollowGet = (SmoothFollow)cam.GetComponent (typeof(SmoothFollow));
						timerS = GameObject.FindWithTag ("timerTag");
						timerGet = (timer)timerS.GetComponent (typeof(timer));

						showCam1 = GameObject.Find ("showCam1");
						showCam2 = GameObject.Find ("showCam2");
						showCam3 = GameObject.Find ("showCam3");
						showCam4 = GameObject.Find ("showCam4");
						showCam5 = GameObject.Find ("showCam5");
						showCam6 = GameObject.Find ("showCam6");
						showCam7 = GameObject.Find ("showCam7");
						showCam8 = GameObject.Find ("showCam8");
						showCam9 = GameObject.Find ("showCam9");
						showCam10 = GameObject.Find ("showCam10");
						showCam11 = GameObject.Find ("showCam11");
						showCam12 = GameObject.Find ("showCam12");
						showCam13 = GameObject.Find ("showCam13");
						showCam14 = GameObject.Find ("showCam14");
						showCam15 = GameObject.Find ("showCam15");
						showCam16 = GameObject.Find ("showCam16");
						showCam17 = GameObject.Find ("showCam17");
						showCam18 = GameObject.Find ("showCam18");
						showCam19 = GameObject.Find ("showCam19");
						showCam20 = GameObject.Find ("showCam20");

						// The order here fixes what each showVar index means, so index 0 is
						// showCam1.
						showCam = new GameObject[] { showCam1, showCam2, showCam3, showCam4, showCam5, showCam6, showCam7, showCam8, showCam9, showCam10, showCam11, showCam12, showCam13, showCam14, showCam15, showCam16, showCam17, showCam18, showCam19, showCam20 };
						dir = new Vector3[] { dir1, dir2, dir3, dir4, dir5 };
		}
}
