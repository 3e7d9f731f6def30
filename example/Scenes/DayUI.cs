using UnityEngine;
using UnityEngine.UI;
using Make = Build;

/// <summary>
/// The day's screen (the object tagged UI, with PickUpManager): the day's intro with its tasks,
/// the HUD, the controls, the day clock, the pause, victory, game over and revival panels with
/// their buttons, and the day 0 tutorial.
/// </summary>
public static partial class DayScene
{
    static Transform uiRoot;
    static PickUpManager pickUps;

    /// <summary>
    /// The screen's root, made early so the weapons' HUD and the pools can hang from it.
    /// </summary>
    static void Screen()
    {
        pickUps = Make.Add<PickUpManager>("UI", null, "UI");
        uiRoot = pickUps.transform;
        bloodEffects = EffectPool("Blood");
        woodEffects = EffectPool("Wood");

        // Bullets share a kinematic body, as a compound collider's parts do, so a shotgun's
        // pellets, made in one place, do not hit each other.
        GameObject bullets = Make.Obj("BulletPool");
        Rigidbody body = bullets.AddComponent<Rigidbody>();
        body.isKinematic = true;
        body.useGravity = false;
        bulletPool = bullets.transform;
        bombPool = Make.Obj("BombPool").transform;
    }

    static void UI()
    {
        // The day's intro: its name and tasks.
        GameObject intro = Make.Obj("FirstThingsFirst", uiRoot);
        gameManager.dayName = Make.Text("DayName", intro.transform);
        stars.task1 = Make.Text("Task1", intro.transform);
        stars.task2 = Make.Text("Task2", intro.transform);
        stars.task3 = Make.Text("Task3", intro.transform);

        // The HUD, which the tutorial fades in.
        GameObject hud = Make.Obj("HUD", uiRoot);
        hud.AddComponent<CanvasGroup>();
        UIFadeInOut fade = hud.AddComponent<UIFadeInOut>();
        fade.canvasGroup = hud.GetComponent<CanvasGroup>();
        playerHealth.healthSlider = Make.Add<Slider>("HealthSlider", hud.transform);
        playerHealth.damageImage = Make.Add<Image>("DamageImage", hud.transform);
        playerHealth.damageImage.color = Color.clear;
        gameManager.waveTimer = Make.Add<Slider>("WaveTimer", hud.transform);
        gameManager.waveTimer.maxValue = 0f;
        calculatePlants.plantsCountText = Make.Text("PlantsCount", hud.transform);
        pickUps.ammoText = Make.Text("AmmoText", hud.transform, "", false);
        stars.failedTaskText = Make.Text("FailedTask", hud.transform, "", false);
        graphics.FpsObj = Make.Obj("FPS", hud.transform, null, false);

        // The day clock: it starts the waves and brings the evening.
        Timer timer = Make.Add<Timer>("DayTimer", hud.transform);
        timer.timerText = timer.gameObject.AddComponent<Text>();
        timer.mySpawnTimer = spawner;
        timer.calculatePlants = calculatePlants;

        // An arrow for each fenced crop, shown while enemies are near it and it is off screen.
        for (int i = 0; i < indicators.Length; i++)
        {
            UIPlantDirectionIndicator arrow = Make.Add<UIPlantDirectionIndicator>(Fences[i] + "Arrow", hud.transform, null, false);
            Renderer plant = cropGroups[i == 0 ? 0 : i + 1].GetComponentInChildren<MeshRenderer>(true);
            arrow.plant = plant.transform;
            UIIndicatorCollider indicator = indicators[i].AddComponent<UIIndicatorCollider>();
            indicator.radius = 8f;
            indicator.layer = 1 << EnemyLayer;
            indicator.render = plant;
            indicator.uiIndicator = arrow;
        }

        // The controls.
        GameObject joysticks = Make.Obj("Joysticks", uiRoot);
        joysticks.AddComponent<CanvasGroup>();
        GameObject jump = Make.Obj("JumpButton", uiRoot);
        jump.AddComponent<CanvasGroup>();
        // The fire button is held: pressed it sends Shoot(0) to Weapons, released Shoot(1).
        GameObject shoot = Make.Obj("ShootButton", uiRoot);
        GameObject change = Make.Button("WeaponChangeButton", uiRoot, weaponMain.gameObject, "WeaponChangeButton").gameObject;
        playerHealth.Joysticks = joysticks;
        playerHealth.Jump = jump;

        Panels();
        Tutorial(joysticks, jump, shoot, change, hud, timer);
    }

    /// <summary>
    /// Pause (the day and its tasks, greyed when failed), victory (stars, plants left, the money
    /// doubler), game over and revival, each with its buttons; the LoadLevels go back to the
    /// weapon select (1) and the day select (2).
    /// </summary>
    static void Panels()
    {
        GameObject pause = Make.Obj("PauseMenu", uiRoot, null, false);
        PauseMenuTasks pauseTasks = pause.AddComponent<PauseMenuTasks>();
        pauseTasks.color = new Color(0.4f, 0.4f, 0.4f, 1f);
        gameManager.pauseDay = Make.Text("PauseDay", pause.transform);
        Text[] taskTexts = new Text[3];
        GameObject[] icons = new GameObject[6];
        for (int i = 0; i < 3; i++)
        {
            taskTexts[i] = Make.Text("PauseTask" + (i + 1), pause.transform);
            icons[2 * i] = Make.Obj("PauseTask" + (i + 1) + "Star", taskTexts[i].transform);
            icons[2 * i + 1] = Make.Obj("PauseTask" + (i + 1) + "Check", taskTexts[i].transform);
        }
        gameManager.pauseTask1 = pauseTasks.task1 = taskTexts[0];
        gameManager.pauseTask2 = pauseTasks.task2 = taskTexts[1];
        gameManager.pauseTask3 = pauseTasks.task3 = taskTexts[2];
        pauseTasks.task1Img1 = icons[0];
        pauseTasks.task1Img2 = icons[1];
        pauseTasks.task2Img1 = icons[2];
        pauseTasks.task2Img2 = icons[3];
        pauseTasks.task3Img1 = icons[4];
        pauseTasks.task3Img2 = icons[5];
        stars.pauseMenuTasks = pauseTasks;
        Make.Add<Button>("PauseButton", uiRoot).onClick.AddListener(() => pause.SetActive(true));
        Make.Add<Button>("Resume", pause.transform).onClick.AddListener(() => pause.SetActive(false));
        MenuParts.Loader("PauseToShop", 1, pause.transform);
        MenuParts.Loader("PauseToDays", 2, pause.transform);

        GameObject victory = Make.Obj("Victory", uiRoot, null, false);
        EndUICounter counter = victory.AddComponent<EndUICounter>();
        UISFX sounds = MenuParts.Sounds();
        counter.star1 = Star("Star1", victory.transform, sounds, 0.3f);
        counter.star2 = Star("Star2", victory.transform, sounds, 0.6f);
        counter.star3 = Star("Star3", victory.transform, sounds, 0.9f);
        plantManager.plantsLeftText = Make.Text("PlantsLeft", victory.transform);
        // The doubler pays once: its button hides itself.
        Button doubler = Make.Button("DoubleMoney", victory.transform, gameManager.gameObject, "MoneyDoublerAddMoney");
        doubler.onClick.AddListener(() => doubler.gameObject.SetActive(false));
        MenuParts.Loader("VictoryToShop", 1, victory.transform);
        MenuParts.Loader("VictoryToDays", 2, victory.transform);
        gameManager.victory = victory;
        gameManager.endUICounter = counter;

        GameObject gameOver = Make.Obj("GameOver", uiRoot, null, false);
        MenuParts.Loader("GameOverToShop", 1, gameOver.transform);
        MenuParts.Loader("GameOverToDays", 2, gameOver.transform);
        gameManager.gameOver = gameOver;

        // Revival: yes brings the player back, no ends the day; either closes the panel first.
        GameObject revival = Make.Obj("Revival", uiRoot, null, false);
        Button yes = Make.Add<Button>("ReviveYes", revival.transform);
        yes.onClick.AddListener(() => revival.SetActive(false));
        yes.onClick.AddListener(() => playerHealth.RevivePlayer());
        Button no = Make.Add<Button>("ReviveNo", revival.transform);
        no.onClick.AddListener(() => revival.SetActive(false));
        no.onClick.AddListener(() => gameManager.GameOver());
        gameManager.revival = revival;
        playerHealth.Revive = revival;
    }

    /// <summary>
    /// A victory star, hidden until EndUICounter shows it; then its Animation plays its default
    /// clip, whose event calls StarPopSound.PopSound as the star lands (one star after another).
    /// </summary>
    static GameObject Star(string name, Transform panel, UISFX sounds, float landsAt)
    {
        GameObject star = Make.Obj(name, panel, null, false);
        star.AddComponent<StarPopSound>().sound = sounds;
        AnimationClip pop = Clip(name + " Pop", landsAt + 0.2f, false, landsAt, "PopSound");
        Animated(star, pop).clip = pop;
        return star;
    }

    /// <summary>
    /// Day 0's tutorial (GameManager switches it on): the backstory first; the controls come one
    /// by one as the player taps their hints; the radio and the bottle message.
    /// </summary>
    static void Tutorial(GameObject joysticks, GameObject jump, GameObject shoot, GameObject change, GameObject hud, Timer timer)
    {
        TutorialManagerDay0 tutorial = Make.Add<TutorialManagerDay0>("Tutorial", uiRoot, null, false);
        Transform root = tutorial.transform;
        tutorial.spawner = spawner;
        tutorial.calculatePlants = calculatePlants;
        tutorial.gameManager = gameManager;
        tutorial.sound = ambient;
        tutorial.firstThingsFirst = uiRoot.Find("FirstThingsFirst").gameObject;
        tutorial.timeris = timer.gameObject;
        tutorial.joySticks = joysticks;
        tutorial.joysticksCanvasGruop = joysticks.GetComponent<CanvasGroup>();
        tutorial.jumpButton = jump;
        tutorial.jumpCanvasGruop = jump.GetComponent<CanvasGroup>();
        tutorial.shotButton = shoot;
        tutorial.weaponChangeButton = change;
        tutorial.pauseButton = uiRoot.Find("PauseButton").gameObject;
        tutorial.inGame = hud.GetComponent<UIFadeInOut>();

        tutorial.backstory = Make.Obj("Backstory", root, null, false);
        Make.Button("BackstoryOk", tutorial.backstory.transform, tutorial.gameObject, "Backstory");
        tutorial.tutorialImg = Make.Obj("TutorialImg", root, null, false);
        tutorial.tutorialCol = Make.Obj("TutorialCol", root, null, false);
        // Each hint is tapped to go on.
        Make.Button("TutorialImgOk", tutorial.tutorialImg.transform, tutorial.gameObject, "EnableJoySticks");
        tutorial.joyStickTImg = Hint("JoystickHint", root, tutorial, "DisableJoyStickTImg");
        tutorial.jumpButtonTImg = Hint("JumpHint", root, tutorial, "DisableJumpButtonTImg");
        tutorial.UIPointer = Hint("UIPointer", root, tutorial, "DisableUIPointer");
        tutorial.eveningFade = Make.Obj("EveningFade", root, null, false);
        tutorial.eveningFadeTImg = Hint("EveningFadeHint", root, tutorial, "TurnOffEveningTutImg");
        tutorial.weaponChangeButtonTImg = Hint("WeaponChangeHint", root, tutorial, "TurnOffWeaponChangeTImg");

        RadioManager radio = Make.Add<RadioManager>("Radio", root);
        radio.audioSource = radio.gameObject.AddComponent<AudioSource>();
        radio.radioClip = MenuParts.Clip("Radio", 8f);
        tutorial.radioManager = radio;

        BottleMessage bottle = Make.Add<BottleMessage>("BottleMessage", root);
        bottle.enabled = false;
        bottle.message = Make.Text("BottleText", bottle.transform, "Help is coming at dawn. Keep the crops alive.", false).gameObject;
        tutorial.bottleMessage = bottle;

        gameManager.tutorial = tutorial.gameObject;
    }

    static GameObject Hint(string name, Transform parent, TutorialManagerDay0 tutorial, string method)
    {
        GameObject hint = Make.Obj(name, parent, null, false);
        hint.AddComponent<Button>().onClick.AddListener(() => tutorial.SendMessage(method));
        return hint;
    }
}
