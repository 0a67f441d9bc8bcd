/*
 * A stage tile in the LongRoad level select, with its stage number taken from its collider name,
 * l1 to l20. Start makes sure at least stage 1 is unlocked, then Check styles the tile by
 * comparing its number to the saved highest unlocked stage. A click stores the mode and level
 * through SettingStage, but only for unlocked stages, and MenuCache then animates the menus. Main
 * looks up the objects that the click path uses by tag and name. PlayerPrefs is the only state
 * shared with other scenes.
 */
using UnityEngine;
using System.Collections;
using System;

using ExitGames.UtilityScripts;
using Random = UnityEngine.Random;
using Hashtable = ExitGames.Client.Photon.Hashtable;
using UnityEngine.UI;
 
public class longRoadStage : MonoBehaviour
{
	public GameObject effectS;
	public soundEffect soundEffectGet;
	public GameObject voiture;
	public rotationCar rotationCarGet;
	public GameObject menuPortal;
	public GameObject menuLongRoad;
	public GameObject menuSpeedrun;
	public GameObject menuXpAssem;
	public GameObject menuCredit;
	public GameObject menuSetting;
	public GameObject xpBarAssemCanvas;
	public GameObject cam2;
	 
	public void Start ()
	{
		// A missing key reads as 0, so a first launch unlocks stage 1; any value below 1 is raised
		// to 1 as well.
		if(PlayerPrefs.GetInt("LONGROADLEVELMAX") <=0) PlayerPrefs.SetInt("LONGROADLEVELMAX",1);
		// A collider name outside l1 to l20 matches none of these lines, so no Check call is made
		// and the tile keeps its own look.
		if (gameObject.collider.name == "l1") Check(1);
		if (gameObject.collider.name == "l2") Check(2);
		if (gameObject.collider.name == "l3") Check(3);
		if (gameObject.collider.name == "l4") Check(4);
		if (gameObject.collider.name == "l5") Check(5);
		if (gameObject.collider.name == "l6") Check(6);
		if (gameObject.collider.name == "l7") Check(7);
		if (gameObject.collider.name == "l8") Check(8);
		if (gameObject.collider.name == "l9") Check(9);
		if (gameObject.collider.name == "l10") Check(10);
		if (gameObject.collider.name == "l11") Check(11);
		if (gameObject.collider.name == "l12") Check(12);
		if (gameObject.collider.name == "l13") Check(13);
		if (gameObject.collider.name == "l14") Check(14);
		if (gameObject.collider.name == "l15") Check(15);
		if (gameObject.collider.name == "l16") Check(16);
		if (gameObject.collider.name == "l17") Check(17);
		if (gameObject.collider.name == "l18") Check(18);
		if (gameObject.collider.name == "l19") Check(19);
		if (gameObject.collider.name == "l20") Check(20);
	}
	 
	public void Update ()
	{
	}
	 
	public void OnMouseDown ()
	{
		// The same name-to-stage mapping is used here; the rotation flag and stage sound below run
		// on every click, even when SettingStage skips a locked stage.
		if (gameObject.collider.name == "l1") SettingStage(1);
		if (gameObject.collider.name == "l2") SettingStage(2);
		if (gameObject.collider.name == "l3") SettingStage(3);
		if (gameObject.collider.name == "l4") SettingStage(4);
		if (gameObject.collider.name == "l5") SettingStage(5);
		if (gameObject.collider.name == "l6") SettingStage(6);
		if (gameObject.collider.name == "l7") SettingStage(7);
		if (gameObject.collider.name == "l8") SettingStage(8);
		if (gameObject.collider.name == "l9") SettingStage(9);
		if (gameObject.collider.name == "l10") SettingStage(10);
		if (gameObject.collider.name == "l11") SettingStage(11);
		if (gameObject.collider.name == "l12") SettingStage(12);
		if (gameObject.collider.name == "l13") SettingStage(13);
		if (gameObject.collider.name == "l14") SettingStage(14);
		if (gameObject.collider.name == "l15") SettingStage(15);
		if (gameObject.collider.name == "l16") SettingStage(16);
		if (gameObject.collider.name == "l17") SettingStage(17);
		if (gameObject.collider.name == "l18") SettingStage(18);
		if (gameObject.collider.name == "l19") SettingStage(19);
		if (gameObject.collider.name == "l20") SettingStage(20);

 		// rota is set through the rotationCar class itself, not through the cached rotationCarGet
 		// instance.
 		rotationCar.rota=true;

		soundEffectGet.SoundStage();
	}
	 
	public void Apparence ()
	{
	}
	 
	public void SettingStage (int x)
	{
		// For example, with LONGROADLEVELMAX at 3, clicking l3 stores LONGROADLEVEL 3 and runs
		// MenuCache, while clicking l4 changes nothing here.
		if (x <= PlayerPrefs.GetInt("LONGROADLEVELMAX") )
		{
			PlayerPrefs.SetString("MODE","LongRoad");
			PlayerPrefs.SetInt("LONGROADLEVEL",x);
			MenuCache ();
		}
	}
	 
	/// <summary>
	/// Plays the XP assembly animations. The camera zoom runs only when the field of view is not
	/// already 40. A menu gets the disappearance animation only when its x position is 1 or less;
	/// menus with x above 1 are skipped.
	/// </summary>
	public void MenuCache ()
	{
		menuXpAssem.animation.Play();
		xpBarAssemCanvas.animation.Play("canvasXpAnimOn");
		if (cam2.camera.fieldOfView != 40) cam2.animation.Play("camZoom");
		if (menuPortal.transform.position.x <= 1)menuPortal.animation.Play("menuDisparition");
		if (menuLongRoad.transform.position.x <= 1)menuLongRoad.animation.Play("menuDisparition");
		if (menuSpeedrun.transform.position.x <= 1)menuSpeedrun.animation.Play("menuDisparition");
		if (menuCredit.transform.position.x <= 1) menuCredit.animation.Play("menuDisparition");
		if (menuSetting.transform.position.x <= 1) menuSetting.animation.Play("menuDisparition");
		xpBarAssemCanvas.animation.Play("canvasXpAnimOn");	
	}
	 
	public void Ani ()
	{
 		animation.Play();
	}
	 
	/// <summary>
	/// The three comparisons rule each other out. Above the max, the tile hides the renderer of the
	/// matching "lVar" object. At the max, it turns Specular with a red highlight and plays its
	/// animation. Below the max, it turns Specular with a black highlight. For example, with max 5:
	/// l5 turns red, l1 to l4 turn black, and l6 to l20 hide lVar6 to lVar20.
	/// </summary>
	public void Check (int x)
	{
		if (PlayerPrefs.GetInt("LONGROADLEVELMAX") < x)
		{
			var stageIconVar = GameObject.Find("lVar" + x);
			stageIconVar.renderer.enabled = false;
		}
		if( PlayerPrefs.GetInt("LONGROADLEVELMAX") == x)
		{	
			// The texture is cleared so that the flat specular colour shows.
			renderer.material.shader = Shader.Find("Specular");
			renderer.material.SetColor("_SpecColor", Color.red);
			renderer.material.mainTexture = null;
			Ani();
		}
		if( PlayerPrefs.GetInt("LONGROADLEVELMAX") > x)
		{
			renderer.material.shader = Shader.Find("Specular");
			renderer.material.SetColor("_SpecColor", Color.black);
			renderer.material.mainTexture = null;
		}
	}
	 
	/// <summary>
	/// Fills the fields that OnMouseDown and MenuCache dereference, looking them up by tag or by
	/// exact object name, so menuSpeedrun comes from an object named "menuSpeedRun".
	/// </summary>
	public void Main ()
	{
		effectS = GameObject.FindWithTag ("soundEffect");
		soundEffectGet = (soundEffect)effectS.GetComponent("soundEffect");

		voiture = GameObject.FindWithTag ("Player");
		rotationCarGet = (rotationCar)voiture.GetComponent("rotationCar");

		menuPortal = GameObject.Find ("menuPortal");
		menuLongRoad = GameObject.Find ("menuLongRoad");
		menuSpeedrun = GameObject.Find ("menuSpeedRun");
		menuXpAssem = GameObject.Find ("menuXpAssem");
		menuCredit = GameObject.Find ("menuCredit");
		menuSetting = GameObject.Find ("menuSetting");
		xpBarAssemCanvas = GameObject.Find ("xpBarAssemCanvas");
		cam2 = GameObject.Find ("Camera2");
	}
}
