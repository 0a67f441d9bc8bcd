// The host's part that Unity's scene files play: one builder per scene name that the scripts
// load. Each makes only the objects the scripts look up (names, tags, layers as their code gives
// them) and sets the inspector references they read. Art and sound are blank placeholders.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Program calls Register before loading "preMenu", so every name used with Host.LoadScene must be
/// registered here first.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // preMenu and Effacer each consist of a single object carrying their script.
        Host.RegisterScene("preMenu", () => Obj("preMenu").AddComponent<preMenu>());
        Host.RegisterScene("Menu", Menu);
        // Both loading pages share one builder; the flag picks which script and whether the
        // percent label exists.
        Host.RegisterScene("LoadingPage", () => LoadingPage(true));
        Host.RegisterScene("LoadingPage2", () => LoadingPage(false));
        Host.RegisterScene("Tuto", Tuto);
        Host.RegisterScene("Scene1", Scene1);
        Host.RegisterScene("Effacer", () => Obj("effacer").AddComponent<effacer>());
    }

    /// <summary>
    /// Position is local to the parent, or world position when no parent is given; the tag defaults
    /// to Untagged.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// Adds a BoxCollider left at its default size and not a trigger, unlike Box, which sets both.
    /// </summary>
    static GameObject Clickable(string name, Transform parent = null)
    {
        GameObject go = Obj(name, parent);
        go.AddComponent<BoxCollider>();
        return go;
    }

    /// <summary>
    /// The collider is a cube: a size of 20 gives 20 by 20 by 20.
    /// </summary>
    static BoxCollider Box(GameObject go, float size, bool trigger = false)
    {
        var box = go.AddComponent<BoxCollider>();
        box.size = Vector3.one * size;
        box.isTrigger = trigger;
        return box;
    }

    static Text Label(string name, Transform parent) => Obj(name, parent).AddComponent<Text>();
    static TextMesh Mesh(string name, Transform parent) => Obj(name, parent).AddComponent<TextMesh>();

    /// <summary>
    /// A Panel is placed by x alone and carries an Animation component; the builders park hidden
    /// panels at large x values.
    /// </summary>
    static GameObject Panel(string name, float x, Transform parent = null)
    {
        GameObject go = Obj(name, parent, x: x);
        go.AddComponent<Animation>();
        return go;
    }

    /// <summary>
    /// Height is fixed at 11.4; width 0 is the default for the bars that the scripts fill in
    /// themselves.
    /// </summary>
    static RectTransform Bar(string name, Transform parent, float width = 0)
    {
        var go = new GameObject(name, typeof(RectTransform));
        go.transform.parent = parent;
        var rect = (RectTransform)go.transform;
        rect.sizeDelta = new Vector2(width, 11.4f);
        return rect;
    }

    // The object tagged like the script, with one AudioSource child per sound.
    static void Sounds<T>(string name, params string[] sounds) where T : MonoBehaviour
    {
        // The object's name and tag are both the given name, for example "soundEffect".
        GameObject go = Obj(name, tag: name);
        T script = go.AddComponent<T>();
        foreach (string sound in sounds)
            typeof(T).GetField(sound + "Sound").SetValue(script, Obj(sound + "Sound", go.transform).AddComponent<AudioSource>());
    }

    /// <summary>
    /// These five names fill all five AudioSource fields of soundEffect.
    /// </summary>
    static void SoundEffect() => Sounds<soundEffect>("soundEffect", "checkpoint", "iconeMenu", "bonusPlus", "stage", "gong2");
    static void SoundEffect2() => Sounds<soundEffect2>("soundEffect2", "collision", "gong", "go", "levelUp", "stage");

    /// <summary>
    /// Builds 20 stage buttons under the menu, for example p1 to p20, each with a child pVar1 to
    /// pVar20 that carries its own Renderer.
    /// </summary>
    static void Stages<T>(string prefix, string varPrefix, Transform menu) where T : MonoBehaviour
    {
        for (int i = 1; i <= 20; i++)
        {
            GameObject button = Clickable(prefix + i, menu);
            button.AddComponent<Renderer>();
            button.AddComponent<Animation>();
            button.AddComponent<T>();
            Obj(varPrefix + i, button.transform).AddComponent<Renderer>();
        }
    }

    static void Menu()
    {
        // The main camera carries carCreation, which loads CARCHOOSE on start and saves changes to
        // it.
        GameObject cam = Obj("Main Camera", tag: "MainCamera");
        cam.AddComponent<Camera>();
        cam.AddComponent<carCreation>();
        GameObject cam2 = Panel("Camera2", 0);
        cam2.AddComponent<Camera>();
        SoundEffect();
        GameObject car = Obj("Car", tag: "Player");
        car.AddComponent<Renderer>();
        car.AddComponent<rotationCar>();

        // Race menus rest at x 7, away from the view; the credit and setting panels at the
        // positions their renderers hide them at.
        GameObject menuPortal = Panel("menuPortal", 7);
        GameObject menuLongRoad = Panel("menuLongRoad", 7);
        GameObject menuSpeedRun = Panel("menuSpeedRun", 7);
        GameObject menuDynamite = Panel("menuDynamite", 7);
        // menuFreestyle is only found by name; nothing here keeps a reference to it.
        Panel("menuFreestyle", 7);
        GameObject menuCredit = Panel("menuCredit", 2000);
        // The credit renderer's object1 is the panel child of menuCredit.
        menuCredit.AddComponent<creditRendererMenu>().object1 = Obj("creditPanel", menuCredit.transform);
        GameObject menuSetting = Panel("menuSetting", 3000);
        menuSetting.AddComponent<pauseOptionRendererMenu>().object1 = Obj("settingPanel", menuSetting.transform);
        Panel("xpBarAssemCanvas", 0);

        // Each of the seven icons gets a default collider, an Animation and tmp.
        foreach (string icon in new[] { "iconPortal", "iconLongRoad", "iconSpeedRun", "iconFreeRun", "iconGarage", "iconCredit", "iconSetting" })
        {
            GameObject go = Clickable(icon);
            go.AddComponent<Animation>();
            go.AddComponent<tmp>();
        }
        // Found by name just after the loop made it active, so the lookup cannot miss; only the
        // credit icon also carries menuCredit.
        var credits = GameObject.Find("iconCredit").AddComponent<menuCredit>();
        credits.menuPortal = menuPortal.transform;
        credits.menuDynamite = menuDynamite.transform;
        credits.menuSpeedrun = menuSpeedRun.transform;

        // Stage buttons exist only for Portal, LongRoad and Dynamite; menuSpeedRun stays empty.
        Stages<portalStage>("p", "pVar", menuPortal.transform);
        Stages<longRoadStage>("l", "lVar", menuLongRoad.transform);
        Stages<dynamiteStage>("d", "dVar", menuDynamite.transform);

        // The garage: car choice, bonus points, upgrade buttons and bars.
        GameObject xp = Panel("menuXpAssem", 7);
        // Both arrows carry the same chooseCar script.
        Clickable("flecheDroite", xp.transform).AddComponent<chooseCar>();
        Clickable("flecheGauche", xp.transform).AddComponent<chooseCar>();
        GameObject points = Obj("bonusPoint", xp.transform);
        // bonusPoint writes the chosen car's unspent points into the TextMesh on its own object.
        points.AddComponent<bonusPoint>().bonusText = points.AddComponent<TextMesh>();
        // The power and driving buttons are Panels, so they also animate, with a size-1 collider;
        // xpNitro+ has a collider and no script.
        GameObject power = Panel("xpPower+", 0, xp.transform);
        Box(power, 1);
        power.AddComponent<powerPlus>();
        Clickable("xpNitro+", xp.transform);
        GameObject driving = Panel("xpDriving+", 0, xp.transform);
        Box(driving, 1);
        driving.AddComponent<drivingPlus>();
        // The full-width bars set their own widths (300, 230, 150, 300); the others start at 0.
        var bars = xp.AddComponent<xpBarMenu>();
        bars.ft = Bar("ft", xp.transform, 300);
        bars.xpBarMenuActu = Bar("xpBarMenuActu", xp.transform);
        bars.powerXpMax = Bar("powerXpMax", xp.transform, 230);
        bars.powerXp = Bar("powerXp", xp.transform);
        bars.powerXpActu = Bar("powerXpActu", xp.transform);
        bars.nitroXpMax = Bar("nitroXpMax", xp.transform, 150);
        bars.nitroXp = Bar("nitroXp", xp.transform);
        bars.nitroXpActu = Bar("nitroXpActu", xp.transform);
        bars.drivingXpMax = Bar("drivingXpMax", xp.transform, 300);
        bars.drivingXp = Bar("drivingXp", xp.transform);
        bars.drivingXpActu = Bar("drivingXpActu", xp.transform);

        GameObject startAssem = Clickable("startAssem");
        startAssem.AddComponent<Renderer>();
        startAssem.AddComponent<start>();
        Obj("pubManager").AddComponent<pubManagerMenu>();
        var rating = Obj("vote").AddComponent<vote>();
        // The rating panel waits at x 3000, out of view like the credit and setting panels.
        rating.voteForUs = Panel("voteForUs", 3000);
        Clickable("twitter").AddComponent<twitter>();
        Obj("credit").AddComponent<credit>();
        Obj("xpManager").AddComponent<xpManager>();
        Obj("showOrNot").AddComponent<showOrNot>();
        // The logo turns 30 degrees about y per unit of time that Rotate uses.
        Obj("logo").AddComponent<Rotate>().speed = new Vector3(0, 30, 0);
        GameObject background = Obj("background");
        background.AddComponent<Renderer>();
        background.AddComponent<SetScrollSpeed>().speed = 0.1f;
    }

    static void LoadingPage(bool toRace)
    {
        if (toRace)
        {
            // Only the race-bound page gets the percent label, whose Text is on the same object as
            // loadingPourcent.
            Obj("loadingPage").AddComponent<loadingPageScript>();
            GameObject percent = Obj("pourcent");
            percent.AddComponent<loadingPourcent>().pourcentText = percent.AddComponent<Text>();
        }
        else
        {
            Obj("loadingPage").AddComponent<loadingPageScript2>();
        }
        // Both variants share the loading object.
        Obj("loading").AddComponent<loading>();
    }

    // The player's car: driven by VehicleControl, with the rear sensor that the gates look for.
    static GameObject Car()
    {
        GameObject car = Obj("Car", tag: "Player");
        car.AddComponent<VehicleControl>();
        car.AddComponent<Rigidbody>();
        // The rear sensor sits 2 units behind the car, is tagged with its own name and has a solid
        // size-1 collider.
        Box(Obj("senseurArriere", car.transform, "senseurArriere", z: -2), 1);
        return car;
    }

    // uiFonction and uiFonctionTuto: the same buttons and panels; each finds the car itself.
    static dynamic Controls<T>(Transform ui) where T : MonoBehaviour
    {
        GameObject canvas = Obj("canvasBoutton", ui);
        dynamic controls = canvas.AddComponent<T>();
        controls.pause = Obj("pause", canvas.transform);
        controls.dePause = Obj("dePause", canvas.transform);
        GameObject boutton = Obj("boutton", canvas.transform);
        controls.boutton = boutton;
        controls.bouttonGauche = Obj("bouttonGauche", boutton.transform);
        controls.bouttonDroite = Obj("bouttonDroite", boutton.transform);
        // The pause and settings group starts at x -3000, out of view.
        GameObject pauseEtBoutton = Obj("pauseEtBoutton", ui, x: -3000);
        controls.pauseEtBoutton = pauseEtBoutton;
        controls.controlButton = Obj("controlButton", pauseEtBoutton.transform).AddComponent<RawImage>();
        controls.controlAccelerometer = Obj("controlAccelerometer", pauseEtBoutton.transform).AddComponent<RawImage>();
        controls.controlText = Label("controlText", pauseEtBoutton.transform);
        controls.resolutionSlider = Obj("resolutionSlider", pauseEtBoutton.transform).AddComponent<Slider>();
        return controls;
    }

    static void Tuto()
    {
        Car();
        Obj("Main Camera", tag: "MainCamera", y: 5, z: -10).AddComponent<Camera>();
        // The canvas sits at y -10000, away from the race.
        Transform ui = Obj("Canvas", y: -10000).transform;
        uiFonctionTuto controls = Controls<uiFonctionTuto>(ui);
        // Deactivated right after creation, so GameObject.Find cannot find either until a script
        // turns it on.
        controls.pause.SetActive(false);
        controls.dePause.SetActive(false);

        var tuto = Obj("tuto", ui).AddComponent<tutoGrasphism>();
        tuto.bouttonAssem = controls.boutton;
        // The options panel is parked at x 2000 and the fake loading screen at x 3000.
        tuto.pauseOption = Obj("pauseOption", ui, x: 2000);
        tuto.SettingText = Obj("SettingText", ui);
        // SettingText starts inactive.
        tuto.SettingText.SetActive(false);
        tuto.SettingIcone = Obj("SettingIcone", ui);
        tuto.pause = controls.pause;
        tuto.dePause = controls.dePause;
        tuto.fakeStart = Obj("fakeStart", ui);
        tuto.arrowAssem = Obj("arrowAssem", ui);
        tuto.realStart = Obj("realStart", ui);
        tuto.fakeLoading = Obj("fakeLoading", ui, x: 3000);
        Obj("limitationVitesse").AddComponent<limitationVitesse>();
        Obj("xpBonusTuto").AddComponent<xpBonusTuto>();
    }

    // The race. MODE, saved by the menu, picks the gates: the speed-run group, or the gate that
    // regle moves about with the start gate before it.
    static void Scene1()
    {
        // Read when the scene is built. Any value other than "SpeedRun", including an empty one,
        // gets the single moving gate and the start gate.
        string mode = PlayerPrefs.GetString("MODE");
        GameObject ground = Obj("ground");
        // The ground is on layer 8; the 3000 cube centred at y -1500 has its top face at y 0.
        ground.layer = 8;
        Box(ground, 3000).center = new Vector3(0, -1500, 0);
        // The two corners at (-1500, -1500) and (1500, 1500) in x and z are handed to regle below
        // as the field's limits.
        GameObject limit1 = Obj("limiteTerrain1", x: -1500, z: -1500);
        limit1.AddComponent<limite>();
        GameObject limit2 = Obj("limiteTerrain2", x: 1500, z: 1500);
        limit2.AddComponent<limite>();
        GameObject terrain = Obj("Terrain");
        var land = terrain.AddComponent<Terrain>();
        // The terrain data holds 120 default tree instances, which the tree script reads through
        // ff.
        land.terrainData = new TerrainData { treeInstances = new TreeInstance[120] };
        terrain.AddComponent<tree>().ff = land.terrainData;
        // One obstacle: tag obstacle, layer 11, a size-20 collider and a kinematic body, so it
        // does not move when hit.
        GameObject arbre = Obj("arbre", tag: "obstacle", x: 60, z: 60);
        arbre.layer = 11;
        Box(arbre, 20);
        arbre.AddComponent<Rigidbody>().isKinematic = true;
        // The obstacle zone uses layer 12 and a size-100 collider that is not a trigger.
        GameObject zone = Obj("zoneObstacle", tag: "ZoneObstacle", x: -300, z: -300);
        zone.layer = 12;
        Box(zone, 100);

        GameObject car = Car();
        // A front sensor 2 units ahead is added only in the race, not in the tutorial.
        Obj("senseurAvant", car.transform, z: 2).AddComponent<senseurAvant>();
        // A separate trigger at the origin carries senseur and senseurPos.
        GameObject sensor = Obj("senseur");
        Box(sensor, 1, true);
        sensor.AddComponent<senseur>();
        sensor.AddComponent<senseurPos>();

        var manager = Obj("gameManager", tag: "gameManager").AddComponent<gameManagerScript>();
        // Set before the loop, which builds one rider per count: Ia1 at x 10 and Ia2 at x 20, each
        // with its own tagged rear sensor.
        manager.nombreIa = 2;
        for (int i = 1; i <= manager.nombreIa; i++)
        {
            GameObject rider = Obj("Ia" + i, x: 10 * i);
            rider.AddComponent<Rigidbody>();
            Box(Obj("senseurArriereIa" + i, rider.transform, "senseurArriereIa" + i, z: -2), 1);
        }
        if (mode == "SpeedRun")
        {
            // Gate 1 is marked from the start. A skip marks each gate it passes over through its
            // checkpointSpeed, so every gate but the last carries one; the last, checkpointSpeed2.
            GameObject group = Obj("SpeedRun_Group");
            // portail keeps its initial value of 3, so gates checkSpeedRun1 to 3 stand at z 40, 80
            // and 120. Gates 1 and 2 get checkpointSpeed with checkSpeedVar 1 and 2, and gate 3
            // gets checkpointSpeed2.
            for (int i = 1; i <= manager.portail; i++)
            {
                // gameManagerScript finds gates by the path /SpeedRun_Group/checkSpeedRun plus a
                // number, so the group must stay a root object with these names.
                GameObject gate = Obj("checkSpeedRun" + i, group.transform, i == 1 ? "checkpoint" : "Untagged", z: 40 * i);
                Box(gate, 10, true);
                gate.AddComponent<Renderer>();
                if (i == manager.portail) gate.AddComponent<checkpointSpeed2>();
                else gate.AddComponent<checkpointSpeed>().checkSpeedVar = i;
            }
        }
        else
        {
            // The moving gate stands at z 150. Its cr field points back to itself, and
            // VisualEffect is whatever Host.Prefab returns for that name.
            GameObject gate = Obj("checkpoint", tag: "checkpoint", z: 150);
            Box(gate, 10, true);
            gate.AddComponent<Renderer>();
            var pass = gate.AddComponent<checkpoint>();
            pass.cr = gate;
            pass.VisualEffect = Host.Prefab("VisualEffect");
            // The start gate at z 30 references itself as its checkpoint.
            GameObject first = Obj("checkpointStart", z: 30);
            Box(first, 10, true);
            first.AddComponent<checkpointStart>().checkpoint = first;
        }

        // The main camera also carries regle and a SmoothFollow on the car; Camera2, tagged
        // camera2, circles the car through CarCamAround.
        GameObject cam = Obj("Main Camera", tag: "MainCamera", y: 5, z: -10);
        var camera = cam.AddComponent<Camera>();
        var rules = cam.AddComponent<regle>();
        rules.limiteTerrain1 = limit1.transform;
        rules.limiteTerrain2 = limit2.transform;
        cam.AddComponent<SmoothFollow>().target = car.transform;
        GameObject cam2 = Obj("Camera2", tag: "camera2", y: 3, z: -6);
        cam2.AddComponent<Camera>();
        cam2.AddComponent<CarCamAround>().target = car.transform;
        SoundEffect();
        SoundEffect2();
        GameObject music = Obj("music", tag: "music");
        music.AddComponent<music>();
        // The order matters: indices 2 to 8, musicIntro1 through musicVictoire, become
        // musicSource1 to musicSource7 below.
        string[] trackNames =
        {
            "musicMenu1", "musicMenu2", "musicIntro1", "musicIntro2", "musicIntro3", "musicGame1", "musicGame2",
            "musicFreeRun", "musicVictoire", "musicDefaite",
        };

        Transform ui = Obj("Canvas", y: -10000).transform;
        uiFonction controls = Controls<uiFonction>(ui);
        // Inactive from the start; restart and the settings script hold direct references, since
        // Find would not see it.
        GameObject fakeLoading = Obj("fakeLoading", ui, x: 3000);
        fakeLoading.SetActive(false);
        GameObject counters = Obj("portailPlIa", ui);
        // The gate counters show the player's and each rider's counts, one label pair each.
        var counts = counters.AddComponent<poratilPlIa>();
        counts.portailPlayerText = Label("portailPlayerText", counters.transform);
        counts.portailPlayerTextVar = Label("portailPlayerTextVar", counters.transform);
        counts.portailIa1Text = Label("portailIa1Text", counters.transform);
        counts.portailIa1TextVar = Label("portailIa1TextVar", counters.transform);
        counts.portailIa2Text = Label("portailIa2Text", counters.transform);
        counts.portailIa2TextVar = Label("portailIa2TextVar", counters.transform);
        GameObject left = Panel("portail", 0, ui);
        var gatesLeft = left.AddComponent<portail>();
        gatesLeft.portailvar = left.AddComponent<Text>();
        // The gates-left display reads the manager directly rather than searching for it.
        gatesLeft.gameManagerGet = manager;
        GameObject far = Obj("distance", ui);
        var distanceLeft = far.AddComponent<distance>();
        distanceLeft.distancesText = far.AddComponent<Text>();
        GameObject speed = Obj("vitesse", ui);
        speed.AddComponent<vitesse>().vitesseText = speed.AddComponent<Text>();

        GameObject plus = Panel("tempsPlus", 0, ui);
        // Panel takes no tag, so the tags temps+ and temps- are set afterwards.
        plus.tag = "temps+";
        var bonus = plus.AddComponent<tempsPlus>();
        bonus.tempsText = plus.AddComponent<Text>();
        // plusUnObject is the object Host.Prefab returns for plusUn with that component type.
        bonus.plusUnObject = Host.Prefab("plusUn", typeof(plusUn));
        GameObject minus = Panel("tempsMoins", 0, ui);
        minus.tag = "temps-";
        minus.AddComponent<tempsMoins>().tempsText = minus.AddComponent<Text>();

        // End-of-race buttons wait at x -3000. continueD and continueV carry menu and a size-1
        // collider; restartD gets restart below and has no collider.
        GameObject after = Obj("bouttonGameAssem", ui, x: -3000);
        GameObject continueD = Panel("continueD", 0, after.transform);
        Box(continueD, 1);
        continueD.AddComponent<menu>();
        GameObject restartD = Panel("restartD", 0, after.transform);
        GameObject continueV = Panel("continueV", 0, after.transform);
        Box(continueV, 1);
        continueV.AddComponent<menu>();
        Clickable("retry", after.transform).AddComponent<retry>();
        GameObject tableauDefaite = Panel("tableauDefaite", 0, ui);

        // gameManagerScript.Main looks up the timer by the tag timerTag, and tableauVictoire and
        // restartVictory by name, so these must stay as built here.
        GameObject timerObject = Obj("timer", ui, "timerTag");
        var clock = timerObject.AddComponent<timer>();
        clock.timerText = Label("timerText", timerObject.transform);
        // timer's nombreIa field is given the gate-counter object, not a number.
        clock.nombreIa = counters;
        clock.bouttonGameAssem = after;
        clock.continueD = continueD;
        clock.restartD = restartD;
        clock.tableauDefaite = tableauDefaite;
        var again = restartD.AddComponent<restart>();
        again.fakeLoading = fakeLoading;
        again.PortailPlIa = counters;
        again.timer = timerObject;

        var show = cam.AddComponent<showCamera>();
        show.canvasBoutton = controls.gameObject;
        show.titreAssem = Obj("titreAssem", ui);
        show.Mode = Label("Mode", show.titreAssem.transform);
        show.Titrelevel = Label("Titrelevel", show.titreAssem.transform);
        show.deconteCanvas = Obj("deconteCanvas", ui);
        show.deconteText = Label("deconteText", show.deconteCanvas.transform);
        // Twenty camera points on a 5-wide grid: i=1 is at x -100, z -300; i=5 at x -200, z -150;
        // i=20 at x -200, z 300.
        for (int i = 1; i <= 20; i++) Obj("showCam" + i, x: 100 * (i % 5) - 200, z: 150 * (i / 5) - 300);
        foreach (string name in new[] { "AEteindre1Off", "AEteindre2Off", "AEteindre3Off", "AEteindre5Renderer" })
            typeof(showCamera).GetField(name).SetValue(show, Obj(name));
        show.AEteindre4Renderer = Obj("AEteindre4Renderer");
        show.AEteindre4Renderer.AddComponent<Renderer>();
        for (int i = 1; i <= 8; i++) typeof(showCamera).GetField("AEteindre" + i + "Free").SetValue(show, Obj("AEteindre" + i + "Free"));
        // Each track's single AudioSource goes into the same-named field of both showCamera and
        // timer, so either script stops or plays the same source.
        var tracks = new AudioSource[trackNames.Length];
        for (int i = 0; i < tracks.Length; i++)
        {
            tracks[i] = Obj(trackNames[i], music.transform).AddComponent<AudioSource>();
            typeof(showCamera).GetField(trackNames[i]).SetValue(show, tracks[i]);
            typeof(timer).GetField(trackNames[i]).SetValue(clock, tracks[i]);
        }

        // The settings panel is a child of the group at x -3000, so it is hidden along with it.
        GameObject option = Obj("pauseOption", controls.pauseEtBoutton.transform);
        var settings = option.AddComponent<pauseEtOptionTuto>();
        var panels = option.AddComponent<pauseOptionRenderer>();
        panels.object1 = Obj("optionPanel", option.transform);
        panels.object2 = Obj("optionHaut", option.transform);
        panels.object3 = Obj("optionBas", option.transform);
        settings.cam = camera;
        settings.graphism = Label("graphism", panels.object2.transform);
        settings.resolutionText = Label("resolutionText", panels.object3.transform);
        settings.quality = Obj("qualitySlider", panels.object1.transform).AddComponent<Slider>();
        settings.resolu = controls.resolutionSlider;
        settings.fakeLoading = fakeLoading;
        settings.music = Obj("musicToggle", panels.object1.transform).AddComponent<Toggle>();
        // Any change of the toggle calls settings.Music; the new value itself is ignored.
        settings.music.onValueChanged = on => settings.Music();
        for (int i = 1; i <= 7; i++)
            typeof(pauseEtOptionTuto).GetField("musicSource" + i).SetValue(settings, tracks[i + 1]);
        settings.canvasBoutton = controls.gameObject;
        settings.flare = Obj("flare");
        // The flare is a root object, while cameraFlare moves with the main camera.
        settings.cameraFlare = Obj("cameraFlare", cam.transform);

        GameObject table = Panel("tableauVictoire", 0, ui);
        var victory = table.AddComponent<tableauVictoire>();
        victory.bouttonGameAssem = after;
        victory.continueV = continueV;
        victory.levelVictoire = Obj("levelVictoire", table.transform);
        // levelVictoireVar shows the chosen car's level from LEVELCAR1 or LEVELCAR2 in the
        // TextMesh on its own object.
        victory.levelVictoire.AddComponent<levelVictoireVar>().levelText = victory.levelVictoire.AddComponent<TextMesh>();
        victory.levelBarAssem = Panel("levelBarAssem", 0, table.transform);
        // The level bar is a GUITexture. Its filling part is a zero-width Bar, also passed as a
        // GameObject through levelBarActuS.
        victory.levelBar = victory.levelBarAssem.AddComponent<GUITexture>();
        victory.levelBarActu = Bar("levelBarActu", victory.levelBarAssem.transform);
        victory.levelBarActuS = victory.levelBarActu.gameObject;
        victory.timeLeft = Mesh("timeLeft", table.transform);
        victory.xpTime = Mesh("xpTime", table.transform);
        victory.xpMulti = Mesh("xpMulti", table.transform);
        victory.xp = Mesh("xp", table.transform);
        victory.levelDone = Mesh("levelDone", table.transform);
        GameObject restartVictory = Clickable("restartVictory", ui);
        restartVictory.AddComponent<Renderer>();
        restartVictory.AddComponent<restartVictory>();

        Clickable("respawn", ui).AddComponent<respawn>();
        Obj("pubManager").AddComponent<pubManagerScene>().admob = Host.Prefab("admob");
        // The fps label uses a GUIText, which the screen command prints while it is enabled.
        GameObject fpsCounter = Obj("fps", ui);
        fpsCounter.AddComponent<GUIText>();
        fpsCounter.AddComponent<fps>();
        Obj("porteRestant", ui).AddComponent<porteRestant>();
        // The shortcut object is built in every race, whatever the mode.
        Obj("raccourci").AddComponent<raccourci>();
    }
}
