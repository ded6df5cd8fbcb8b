// The start: plays the engine's part for one session, from the main menu to a level whose time
// runs out. It builds each scene's objects with the game's scripts, sets their fields as the
// saved scene would, runs frames, and gives the player's clicks and the physics' messages.
using System;
using UnityEngine;
using UnityEngine.UI;

// Index of the first log entry not yet printed; Show moves it up to Engine.log.Count, so each step
// prints only what was logged since the step before.
int logged = 0;
// Clears objects, log, coroutines and PlayerPrefs, so saved values such as "LevelOpen" read 0
// until a script sets them.
Engine.Reset();

// Prints what a step changed, then what the scripts logged during it.
void Show(string step, string changes)
{
    Console.WriteLine(step + " -> " + changes);
    for (; logged < Engine.log.Count; logged++) Console.WriteLine("    log: " + Engine.log[logged]);
}

Camera MainCamera()
{
    // Camera.main only returns an enabled camera on an active object tagged "MainCamera", and
    // Engine.Click reads it, so an untagged camera gives Click a null camera.
    GameObject go = new GameObject("Main Camera") { tag = "MainCamera" };
    return go.AddComponent<Camera>();
}

GameObject Box(string name, Vector3 position, GameObject parent)
{
    GameObject go = new GameObject(name);
    go.transform.position = position;
    // Raycasts only hit colliders; the default collider is a 1 by 1 by 1 box around the position.
    go.AddComponent<BoxCollider>();
    if (parent != null) go.transform.parent = parent.transform;
    return go;
}

// Scene 0: the main menu.
MainButtons menu = new GameObject("MainButtons").AddComponent<MainButtons>();
Engine.Frame();
menu.Btn_Play();
// Application.LoadLevel only records the index; the scene changes at the end of a frame, which
// also destroys every object, so a frame must run before loadedLevel is read.
Engine.Frame();
Show("scene 0, main menu: Play", "scene " + Application.loadedLevel);

// Scene 1 holds none of these scripts; the host goes on to the level list.
Application.LoadLevel(2);
Engine.Frame();
Show("scene 1 (no script of these here): the host goes on", "scene " + Application.loadedLevel);

// Scene 2: the level list, with a fresh "LevelOpen".
MainCamera();
// Fill runs before any frame, so the fields it creates are in place when Awake and Start run in
// the first frame of the scene.
LevelSelection list = Engine.Fill(new GameObject("LevelSelection").AddComponent<LevelSelection>());
list.gameObject.AddComponent<AudioSource>();
list.loading.SetActive(false);
list.levels = new GameObject[15];
for (int i = 0; i < list.levels.Length; i++)
{
    list.levels[i] = new GameObject("level" + (i + 1));
    // The lock is the level's only child, so GetChild(0) below reads it back.
    list.levels[i].AddComponent<Button>().enabled = false;
    new GameObject("lock").transform.parent = list.levels[i].transform;
}
Engine.Frame();
Show("scene 2, level list", "LevelOpen " + PlayerPrefs.GetInt("LevelOpen") + ", button 0 enabled " + list.levels[0].GetComponent<Button>().enabled
    + ", its lock shown " + list.levels[0].transform.GetChild(0).gameObject.activeSelf + ", button 1 enabled " + list.levels[1].GetComponent<Button>().enabled);
list.button0();
Engine.Frame();
Show("button0", "loading shown " + list.loading.activeSelf + ", scene " + Application.loadedLevel);

// Scene 3: the camera with its dialogs, level timer and target; the mission dialog; the trains.
Camera cam = MainCamera();
GameObject pause = Box("pause", new Vector3(3, 2, 10), new GameObject("controllers"));
pause.SetActive(false);
GameObject policetrain = new GameObject("policetrain");
policetrain.SetActive(false);
GameObject fighter1 = new GameObject("fighter1"), fighter2 = new GameObject("fighter2");
fighter1.transform.position = new Vector3(20, 5, 30);
fighter2.transform.position = new Vector3(-20, 5, 30);
fighter1.AddComponent<Indicator>();
fighter2.AddComponent<Indicator>().enabled = false;
CameraTarget target = cam.gameObject.AddComponent<CameraTarget>();
target.fighter1 = fighter1;
target.fighter2 = fighter2;
GameDialogs dialogs = cam.gameObject.AddComponent<GameDialogs>();
dialogs.cam = cam;
dialogs.pause = pause;
dialogs.fighter1 = fighter1;
dialogs.fighter2 = fighter2;
// Fill skips fields already set, so cam, pause and the fighters keep the objects given above and
// only the rest get new ones.
Engine.Fill(dialogs);
foreach (GameObject hidden in new[] { dialogs.success, dialogs.failed, dialogs.timesup, dialogs.gameover, dialogs.paused, dialogs.allBG, dialogs.loading,
    dialogs.js1, dialogs.js2, dialogs.js3, dialogs.js4, dialogs.bulletfire, dialogs.missilefire, dialogs.switchfire })
    hidden.SetActive(false);
// Resume sits under the pause dialog, so it is active in the hierarchy, and can be hit by a ray,
// only while that dialog is shown.
GameObject resume = Box("Resume", new Vector3(0, 0, 8), dialogs.paused);
TimeController timer = cam.gameObject.AddComponent<TimeController>();
timer.cam = cam;
timer.buttonPaused = pause;
Engine.Fill(timer);
GameObject md = new GameObject("MD");
GameObject lsb = Box("LSB", new Vector3(0, 0, 10), md);
GameObject dummytrain = new GameObject("dummytrain");
CharterScript driving = dummytrain.AddComponent<CharterScript>();
StopDummyTrain stop = dummytrain.AddComponent<StopDummyTrain>();
stop.dummytrain = dummytrain;
stop.policetrain = policetrain;
stop.pause = pause;
stop.joystick1 = dialogs.js1;
stop.joystick2 = dialogs.js2;
stop.fire1 = dialogs.bulletfire;
Engine.Fill(stop);
// Engine.Frame skips every script on an inactive object, so the scripts of the dummy train get
// Awake and Start only after something shows it.
dummytrain.SetActive(false);
LevelStart start = new GameObject("LevelStart").AddComponent<LevelStart>();
start.cam = cam;
start.MD = md;
start.LSB = lsb;
start.dummytrain = dummytrain;
start.policetrain = policetrain;
start.pausebtn = pause;
Engine.Fill(start);
Engine.Frame();
Show("scene 3", "mission dialog shown " + md.activeSelf + ", level time " + timer.timeTM.text);

// Click turns the position into a screen point with the main camera; ScreenPointToRay maps that
// point back to a ray through the position, whichever way the camera looks, if it is in front. The
// button is down for that frame only.
Engine.Click(lsb);
Engine.Run(0.1f);
Show("click on LSB, 0.1 s later", "mission dialog shown " + md.activeSelf + ", dummy train shown " + dummytrain.activeSelf);

// There is no contact simulation, so the collision is delivered directly; its Collision carries
// the new Col box's collider.
dummytrain.SendMessage("OnCollisionEnter", new Collision(Box("Col", new Vector3(0, 0, 40), null).GetComponent<Collider>()));
Engine.Frame();
Show("the dummy train touches Col", "its driving script on " + driving.enabled + ", police train shown " + policetrain.activeSelf
    + ", joysticks shown " + dialogs.js1.activeSelf + ", pause button shown " + pause.activeSelf + ", dummy train shown " + dummytrain.activeSelf
    + ", camera looks along " + cam.transform.TransformDirection(Vector3.forward) + " at fighter1 " + fighter1.transform.position);

Engine.Run(2);
Show("2 s later", "level time " + timer.timeTM.text);

Engine.Click(pause);
Show("click on the pause button", "pause dialog shown " + dialogs.paused.activeSelf + ", joysticks shown " + dialogs.js1.activeSelf
    + ", time scale " + Time.timeScale);

Engine.Click(resume);
Show("click on Resume", "pause dialog shown " + dialogs.paused.activeSelf + ", joysticks shown " + dialogs.js1.activeSelf
    + ", fire switch shown " + dialogs.switchfire.activeSelf + ", time scale " + Time.timeScale);

// Run counts unscaled time: 200 s is about 10000 frames whatever the time scale, but while the
// scale is 0 each frame adds no deltaTime and moves no clock.
Engine.Run(200);
Show("200 s later", "times-up dialog shown " + dialogs.timesup.activeSelf + ", time over " + TimeController.isTimeOver
    + ", time scale " + Time.timeScale + ", level time " + timer.timeTM.text);
dialogs.timesup.SetActive(false);
Engine.Run(1);
Show("the host hides it; 1 s later", "times-up dialog shown " + dialogs.timesup.activeSelf);
