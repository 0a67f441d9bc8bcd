/*
 * Level-select portal on the map, identified by its collider's name, "p1" to "p20". Start makes
 * PORTALLEVELMAX at least 1, then colors the portal through Check. A click passes the level to
 * SettingStage, which saves the Portal mode and the level only if that level is unlocked, then
 * hides the menus through MenuCache. Main fills the sound, car and menu references by tag and by
 * name.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using UnityEngine.UI;

//	Gere le clic des niveau portail
// 	Gere l'affichage couleur des portails sur la map (rouge, noir)


[System.Serializable]
public class portalStage : MonoBehaviour
{

 	public	GameObject						effectS;
	public	soundEffect						soundEffectGet;

	public	GameObject						voiture;
	public	rotationCar						rotationCarGet;

	/// <summary>
	/// MenuCache plays the disappearance animation on each of these whose world x is 1 or less.
	/// </summary>
	public	GameObject						menuPortal;
	public	GameObject						menuLongRoad;
	public	GameObject						menuSpeedrun;
	public	GameObject						menuXpAssem;
	public	GameObject						menuCredit;
	public	GameObject						menuSetting;

	public	GameObject						xpBarAssemCanvas;

	public	GameObject						cam2;



	public virtual	void Start()
	{

		// GetInt returns 0 for an unsaved key, so on first launch level 1 becomes unlocked.
		if (PlayerPrefs.GetInt("PORTALLEVELMAX") <=0)
			PlayerPrefs.SetInt("PORTALLEVELMAX", 1);
		// A name outside p1 to p20 calls no Check, so the portal keeps its material.
		if (gameObject.collider.name == "p1")
			Check(1);
		if (gameObject.collider.name == "p2")
			Check(2);
		if (gameObject.collider.name == "p3")
			Check(3);
		if (gameObject.collider.name == "p4")
			Check(4);
		if (gameObject.collider.name == "p5")
			Check(5);
		if (gameObject.collider.name == "p6")
			Check(6);
		if (gameObject.collider.name == "p7")
			Check(7);
		if (gameObject.collider.name == "p8")
			Check(8);
		if (gameObject.collider.name == "p9")
			Check(9);
		if (gameObject.collider.name == "p10")
			Check(10);
		if (gameObject.collider.name == "p11")
			Check(11);
		if (gameObject.collider.name == "p12")
			Check(12);
		if (gameObject.collider.name == "p13")
			Check(13);
		if (gameObject.collider.name == "p14")
			Check(14);
		if (gameObject.collider.name == "p15")
			Check(15);
		if (gameObject.collider.name == "p16")
			Check(16);
		if (gameObject.collider.name == "p17")
			Check(17);
		if (gameObject.collider.name == "p18")
			Check(18);
		if (gameObject.collider.name == "p19")
			Check(19);
		if (gameObject.collider.name == "p20")
			Check(20);
	}

	public virtual	void Update()
	{
	}

	public virtual	void OnMouseDown()									// clic sur le portail (varie selon son nom)
	{
		if (gameObject.collider.name == "p1")
			SettingStage(1);
		if (gameObject.collider.name == "p2")
			SettingStage(2);
		if (gameObject.collider.name == "p3")
			SettingStage(3);
		if (gameObject.collider.name == "p4")
			SettingStage(4);
		if (gameObject.collider.name == "p5")
			SettingStage(5);
		if (gameObject.collider.name == "p6")
			SettingStage(6);
		if (gameObject.collider.name == "p7")
			SettingStage(7);
		if (gameObject.collider.name == "p8")
			SettingStage(8);
		if (gameObject.collider.name == "p9")
			SettingStage(9);
		if (gameObject.collider.name == "p10")
			SettingStage(10);
		if (gameObject.collider.name == "p11")
			SettingStage(11);
		if (gameObject.collider.name == "p12")
			SettingStage(12);
		if (gameObject.collider.name == "p13")
			SettingStage(13);
		if (gameObject.collider.name == "p14")
			SettingStage(14);
		if (gameObject.collider.name == "p15")
			SettingStage(15);
		if (gameObject.collider.name == "p16")
			SettingStage(16);
		if (gameObject.collider.name == "p17")
			SettingStage(17);
		if (gameObject.collider.name == "p18")
			SettingStage(18);
		if (gameObject.collider.name == "p19")
			SettingStage(19);
		if (gameObject.collider.name == "p20")
			SettingStage(20);
		// The car rotation flag and the stage sound are set on every click, even when the level is
		// locked and nothing else changes.
		rotationCar.rota											= 	true;															// rotation de la voiture
		soundEffectGet.SoundStage();																// son
		}

	public virtual	void Apparence()
	{
	}


	/// <summary>
	/// Example with PORTALLEVELMAX 5: clicking p6 stores nothing and leaves the menus in place;
	/// clicking p3 stores MODE "Portal" and PORTALLEVEL 3, then hides the menus.
	/// </summary>
	public virtual void SettingStage(int x)							// mode de jeu sur portail et vérification des stages débloqué
	{
		if (x						<= PlayerPrefs.GetInt("PORTALLEVELMAX"))
		{
			PlayerPrefs.SetString("MODE", "Portal");
			PlayerPrefs.SetInt("PORTALLEVEL", x);
			MenuCache();																				// lance la dispsarition des menus
		}
	}		

	public virtual	void MenuCache()									// gestion des menus
	{

		menuXpAssem.animation.Play();
		xpBarAssemCanvas.animation.Play("canvasXpAnimOn");
		// The zoom animation plays only when the field of view is not exactly 40.
		if (cam2.camera.fieldOfView							!= 40)
			cam2.animation.Play("camZoom");
		if (!(menuPortal.transform.position.x				> 1))
			menuPortal.animation.Play("menuDisparition");
		if (!(menuLongRoad.transform.position.x				> 1))
		{

			menuLongRoad.animation.Play("menuDisparition");
		}
		if (!(menuSpeedrun.transform.position.x				> 1))
		{

			menuSpeedrun.animation.Play("menuDisparition");
		}
		if (!(menuCredit.transform.position.x				> 1))
		{

			menuCredit.animation.Play("menuDisparition");
		}
		if (!(menuSetting.transform.position.x				> 1))
		{

			menuSetting.animation.Play("menuDisparition");
		}
			xpBarAssemCanvas.animation.Play("canvasXpAnimOn");
	}

	public virtual	void Ani()											// joue l'animation des niveaux atteintr
	{
		animation.Play();
	}

	/// <summary>
	/// The three cases exclude each other. With PORTALLEVELMAX 5: portal 7 hides the renderer of
	/// the object named "pVar7", which must exist in the scene; portal 5 turns red and animates;
	/// portal 2 turns black.
	/// </summary>
	public virtual	void Check(int x)									// gere la couleur des niveau selon le nombre de palier débloqué
	{	
		if (PlayerPrefs.GetInt("PORTALLEVELMAX")						< x)
		{
			var stageIconVar											= GameObject.Find("pVar" + x);
			stageIconVar.renderer.enabled								= false;

		}
		if (PlayerPrefs.GetInt("PORTALLEVELMAX")						== x)
		{
			// Reading renderer.material gives this renderer its own material instance, so the
			// recolor does not spread to other portals that share the material. Clearing
			// mainTexture leaves only the color.
			renderer.material.shader									= Shader.Find("Specular");
			renderer.material.SetColor("_SpecColor", Color.red);
			renderer.material.mainTexture								= null;
			Ani();
		}
		if (PlayerPrefs.GetInt("PORTALLEVELMAX")						> x)
		{
			renderer.material.shader									= Shader.Find("Specular");
			renderer.material.SetColor("_SpecColor", Color.black);
			renderer.material.mainTexture								= null;
		}
	}

	public virtual void Main()
    {
		effectS															= GameObject.FindWithTag("soundEffect");
    	soundEffectGet													= (soundEffect) effectS.GetComponent("soundEffect");

    	voiture															= GameObject.FindWithTag("Player");
		rotationCarGet													= (rotationCar) voiture.GetComponent("rotationCar");

		menuPortal             		 									= GameObject.Find("menuPortal");
		menuLongRoad             		 								= GameObject.Find("menuLongRoad");
		menuSpeedrun             		 								= GameObject.Find("menuSpeedRun");

		menuXpAssem														= GameObject.Find("menuXpAssem");
		menuCredit             		 									= GameObject.Find("menuCredit");
		menuSetting             		 								= GameObject.Find("menuSetting");

		xpBarAssemCanvas												= GameObject.Find("xpBarAssemCanvas");

		cam2                       		 								= GameObject.Find("Camera2");
    }
}
