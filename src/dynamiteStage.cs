/*
 * Drives one stage icon in the dynamite stage menu; the icon's collider name, d1 to d20, gives its
 * stage number. At Start the icon is styled against the highest unlocked stage, which is stored
 * under DYNAMITELEVELMAX. Clicking an unlocked icon stores the chosen mode and stage in
 * PlayerPrefs, then runs MenuCache to play the camera and menu exit animations. Main fills the
 * menu and camera references by name, and MenuCache needs them set.
 */
using UnityEngine;

using System;


[Serializable]
public class dynamiteStage : MonoBehaviour
{
    public GameObject menuPortal;
    public GameObject menuLongRoad;
    public GameObject menuDynamite;
    public GameObject menuFreestyle;
    public GameObject menuSpeedrun;
    public GameObject menuXpAssem;
    public GameObject menuCredit;
    public GameObject menuSetting;
    public GameObject cam2;
    public GameObject stageIcon1;
    public GameObject stageIconVar1;
    public GameObject stageIcon2;
    public GameObject stageIconVar2;
    public GameObject stageIcon3;
    public GameObject stageIconVar3;
    public GameObject stageIcon4;
    public GameObject stageIconVar4;
    public GameObject stageIcon5;
    public GameObject stageIconVar5;
    public GameObject stageIcon6;
    public GameObject stageIconVar6;
    public GameObject stageIcon7;
    public GameObject stageIconVar7;
    public GameObject stageIcon8;
    public GameObject stageIconVar8;
    public GameObject stageIcon9;
    public GameObject stageIconVar9;
    public GameObject stageIcon10;
    public GameObject stageIconVar10;
    public GameObject stageIcon11;
    public GameObject stageIconVar11;
    public GameObject stageIcon12;
    public GameObject stageIconVar12;
    public GameObject stageIcon13;
    public GameObject stageIconVar13;
    public GameObject stageIcon14;
    public GameObject stageIconVar14;
    public GameObject stageIcon15;
    public GameObject stageIconVar15;
    public GameObject stageIcon16;
    public GameObject stageIconVar16;
    public GameObject stageIcon17;
    public GameObject stageIconVar17;
    public GameObject stageIcon18;
    public GameObject stageIconVar18;
    public GameObject stageIcon19;
    public GameObject stageIconVar19;
    public GameObject stageIcon20;
    public GameObject stageIconVar20;
    public virtual void  Start (){
        // PlayerPrefs.GetInt gives 0 for a missing key, so a fresh save is raised to 1 here. This
        // runs before any Check call, so stage 1 is always treated as unlocked.
        if (PlayerPrefs.GetInt("DYNAMITELEVELMAX") <= 0) {PlayerPrefs.SetInt("DYNAMITELEVELMAX", 1);}        
        // Names are compared one at a time. A name outside d1 to d20 matches nothing, and the icon
        // keeps its default look.
        if (this.gameObject.collider.name == "d1") {Check(1);}
        if (this.gameObject.collider.name == "d2") {Check(2);}
        if (this.gameObject.collider.name == "d3") {Check(3);}
        if (this.gameObject.collider.name == "d4") {Check(4);}
        if (this.gameObject.collider.name == "d5") {Check(5);}
        if (this.gameObject.collider.name == "d6") {Check(6);}
        if (this.gameObject.collider.name == "d7") {Check(7);}
        if (this.gameObject.collider.name == "d8") {Check(8);}
        if (this.gameObject.collider.name == "d9") {Check(9);}
        if (this.gameObject.collider.name == "d10") {Check(10);}
        if (this.gameObject.collider.name == "d11") {Check(11);}
        if (this.gameObject.collider.name == "d12") {Check(12);}
        if (this.gameObject.collider.name == "d13") {Check(13);}
        if (this.gameObject.collider.name == "d14") {Check(14);}
        if (this.gameObject.collider.name == "d15") {Check(15);}
        if (this.gameObject.collider.name == "d16") {Check(16);}
        if (this.gameObject.collider.name == "d17") {Check(17);}
        if (this.gameObject.collider.name == "d18") {Check(18);}
        if (this.gameObject.collider.name == "d19") {Check(19);}
        if (this.gameObject.collider.name == "d20") {Check(20);}
    }

    public virtual void  Update (){
    }
    public virtual void  OnMouseDown (){
        // Uses the same name-to-number mapping as Start. The unlock test lives in SettingStage, so
        // clicks on locked icons reach it and are dropped there.
        if (this.gameObject.collider.name == "d1") {SettingStage(1);}
        if (this.gameObject.collider.name == "d2") {SettingStage(2);}
        if (this.gameObject.collider.name == "d3") {SettingStage(3);}
        if (this.gameObject.collider.name == "d4") {SettingStage(4);}
        if (this.gameObject.collider.name == "d5") {SettingStage(5);}
        if (this.gameObject.collider.name == "d6") {SettingStage(6);}
        if (this.gameObject.collider.name == "d7") {SettingStage(7);}
        if (this.gameObject.collider.name == "d8") {SettingStage(8);}
        if (this.gameObject.collider.name == "d9") {SettingStage(9);}
        if (this.gameObject.collider.name == "d10") {SettingStage(10);}
        if (this.gameObject.collider.name == "d11") {SettingStage(11);}
        if (this.gameObject.collider.name == "d12") {SettingStage(12);}
        if (this.gameObject.collider.name == "d13") {SettingStage(13);}
        if (this.gameObject.collider.name == "d14") {SettingStage(14);}
        if (this.gameObject.collider.name == "d15") {SettingStage(15);}
        if (this.gameObject.collider.name == "d16") {SettingStage(16);}
        if (this.gameObject.collider.name == "d17") {SettingStage(17);}
        if (this.gameObject.collider.name == "d18") {SettingStage(18);}
        if (this.gameObject.collider.name == "d19") {SettingStage(19);}
        if (this.gameObject.collider.name == "d20") {SettingStage(20);}
    }

    public virtual void  Apparence (){
    }

    /// <summary>
    /// Example: with DYNAMITELEVELMAX at 3, clicking d2 or d3 stores MODE as Dynamite and
    /// DYNAMITELEVEL as 2 or 3, then hides the menus. Clicking d4 does nothing.
    /// </summary>
    public virtual void  SettingStage ( int x ){
        if (x <= PlayerPrefs.GetInt("DYNAMITELEVELMAX")){
            PlayerPrefs.SetString("MODE","Dynamite");
            PlayerPrefs.SetInt("DYNAMITELEVEL", x);
            MenuCache();
        }
    }

    public virtual void  MenuCache (){
                // menuXpAssem plays its default clip on every accepted stage choice, with no
                // condition.
                menuXpAssem.animation.Play();
                // The zoom clip is skipped when the camera's field of view is already exactly 32.
                if (cam2.camera.fieldOfView != 32) {cam2.animation.Play("camZoom");}
                // Each panel plays its hide clip only while its world x is at most 1; panels
                // further right are left untouched.
                if (menuPortal.transform.position.x <= 1) {menuPortal.animation.Play("menuDisparition");}
                if (menuLongRoad.transform.position.x <= 1) {menuLongRoad.animation.Play("menuDisparition");}
                if (menuFreestyle.transform.position.x <= 1) {menuFreestyle.animation.Play("menuDisparition");}
                if (menuDynamite.transform.position.x <= 1) {menuDynamite.animation.Play("menuDisparition");}
                if (menuSpeedrun.transform.position.x <= 1) {menuSpeedrun.animation.Play("menuDisparition");}
                if (menuCredit.transform.position.x <= 1) {menuCredit.animation.Play("menuDisparition");}
                if (menuSetting.transform.position.x <= 1) {menuSetting.animation.Play("menuDisparition");}
    }

    public virtual void  Ani (){
    }

    /// <summary>
    /// Compares stage x with the unlocked max. For a stage above it, Check hides the renderer of
    /// the separate object named dVar plus x, and this icon keeps its look. Cleared and current
    /// stages switch this icon to a Specular shader with a black specular color and no texture; the
    /// current stage also calls Ani.
    /// </summary>
    public virtual void  Check ( int x ){
        // Example with a max of 3: Check(4) hides dVar4, Check(3) restyles the icon and calls Ani,
        // and Check(1) only restyles it.
        if (PlayerPrefs.GetInt("DYNAMITELEVELMAX") < x){
            GameObject stageIconVar;
            // GameObject.Find only returns active objects matched by name, so dVar plus x must
            // exist and be active when Start runs.
            stageIconVar = GameObject.Find("dVar" + x);
            stageIconVar.renderer.enabled = false;            
        }
        if (PlayerPrefs.GetInt("DYNAMITELEVELMAX") == x){
            renderer.material.shader = Shader.Find ("Specular");
            renderer.material.SetColor ("_SpecColor",Color.black);
            renderer.material.mainTexture = null;
            Ani();
        }
        if (PlayerPrefs.GetInt("DYNAMITELEVELMAX") > x){
            renderer.material.shader = Shader.Find ("Specular");
            renderer.material.SetColor ("_SpecColor",Color.black);
            renderer.material.mainTexture = null;
        }
    }

    /// <summary>
    /// Objects are looked up by exact scene name. If a panel or Camera2 is renamed, Find returns
    /// null and that field stays null for MenuCache.
    /// </summary>
    public virtual void  Main (){
    menuPortal = GameObject.Find("menuPortal");
    menuLongRoad = GameObject.Find("menuLongRoad");
    menuDynamite = GameObject.Find("menuDynamite");
    menuFreestyle = GameObject.Find("menuFreestyle");
    menuSpeedrun = GameObject.Find("menuSpeedRun");
    menuXpAssem = GameObject.Find("menuXpAssem");
    menuCredit = GameObject.Find("menuCredit");
    menuSetting = GameObject.Find("menuSetting");
    cam2 = GameObject.Find("Camera2");
    }
}
