/*
 * Handles the main menu's icon clicks: OnMouseDown reads the clicked object's collider name and
 * opens the matching panel. A panel counts as open when its local x is exactly 0.7, or 0 for the
 * xp panel and its canvas. Opening one plays "menuDisparition" or the xp hide animations on any
 * other open panel, plays the target panel's default animation, and sets the camera zoom by field
 * of view. It also tells the start object to hide or show itself through Cache or Montre. Main
 * finds every reference by scene name.
 */
using UnityEngine;

[System.Serializable]
public class tmp : MonoBehaviour
{
   public GameObject menuPortal;
   public GameObject menuLongRoad;
   public GameObject menuSpeedrun;
   public GameObject menuXpAssem;
   public GameObject menuCredit;
   public GameObject menuSetting;

   public GameObject xpBarAssemCanvas;

   public GameObject cam2;

   public GameObject startS;
   public start startGet;

  public void Start()
	{

	}

  public void Update()
  {

  }

  public void OnMouseDown()
  {
	//Tous les Credits
	//----------------
	if(this.gameObject.collider.name == "iconCredit")
	{
		// Hide each other menu panel that currently sits at the open position before showing
		// credits.
		if(menuPortal.transform.localPosition.x == 0.7f) { menuPortal.animation.Play("menuDisparition"); }
		if(menuLongRoad.transform.localPosition.x == 0.7f) { menuLongRoad.animation.Play("menuDisparition"); }
		if(menuSpeedrun.transform.localPosition.x == 0.7f) { menuSpeedrun.animation.Play("menuDisparition"); }
		if(menuSetting.transform.localPosition.x == 0.7f) { menuSetting.animation.Play("menuDisparition"); }

		if(menuXpAssem.transform.localPosition.x == 0) { menuXpAssem.animation.Play("menuXpDisparition"); }
		if(xpBarAssemCanvas.transform.position.x == 0) { xpBarAssemCanvas.animation.Play("canvasXpAnimOff"); }

		// The credits panel opens only if at least one panel or canvas is at one of these x
		// values; otherwise only the hides above take effect.
		if(menuPortal.transform.localPosition.x == 0.7f ||
		   menuPortal.transform.localPosition.x == 7 ||
		   menuLongRoad.transform.localPosition.x == 0.7f ||
		   menuPortal.transform.localPosition.x == 7 ||
		   menuSpeedrun.transform.localPosition.x == 0.7f ||
		   menuPortal.transform.localPosition.x == 7 ||
		   menuSetting.transform.localPosition.x == 0.7f ||
		   menuPortal.transform.localPosition.x == 7 ||
		   menuCredit.transform.localPosition.x == 0.7f ||
		   menuPortal.transform.localPosition.x == 7 ||
		   menuXpAssem.transform.localPosition.x == 0 ||
		   menuPortal.transform.localPosition.x == 6 ||
		   xpBarAssemCanvas.transform.localPosition.x == 0 ||
		   menuPortal.transform.localPosition.x == 700 )
		{
			menuCredit.animation.Play();

			// A field of view other than 60 means the zoomed view, so zoom back out first; camIdle
			// is queued to run after that.
			if(cam2.camera.fieldOfView != 60) { cam2.animation.Play("camDeZoom"); }

			cam2.animation.PlayQueued("camIdle");

			// Credits, settings and the garage hide the start object, while the mode menus show it
			// through Montre.
			startGet.Cache();
		}
	}
	//----------------

	//Tous les Smooth Start pour les Tours libre
	//----------------
	if(this.gameObject.collider.name == "iconFreeRun")
	{
		// Free run shares the speed-run path: it plays this icon's animation, then IconSpeedRun.
		this.gameObject.animation.Play();

		IconSpeedRun();
	}
	//----------------

	//Icone des Amelioration
	//----------------
	if(this.gameObject.collider.name == "iconGarage")
	{
		if(menuPortal.transform.localPosition.x == 0.7f) { menuPortal.animation.Play("menuDisparition"); }
		if(menuLongRoad.transform.localPosition.x == 0.7f) { menuLongRoad.animation.Play("menuDisparition"); }
		if(menuSpeedrun.transform.localPosition.x == 0.7f) { menuSpeedrun.animation.Play("menuDisparition"); }
		if(menuCredit.transform.localPosition.x == 0.7f) { menuCredit.animation.Play("menuDisparition"); }
		if(menuSetting.transform.localPosition.x == 0.7f) { menuSetting.animation.Play("menuDisparition"); }

		// The garage opens without the position gate, showing the xp canvas and zooming the camera
		// to a 32-degree field of view.
		menuXpAssem.animation.Play();

		xpBarAssemCanvas.animation.Play("canvasXpAnimOn");

		if(cam2.camera.fieldOfView != 32) { cam2.animation.Play("camZoom"); }

		startGet.Cache();
	}
	//----------------

	//Icone du Portal
	//----------------
	if(this.gameObject.collider.name == "iconPortal")
	{
		this.gameObject.animation.Play();

		IconPortal();
	}
	//----------------

	//Icone des Settings
	//----------------
	if(this.gameObject.collider.name == "iconSetting")
	{
		if(menuPortal.transform.localPosition.x == 0.7f) { menuPortal.animation.Play("menuDisparition"); }
		if(menuLongRoad.transform.localPosition.x == 0.7f) { menuLongRoad.animation.Play("menuDisparition"); }
		if(menuSpeedrun.transform.localPosition.x == 0.7f) { menuSpeedrun.animation.Play("menuDisparition"); }
		if(menuCredit.transform.localPosition.x == 0.7f) { menuCredit.animation.Play("menuDisparition"); }

		if(menuXpAssem.transform.localPosition.x == 0) { menuXpAssem.animation.Play("menuXpDisparition"); }
		if(xpBarAssemCanvas.transform.position.x == 0) { xpBarAssemCanvas.animation.Play("canvasXpAnimOff"); }

		// Same gate as for credits: settings open only when some panel is at one of these x
		// values.
		if(menuPortal.transform.localPosition.x == 0.7f ||
		   menuPortal.transform.localPosition.x == 7 ||
		   menuLongRoad.transform.localPosition.x == 0.7f ||
		   menuPortal.transform.localPosition.x == 7 ||
		   menuSpeedrun.transform.localPosition.x == 0.7f ||
		   menuPortal.transform.localPosition.x == 7 ||
		   menuSetting.transform.localPosition.x == 0.7f ||
		   menuPortal.transform.localPosition.x == 7 ||
		   menuCredit.transform.localPosition.x == 0.7f ||
		   menuPortal.transform.localPosition.x == 7 ||
		   menuXpAssem.transform.localPosition.x == 0 ||
		   menuPortal.transform.localPosition.x == 6 ||
		   xpBarAssemCanvas.transform.localPosition.x == 0 ||
		   menuPortal.transform.localPosition.x == 700 )
	   {
			menuSetting.animation.Play();

			if(cam2.camera.fieldOfView != 60) { cam2.animation.Play("camDeZoom"); }

			cam2.animation.PlayQueued("camIdle");

			startGet.Cache();
		}
	}
	//----------------

	//Tous les SpeedRun
	//----------------
	if(this.gameObject.collider.name == "iconSpeedRun")
	{
		this.gameObject.animation.Play();

		IconSpeedRun();
	}
	//----------------

	//Tous les LongRoad
	//----------------
	if(this.gameObject.collider.name == "iconLongRoad")
	{
		this.gameObject.animation.Play();

		IconLongRoad();
	}
	//----------------
  }

  public void IconCredit()
  {

  }

  public void IconFreeRun()
  {
      // Each Lerp moves a panel a Time.deltaTime fraction of the way toward x = 7 per call; from
      // 0.7 with a 0.02 s frame, x becomes 0.7 + 6.3 × 0.02 = 0.826, so a single call only nudges
      // the panels.
      float lerpPoint = Mathf.Lerp(menuPortal.transform.localPosition.x, 7, Time.deltaTime);
      Vector3 place1 = menuPortal.transform.localPosition;
       place1.x = lerpPoint;
       menuPortal.transform.localPosition = place1;

       lerpPoint = Mathf.Lerp(menuLongRoad.transform.localPosition.x, 7, Time.deltaTime);
       Vector3 place2 = menuLongRoad.transform.localPosition;
       place2.x = lerpPoint;
       menuLongRoad.transform.localPosition = place2;

	   lerpPoint = Mathf.Lerp(menuSpeedrun.transform.localPosition.x, 7, Time.deltaTime);
       Vector3 place5 = menuSpeedrun.transform.localPosition;
       place5.x = lerpPoint;
       menuSpeedrun.transform.localPosition = place5;

	   menuXpAssem.animation.Play();

	   if(cam2.camera.fieldOfView != 32) { cam2.animation.Play("camZoom"); }

	   // Unlike the garage icon, this path shows the start object.
	   startGet.Montre();

	   xpBarAssemCanvas.animation.Play("canvasXpAnimOn");

	   lerpPoint = Mathf.Lerp(menuCredit.transform.localPosition.x, 7, Time.deltaTime);
       Vector3 place3 = menuCredit.transform.localPosition;
       place3.x = lerpPoint;
       menuCredit.transform.localPosition = place3;

	   lerpPoint = Mathf.Lerp(menuSetting.transform.localPosition.x, 7, Time.deltaTime);
       Vector3 place4 = menuSetting.transform.localPosition;
       place4.x = lerpPoint;
       menuSetting.transform.localPosition = place4;
  }

  public void IconPortal()
  {
  	// Same hide-then-gate pattern as credits, applied to the Portal menu, with the start object
  	// shown instead of hidden.
  	if(menuLongRoad.transform.localPosition.x == 0.7f) { menuLongRoad.animation.Play("menuDisparition"); }
	if(menuSpeedrun.transform.localPosition.x == 0.7f) { menuSpeedrun.animation.Play("menuDisparition"); }
	if(menuCredit.transform.localPosition.x == 0.7f) { menuCredit.animation.Play("menuDisparition"); }
	if(menuSetting.transform.localPosition.x == 0.7f) { menuSetting.animation.Play("menuDisparition"); }

	if(menuXpAssem.transform.localPosition.x == 0) { menuXpAssem.animation.Play("menuXpDisparition"); }
	if(xpBarAssemCanvas.transform.position.x == 0) { xpBarAssemCanvas.animation.Play("canvasXpAnimOff"); }

	if(menuPortal.transform.localPosition.x == 0.7f ||
	   menuPortal.transform.localPosition.x == 7 ||
	   menuLongRoad.transform.localPosition.x == 0.7f ||
	   menuPortal.transform.localPosition.x == 7 ||
	   menuSpeedrun.transform.localPosition.x == 0.7f ||
	   menuPortal.transform.localPosition.x == 7 ||
	   menuSetting.transform.localPosition.x == 0.7f ||
	   menuPortal.transform.localPosition.x == 7 ||
	   menuCredit.transform.localPosition.x == 0.7f ||
	   menuPortal.transform.localPosition.x == 7 ||
	   menuXpAssem.transform.localPosition.x == 0 ||
	   menuPortal.transform.localPosition.x == 6 ||
	   xpBarAssemCanvas.transform.localPosition.x == 0 ||
	   menuPortal.transform.localPosition.x == 700 )
   {
		menuPortal.animation.Play();

		if(cam2.camera.fieldOfView != 60) { cam2.animation.Play("camDeZoom"); }

		cam2.animation.PlayQueued("camIdle");

		startGet.Montre();
	}
  }

  public void IconLongRoad()
  {
  	// Same pattern for the LongRoad menu: hide the other open panels, then open this one only
  	// through the position gate.
  	if(menuPortal.transform.localPosition.x == 0.7f) { menuPortal.animation.Play("menuDisparition"); }
	if(menuSpeedrun.transform.localPosition.x == 0.7f) { menuSpeedrun.animation.Play("menuDisparition"); }
	if(menuCredit.transform.localPosition.x == 0.7f) { menuCredit.animation.Play("menuDisparition"); }
	if(menuSetting.transform.localPosition.x == 0.7f) { menuSetting.animation.Play("menuDisparition"); }

	if(xpBarAssemCanvas.transform.position.x == 0) { xpBarAssemCanvas.animation.Play("canvasXpAnimOff"); }
	if(menuXpAssem.transform.localPosition.x == 0) { menuXpAssem.animation.Play("menuXpDisparition"); }
	if(menuPortal.transform.localPosition.x == 0.7f ||
	   menuPortal.transform.localPosition.x == 7 ||
	   menuLongRoad.transform.localPosition.x == 0.7f ||
	   menuPortal.transform.localPosition.x == 7 ||
	   menuSpeedrun.transform.localPosition.x == 0.7f ||
	   menuPortal.transform.localPosition.x == 7 ||
	   menuSetting.transform.localPosition.x == 0.7f ||
	   menuPortal.transform.localPosition.x == 7 ||
	   menuCredit.transform.localPosition.x == 0.7f ||
	   menuPortal.transform.localPosition.x == 7 ||
	   menuXpAssem.transform.localPosition.x == 0 ||
	   menuPortal.transform.localPosition.x == 6 ||
	   xpBarAssemCanvas.transform.localPosition.x == 0 ||
	   menuPortal.transform.localPosition.x == 700 )
   {
		menuLongRoad.animation.Play();

		if(cam2.camera.fieldOfView != 60) { cam2.animation.Play("camDeZoom"); }

		cam2.animation.PlayQueued("camIdle");

		startGet.Montre();
	}
  }

  /// <summary>
  /// Speed run skips the position gate, so its menu animation, camera reset and Montre always run,
  /// and the other panels are hidden afterwards.
  /// </summary>
  public void IconSpeedRun()
  {
	if(menuPortal.transform.localPosition.x == 0.7f) { menuPortal.animation.Play("menuDisparition"); }
	if(menuLongRoad.transform.localPosition.x == 0.7f) { menuLongRoad.animation.Play("menuDisparition"); }

	menuSpeedrun.animation.Play();

    if(cam2.camera.fieldOfView != 60) { cam2.animation.Play("camDeZoom"); }

	cam2.animation.PlayQueued("camIdle");

	startGet.Montre();

	if(menuXpAssem.transform.localPosition.x == 0) { menuXpAssem.animation.Play("menuXpDisparition"); }
	if(menuCredit.transform.localPosition.x == 0.7f) { menuCredit.animation.Play("menuDisparition"); }
	if(menuSetting.transform.localPosition.x == 0.7f) { menuSetting.animation.Play("menuDisparition"); }
	if(xpBarAssemCanvas.transform.position.x == 0) { xpBarAssemCanvas.animation.Play("canvasXpAnimOff"); }
  }

  public void Main()
  {
	// Looked up by exact scene name; the speed-run panel is found under the name menuSpeedRun.
	menuPortal = GameObject.Find("menuPortal");
	menuLongRoad = GameObject.Find("menuLongRoad");
	menuSpeedrun = GameObject.Find("menuSpeedRun");
	menuXpAssem = GameObject.Find("menuXpAssem");
	menuCredit = GameObject.Find("menuCredit");
	menuSetting = GameObject.Find("menuSetting");

	xpBarAssemCanvas = GameObject.Find("xpBarAssemCanvas");

	cam2 = GameObject.Find("Camera2");

	startS = GameObject.Find("startAssem");
	// Cache and Montre are called on this component.
	startGet = startS.GetComponent(typeof(start)) as start;
  }
}
