/*
 * Applies and saves the graphics tier, screen resolution and music mute state through PlayerPrefs.
 * Awake reads the stored full size from WIDTH and HEIGHT and applies the saved RESOLUTION step
 * before Start runs. Start then sets the sliders and the toggle from the saved keys and applies
 * the saved quality tier. While uiFonctionGet.pauseBool is true, Update applies the tier chosen on
 * the quality slider every frame, saves it and resizes the screen from the resolu slider. Main
 * fills uiFonctionGet from canvasBoutton, and Update needs it set. Quit and Restart clear the
 * global pause state before loading another scene.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using UnityEngine.UI;


//	Gere la réglage graphique et stockage des dimensions
//	Gere le réglage audio
//	Gere pause + fausse loading

[System.Serializable]
public class pauseEtOptionTuto : MonoBehaviour
{

	/// <summary>
	/// Each tier method sets the far clip plane of this camera, from 3000 at the lowest tier to
	/// 15000 at the upper tiers.
	/// </summary>
	public  Camera						cam;

 	public 	Text 						graphism;
	public 	Text 						resolutionText;
	/// <summary>
	/// Whole values 1 to 7 select a tier, from UltraLow to UltraMax; any other value applies
	/// nothing.
	/// </summary>
	public 	Slider						quality;
	/// <summary>
	/// Steps 0 to 10 below full size: 0 is the stored full resolution and 10 is half of it.
	/// </summary>
	public 	Slider						resolu;

	public 	GameObject					fakeLoading;

	/// <summary>
	/// On means music plays; this is saved as MUSIC 0, and off is saved as 1.
	/// </summary>
	public	Toggle						music;
	/// <summary>
	/// All seven sources are always muted or unmuted together.
	/// </summary>
	public	AudioSource					musicSource1;
	public	AudioSource					musicSource2;
	public	AudioSource					musicSource3;
	public	AudioSource					musicSource4;
	public	AudioSource					musicSource5;
	public	AudioSource					musicSource6;
	public	AudioSource					musicSource7;

	public	GameObject					canvasBoutton;

	public	uiFonction					uiFonctionGet;

	/// <summary>
	/// Full screen size read from WIDTH and HEIGHT; if those keys were never saved, GetInt yields 0
	/// and so do these.
	/// </summary>
	public	int							sWidth;
	public	int							SHeight;

	/// <summary>
	/// Both flare objects are shown only by High2, Ultra and UltraMax.
	/// </summary>
	public	GameObject					flare;
	public	GameObject					cameraFlare;
		


	/// <summary>
	/// The step passed is 10 minus the saved value, so a saved 0 gives x = 10 (full size) and a
	/// saved 10 gives x = 0 (half size).
	/// </summary>
	public virtual	void Awake()										// recupere stockage des dimensions
	{
		sWidth 							= PlayerPrefs.GetInt("WIDTH");
		SHeight							= PlayerPrefs.GetInt("HEIGHT"); 
		ResolutionScreen(10 - PlayerPrefs.GetInt("RESOLUTION"));
	}


	/// <summary>
	/// A MUSIC value other than 0 or 1 leaves the toggle as set in the scene. A QUALITY of 0, which
	/// is what an unsaved key returns, applies no tier at all.
	/// </summary>
	public virtual	void Start()											// initialise la page option (slider > réglage)
	{
		resolu.value 										= PlayerPrefs.GetInt("RESOLUTION");
		quality.value 										= PlayerPrefs.GetInt("QUALITY");
		if (PlayerPrefs.GetInt("MUSIC")						== 0)
			music.isOn 										= true;
		if (PlayerPrefs.GetInt("MUSIC")						== 1)
			music.isOn 										= false;
		if (PlayerPrefs.GetInt("QUALITY") 					== 1)
			UltraLow();
		if (PlayerPrefs.GetInt("QUALITY") 					== 2)
			Low();
		if (PlayerPrefs.GetInt("QUALITY") 					== 3)
			Medium();
		if (PlayerPrefs.GetInt("QUALITY") 					== 4)
			High();
		if (PlayerPrefs.GetInt("QUALITY") 					== 5)
			High2();
		if (PlayerPrefs.GetInt("QUALITY") 					== 6)
			Ultra();
		if (PlayerPrefs.GetInt("QUALITY") 					== 7)
			UltraMax();
	}




	/// <summary>
	/// The float slider value is compared against whole numbers, so a fractional value matches no
	/// branch. The chosen tier is applied and written to PlayerPrefs on every paused frame, not
	/// only when the slider moves.
	/// </summary>
	public virtual	void Update()										//gere les graphisme si on est pause
	{
		if (uiFonctionGet.pauseBool)
		{										
			if (quality.value == 1)
			{							
				UltraLow();	
				PlayerPrefs.SetInt("QUALITY", 1);						
				graphism.text 								= "==>Low2";
			}
			if (quality.value 									== 2)
			{									
				Low();
				PlayerPrefs.SetInt("QUALITY", 2);
				graphism.text 								= "==>Low1";
			}
			if (quality.value 									== 3)
			{									
				Medium();									
				PlayerPrefs.SetInt("QUALITY", 3);
				graphism.text 								= "==>Medium";
			}
			if (quality.value 									== 4)
			{									
				High();											
				PlayerPrefs.SetInt("QUALITY", 4);
				graphism.text 								= "==>Normal";
			}
			if (quality.value 									== 5)
			{									
				High2();										
				PlayerPrefs.SetInt("QUALITY", 5);
				graphism.text 								= "==>High";
			}
			if (quality.value 									== 6)
			{									
				Ultra();											
				PlayerPrefs.SetInt("QUALITY", 6);
				graphism.text 								= "==>Ultra";
			}

			if (quality.value 									== 7)
			{									
				UltraMax();											
				PlayerPrefs.SetInt("QUALITY", 7);
				graphism.text 								= "==>UltraMax";
			}
			// The resolution is reapplied on every paused frame; for example, resolu 3 gives x =
			// 7.
			ResolutionScreen((int)(10 - resolu.value));
			if (resolu.value 									==	0)
				resolutionText.text								= "Full Resolution";
			if (resolu.value 									== 	1)
				resolutionText.text								= "Resolution -1";
			if (resolu.value 									==	2)
				resolutionText.text								= "Resolution -2";
			if (resolu.value 									== 	3)
				resolutionText.text								= "Resolution -3";
			if (resolu.value 									==	4)
				resolutionText.text								= "Resolution -4";
			if (resolu.value 									== 	5)
				resolutionText.text								= "Resolution -5";
			if (resolu.value 									== 	6)
				resolutionText.text								= "Resolution -6";
			if (resolu.value 									== 	7)
				resolutionText.text								= "Resolution -7";
			if (resolu.value 									== 	8)
				resolutionText.text								= "Resolution -8";
			if (resolu.value 									== 	9)
				resolutionText.text								= "Resolution -9";
			if (resolu.value 									== 	10)
				resolutionText.text								= "Half Resolution";
		}
	}




	
	/// <summary>
	/// Lowest tier: no terrain detail, shadows off and flares hidden. The tiers raise detail
	/// density 0, 0.3, 0.6, 0.7, 1 and far clip 3000, 4000, 5000, 15000. Each tier needs an active
	/// terrain in the loaded scene.
	/// </summary>
	public virtual	void UltraLow()										// reglage palier plus bas
	{
		Terrain.activeTerrain.detailObjectDensity				= 	0;
		Terrain.activeTerrain.detailObjectDistance				= 	0;
		Terrain.activeTerrain.treeBillboardDistance 			= 	100;
		Terrain.activeTerrain.treeDistance 						=	1000;
		cam.farClipPlane 										= 	3000;
		QualitySettings.shadowDistance							=	0;
		flare.SetActive(false);
		cameraFlare.SetActive(false);
	}

	
	public virtual	void Low()											// reglage palier suivant
	{
		Terrain.activeTerrain.detailObjectDensity				= 	0.3F;
		Terrain.activeTerrain.detailObjectDistance				= 	80;
		Terrain.activeTerrain.treeBillboardDistance 			= 	100;
		Terrain.activeTerrain.treeDistance 						=	1000;
		cam.farClipPlane 										= 	4000;
		QualitySettings.shadowDistance							=	0;
		flare.SetActive(false);
		cameraFlare.SetActive(false);
	}


	public virtual	void Medium()										// reglage « normal »
	{
		Terrain.activeTerrain.detailObjectDensity				= 	0.6F;
		Terrain.activeTerrain.detailObjectDistance				= 	160;
		Terrain.activeTerrain.treeBillboardDistance 			= 	100;
		Terrain.activeTerrain.treeDistance 						=	1500;
		cam.farClipPlane 										= 	5000;
		QualitySettings.shadowDistance							=	0;
		flare.SetActive(false);
		cameraFlare.SetActive(false);
	}

	public virtual	void High()											// reglage palier suivant
	{
		Terrain.activeTerrain.detailObjectDensity 				= 	0.7F;
		Terrain.activeTerrain.detailObjectDistance 				= 	180;
		Terrain.activeTerrain.treeBillboardDistance 			= 	120;
		Terrain.activeTerrain.treeDistance 						= 	2000;
		cam.farClipPlane 										= 	15000;
		QualitySettings.shadowDistance							=	0;
		flare.SetActive(false);
		cameraFlare.SetActive(false);
	}

	public virtual	void High2()										// reglage palier suivant
	{
		Terrain.activeTerrain.detailObjectDensity 				= 	1;
		Terrain.activeTerrain.detailObjectDistance 				= 	200;
		Terrain.activeTerrain.treeBillboardDistance 			= 	150;
		Terrain.activeTerrain.treeDistance 						= 	2000;
		cam.farClipPlane 										= 	15000;
		QualitySettings.shadowDistance							=	0;
		flare.SetActive(true);
		cameraFlare.SetActive(true);
	}

	/// <summary>
	/// Shadows are drawn only here (distance 150) and in UltraMax (200); every lower tier sets the
	/// distance to 0.
	/// </summary>
	public virtual	void Ultra()										// reglage palier suivant
	{
		Terrain.activeTerrain.detailObjectDensity 				= 	1;
		Terrain.activeTerrain.detailObjectDistance 				= 	250;
		Terrain.activeTerrain.treeBillboardDistance 			= 	200;
		Terrain.activeTerrain.treeDistance 						=	2000;
		cam.farClipPlane 										= 	15000;
		QualitySettings.shadowDistance							=	150;
		flare.SetActive(true);
		cameraFlare.SetActive(true);
	}

	/// <summary>
	/// Identical to Ultra except for the longer shadow distance.
	/// </summary>
	public virtual	void UltraMax()										// reglage palier suivant
	{
		Terrain.activeTerrain.detailObjectDensity 				= 	1;
		Terrain.activeTerrain.detailObjectDistance 				= 	250;
		Terrain.activeTerrain.treeBillboardDistance 			= 	200;
		Terrain.activeTerrain.treeDistance 						=	2000;
		cam.farClipPlane 										= 	15000;
		QualitySettings.shadowDistance							=	200;
		flare.SetActive(true);
		cameraFlare.SetActive(true);
	}



	/// <summary>
	/// Time.timeScale and AudioListener.pause are global and last across scene loads, so both are
	/// reset before leaving.
	/// </summary>
	public virtual	void Quit()											// charger la page de chargement
	{
		AudioListener.pause 									= false;
		Time.timeScale 											= 1.0F;
		Application.LoadLevel("LoadingPage2");
	}




	/// <summary>
	/// Resets the pause state, shows fakeLoading at local x 0, moves this object to local x 2998,
	/// then loads Scene1.
	/// </summary>
	public virtual	void Restart()										// charger page false loading
	{
		AudioListener.pause 									= 	false;
		Time.timeScale 											= 	1.0F;
		fakeLoading.SetActive(true);
		Vector3 fakePos 										= 	fakeLoading.transform.localPosition;
		fakePos.x 												= 	0;
		fakeLoading.transform.localPosition 					= 	fakePos;
		Vector3 pos 											= 	transform.localPosition;
		pos.x 													= 	2998;
		transform.localPosition 								= 	pos;
		Application.LoadLevel("Scene1");
	}

	/// <summary>
	/// Same effect as Music with the toggle on, but the toggle itself is not read.
	/// </summary>
	public virtual	void MusicOn()										// le contraire du dessous
	{
		musicSource1.mute 										= false;
		musicSource2.mute 										= false;
		musicSource3.mute 										= false;
		musicSource4.mute 										= false;
		musicSource5.mute 										= false;
		musicSource6.mute 										= false;
		musicSource7.mute 										= false;
		PlayerPrefs.SetInt("MUSIC", 0);
	}

	public virtual	void MusicOff()										// couper toute la musique
	{
		musicSource1.mute 										= true;
		musicSource2.mute 										= true;
		musicSource3.mute 										= true;
		musicSource4.mute 										= true;
		musicSource5.mute 										= true;
		musicSource6.mute 										= true;
		musicSource7.mute 										= true;
		PlayerPrefs.SetInt("MUSIC", 1);
	}

	/// <summary>
	/// The two branches exclude each other, so exactly one runs, and the saved MUSIC value always
	/// matches the mute state.
	/// </summary>
	public virtual	void Music()										// gere la toggle audio et stockage des donnees
	{
		if (music.isOn)
		{
			musicSource1.mute 											= false;
			musicSource2.mute 											= false;
			musicSource3.mute 											= false;
			musicSource4.mute 											= false;
			musicSource5.mute 											= false;
			musicSource6.mute 											= false;
			musicSource7.mute 											= false;
			PlayerPrefs.SetInt("MUSIC", 0);
		}
		if (!music.isOn)
		{
			musicSource1.mute 											= true;
			musicSource2.mute 											= true;
			musicSource3.mute 											= true;
			musicSource4.mute 											= true;
			musicSource5.mute 											= true;
			musicSource6.mute 											= true;
			musicSource7.mute 											= true;
			PlayerPrefs.SetInt("MUSIC", 1);
		}
	}

	/// <summary>
	/// Integer division truncates each step. For sWidth 1920 and x = 7: 1920/2 = 960, 960/10 = 96,
	/// 96*7 = 672, so the width is 1632. At x = 10 the stored size is used directly, because the
	/// formula can fall short: for 1366 it gives 683 + 680 = 1363. The screen is always set to full
	/// screen.
	/// </summary>
	public virtual	void ResolutionScreen(int x)							// reglage resolution
	{
		var varWidth 														= sWidth/2 + sWidth/2/10 * x;
		var varHeight 														= SHeight/2 + SHeight/2/10 * x;
		if (x == 10)
			Screen.SetResolution(sWidth, SHeight, true);
		if (x != 10)
			Screen.SetResolution(varWidth, varHeight, true);
	}


	public virtual void Main()
    {
    	uiFonctionGet														= (uiFonction) canvasBoutton.GetComponent(typeof(uiFonction));
    }
}
