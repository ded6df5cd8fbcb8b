/*
 * Drives the level scripts through scripted scenes: the mission start dialog and trains, the
 * countdown timer, the pause, success, resume and game-over dialogs with their scene buttons and
 * ad calls, and the switching of weapon and camera target. The helpers place each piece on the
 * main camera. Target puts one fighter at x 10 and the other at x -10, so the direction the camera
 * faces tells which one it turned to. Static state such as TimeController.timeToCompleteLevel,
 * SwitchFire.onoff and Time.timeScale is set or read directly between steps.
 */
using UnityEngine;
using Xunit;

public class MissionTests : SceneTest
{
    /// <summary>Scene N's mission dialog: the timer and HUD off on the camera, the trains and the fire switch hidden.</summary>
    static LevelStart Mission(int level)
    {
        Engine.Reset(level);
        Camera cam = MainCamera();
        cam.gameObject.AddComponent<GameUI>().enabled = false;
        TimeController timer = cam.gameObject.AddComponent<TimeController>();
        timer.cam = cam;
        Engine.Fill(timer).enabled = false;
        LevelStart start = cam.gameObject.AddComponent<LevelStart>();
        start.cam = cam;
        start.LSB = Box("LSB", new Vector3(0, 0, 10));
        Engine.Fill(start);
        // The trains and the fire switch start hidden so that any of them showing later can be
        // seen.
        start.dummytrain.SetActive(false);
        start.policetrain.SetActive(false);
        start.firechangebtn.SetActive(false);
        return start;
    }

    static CameraTarget Target(Camera cam)
    {
        CameraTarget target = Engine.Fill(cam.gameObject.AddComponent<CameraTarget>());
        target.fighter1.transform.position = new Vector3(10, 0, 0);
        target.fighter2.transform.position = new Vector3(-10, 0, 0);
        return target;
    }

    [Fact]
    public void MissionDialogStartsTheDummyTrain()
    {
        LevelStart start = Mission(3);
        Engine.Frame();
        Engine.Click(start.LSB);
        Assert.True(start.MD.activeSelf);
        // In scene 3, the dialog shown by the click is gone 0.1 s later and only the dummy train
        // runs.
        Engine.Run(0.1f);
        Assert.False(start.MD.activeSelf);
        Assert.True(start.dummytrain.activeSelf);
        Assert.False(start.policetrain.activeSelf);
    }

    [Fact]
    public void MissionStartDependsOnTheScene()
    {
        foreach (int level in new[] { 4, 5, 13 })
        {
            LevelStart start = Mission(level);
            Engine.Frame();
            // In scenes 4 and 5 the log must hold the no-receiver line for SetTar; in scene 13 it
            // must not.
            Assert.Equal(level != 13, Engine.log.Contains("SendMessage SetTar has no receiver!"));
            Engine.Click(start.LSB);
            Engine.Run(0.1f);
            // Scene 13 keeps the mission dialog open and leaves the HUD and timer off. Scenes 4
            // and 5 close the dialog, start the police train and switch both on, and only scene 4
            // shows the fire switch.
            Assert.Equal(level == 13, start.MD.activeSelf);
            Assert.Equal(level != 13, start.policetrain.activeSelf);
            Assert.Equal(level == 4, start.firechangebtn.activeSelf);
            Assert.Equal(level != 13, start.GetComponent<GameUI>().enabled);
            Assert.Equal(level != 13, start.GetComponent<TimeController>().enabled);
            Assert.False(start.dummytrain.activeSelf);
        }
    }

    [Fact]
    public void DummyTrainTouchingColHandsOverToThePoliceTrain()
    {
        Target(MainCamera());
        GameObject train = new GameObject("dummytrain");
        CharterScript driver = train.AddComponent<CharterScript>();
        StopDummyTrain stop = train.AddComponent<StopDummyTrain>();
        stop.dummytrain = train;
        Engine.Fill(stop);
        stop.policetrain.SetActive(false);
        stop.joystick1.SetActive(false);
        Engine.Frame();
        train.SendMessage("OnCollisionEnter", new Collision(Box("Col", new Vector3()).GetComponent<Collider>()));
        Assert.False(driver.enabled);
        Assert.True(stop.policetrain.activeSelf);
        Assert.True(stop.joystick1.activeSelf);
        Assert.False(train.activeSelf);
        Assert.Empty(Engine.log);
    }

    /// <summary>Scene N's camera with its dialogs and the level timer, whose pause button stands in front.</summary>
    static TimeController Timer(int level)
    {
        Engine.Reset(level);
        Camera cam = MainCamera();
        Dialogs(cam);
        TimeController timer = cam.gameObject.AddComponent<TimeController>();
        timer.cam = cam;
        timer.buttonPaused = Box("pause", new Vector3(0, 0, 10));
        return Engine.Fill(timer);
    }

    [Fact]
    public void LevelTimerCountsDownAndOpensTimesUpOnce()
    {
        TimeController timer = Timer(3);
        GameDialogs dialogs = timer.GetComponent<GameDialogs>();
        Engine.Run(1.01f);
        Assert.Equal("198", timer.timeTM.text);
        // timeToCompleteLevel is static; setting it near zero makes the next frame run the time
        // out.
        TimeController.timeToCompleteLevel = 0.01f;
        Engine.Frame();
        Assert.True(dialogs.timesup.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // With the dialog hidden by hand, a further frame must not open it again, and the text
        // stays at 0.
        dialogs.timesup.SetActive(false);
        Engine.Frame();
        Assert.False(dialogs.timesup.activeSelf);
        Assert.Equal("0", timer.timeTM.text);
    }

    [Fact]
    public void PauseButtonOpensThePauseDialogShowsAnAdAndStopsTheTimer()
    {
        TimeController timer = Timer(4);
        GameDialogs dialogs = timer.GetComponent<GameDialogs>();
        Engine.Frame();
        Engine.Click(timer.buttonPaused);
        // The time left is read right after the click, so a full second of running must not lower
        // it.
        float left = TimeController.timeToCompleteLevel;
        Engine.Run(1);
        Assert.True(dialogs.paused.activeSelf);
        Assert.False(dialogs.js1.activeSelf);
        Assert.Contains("AdNetwork: Chartboost Default", Engine.log);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(left, TimeController.timeToCompleteLevel);
    }

    [Fact]
    public void SuccessPaysCashAndOpensTheNextLevelButNeverLocksOne()
    {
        Engine.Reset(5);
        PlayerPrefs.SetInt("myCash", 50);
        GameDialogs dialogs = Dialogs(MainCamera());
        Engine.Frame();
        Assert.Equal("50", dialogs.cash.text);
        dialogs.Dia_Success();
        // Success adds 100 to the 50 saved, and in scene 5 it sets LevelOpen to 4. By the level
        // list's numbering, where button n loads scene n + 3, that opens the button for scene 6,
        // the next one.
        Assert.Equal(150, PlayerPrefs.GetInt("myCash"));
        Assert.Equal(4, PlayerPrefs.GetInt("LevelOpen"));
        Assert.True(dialogs.success.activeSelf);
        Assert.False(dialogs.js1.activeSelf);
        Assert.False(dialogs.pause.activeSelf);
        Assert.False(dialogs.fighter1.GetComponent<Indicator>().enabled);
        Assert.Equal(0, Time.timeScale);
        // A saved 8, past scene 5's next level, must stay 8 after another success.
        PlayerPrefs.SetInt("LevelOpen", 8);
        dialogs.Dia_Success();
        Assert.Equal(8, PlayerPrefs.GetInt("LevelOpen"));
    }

    [Fact]
    public void ResumeGivesBackTheActiveWeaponsControls()
    {
        foreach (int level in new[] { 4, 11 })
        {
            Engine.Reset(level);
            GameDialogs dialogs = Dialogs(MainCamera());
            GameObject resume = Box("Resume", new Vector3(0, 0, 10));
            Engine.Frame();
            // Scene 4 runs with the bullet weapon (onoff 0) and scene 11 with the missile weapon
            // (onoff 1), so the scene and the weapon change together.
            SwitchFire.onoff = level == 4 ? 0 : 1;
            dialogs.Dia_Paused(true);
            Time.timeScale = 0;
            if (level == 4) Engine.Click(resume);
            else dialogs.Btn_Resume();
            Assert.False(dialogs.paused.activeSelf);
            Assert.True(dialogs.pause.activeSelf);
            Assert.Equal(level == 4, dialogs.switchfire.activeSelf);
            Assert.Equal(level == 4, dialogs.js1.activeSelf);
            Assert.Equal(level == 4, dialogs.fighter1.GetComponent<Indicator>().enabled);
            Assert.Equal(level == 11, dialogs.js3.activeSelf);
            Assert.Equal(level == 11, dialogs.missilefire.activeSelf);
            Assert.Equal(1, Time.timeScale);
            Assert.False(TimeController.isGamePaused);
        }
    }

    [Fact]
    public void DialogButtonsLoadTheirScenes()
    {
        string[] buttons = { "main", "Restart", "next", "Btn_Main", "Btn_Restart", "Btn_Next" };
        // Scenes are paired with the buttons by index. From scene 6, main goes to 0, Restart
        // reloads 6 and next goes to 7, whether by click or by message.
        int[] scenes = { 0, 6, 7, 0, 6, 7 };
        for (int i = 0; i < buttons.Length; i++)
        {
            Engine.Reset(6);
            GameDialogs dialogs = Dialogs(MainCamera());
            Engine.Frame();
            if (i < 3) Engine.Click(Box(buttons[i], new Vector3(0, 0, 10)));
            else
            {
                dialogs.gameObject.SendMessage(buttons[i]);
                Engine.Frame();
            }
            Assert.Equal(scenes[i], Application.loadedLevel);
            // The loading screen must show for Restart, next and Btn_Restart, but not for either
            // main button or for Btn_Next.
            Assert.Equal(i == 1 || i == 2 || i == 4, dialogs.loading.activeSelf);
        }
    }

    [Fact]
    public void AtMostOneInterstitialASceneAndNoneForGameOver()
    {
        GameDialogs dialogs = Dialogs(MainCamera());
        Engine.Frame();
        dialogs.Dia_GameOver();
        Assert.True(dialogs.gameover.activeSelf);
        Assert.False(dialogs.pause.activeSelf);
        // Game over, unlike the other dialogs checked here, must leave timeScale at 1 and show no
        // ad.
        Assert.Equal(1, Time.timeScale);
        Assert.Empty(Engine.log);
        dialogs.Dia_Failed();
        dialogs.Dia_TimesUp();
        dialogs.Dia_Success();
        // Failed, times-up and success together must log exactly one interstitial in this scene.
        Assert.Single(Engine.log, "AdMob: interstitial");
        Application.LoadLevel(1);
        Engine.Frame();
        // After a scene load, a fresh failed dialog may show one more interstitial, for two in
        // all.
        dialogs = Dialogs(MainCamera());
        Engine.Frame();
        dialogs.Dia_Failed();
        Assert.Equal(2, Engine.log.FindAll(line => line == "AdMob: interstitial").Count);
    }

    [Fact]
    public void WeaponSwitchTakesTurnsAndTurnsTheCamera()
    {
        Camera cam = MainCamera();
        Target(cam);
        SwitchFire fire = Engine.Fill(new GameObject("switch").AddComponent<SwitchFire>());
        fire.gun1.AddComponent<Indicator>();
        fire.gun2.AddComponent<Indicator>();
        Engine.Frame();
        fire.gameObject.SendMessage("BtnSwitch");
        Engine.Frame();
        // The first switch goes to the missile side and turns the camera to fighter2 at x -10; the
        // second returns to bullets and to fighter1 at x 10.
        Assert.Equal(1, SwitchFire.onoff);
        Assert.True(fire.missilebtn.activeSelf);
        Assert.False(fire.bulletbtn.activeSelf);
        Assert.False(fire.bulletjoystick1.activeSelf);
        Assert.True(fire.missilejoystick2.activeSelf);
        Assert.True(fire.gun2.GetComponent<Indicator>().enabled);
        Assert.False(fire.gun1.GetComponent<Indicator>().enabled);
        Assert.True(cam.transform.TransformDirection(Vector3.forward).x < -0.99f);
        fire.gameObject.SendMessage("BtnSwitch");
        Engine.Frame();
        Assert.Equal(0, SwitchFire.onoff);
        Assert.True(fire.bulletbtn.activeSelf);
        Assert.False(fire.missilejoystick2.activeSelf);
        Assert.True(fire.gun1.GetComponent<Indicator>().enabled);
        Assert.False(fire.gun2.GetComponent<Indicator>().enabled);
        Assert.True(cam.transform.TransformDirection(Vector3.forward).x > 0.99f);
        Assert.Empty(Engine.log);
    }

    [Fact]
    public void SetTarAndSetTar2TurnTheMainCameraToTheirFighter()
    {
        Camera cam = MainCamera();
        Target(cam);
        // SetTar turns the camera to fighter1 at x 10, and SetTar2 turns it to fighter2 at x -10.
        GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
        Engine.Frame();
        Assert.True(cam.transform.TransformDirection(Vector3.forward).x > 0.99f);
        GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
        Engine.Frame();
        Assert.True(cam.transform.TransformDirection(Vector3.forward).x < -0.99f);
        Assert.Empty(Engine.log);
    }
}
