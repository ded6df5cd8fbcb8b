/*
 * Checks the menu scripts by which scene index Application.loadedLevel ends at after frames,
 * clicks, key presses or direct calls to button methods. LevelList builds a LevelSelection with an
 * AudioSource and the given number of level buttons. Each button starts disabled with a lock
 * object as child 0, so unlocking shows as an enabled button with its lock hidden. Engine.Reset(n)
 * comes first wherever the starting scene matters for going back.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    static LevelSelection LevelList(int buttons)
    {
        LevelSelection list = Engine.Fill(new GameObject("LevelSelection").AddComponent<LevelSelection>());
        list.gameObject.AddComponent<AudioSource>();
        // levels is set after Engine.Fill, so these fresh buttons replace whatever Fill left
        // there.
        list.levels = new GameObject[buttons];
        for (int i = 0; i < buttons; i++)
        {
            list.levels[i] = new GameObject("level" + i);
            list.levels[i].AddComponent<Button>().enabled = false;
            Child(list.levels[i], "lock");
        }
        return list;
    }

    [Fact]
    public void MainMenuPlayLoadsTheNextScene()
    {
        MainButtons menu = new GameObject("Buttons").AddComponent<MainButtons>();
        Engine.Frame();
        menu.Btn_Play();
        Engine.Frame();
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void LevelListUnlocksTheSavedLevels()
    {
        PlayerPrefs.SetInt("LevelOpen", 2);
        MainCamera();
        LevelSelection list = LevelList(3);
        Engine.Frame();
        // A saved LevelOpen of 2 must reach the second button, index 1, but not the third.
        Assert.True(list.levels[1].GetComponent<Button>().enabled);
        Assert.False(list.levels[1].transform.GetChild(0).gameObject.activeSelf);
        Assert.False(list.levels[2].GetComponent<Button>().enabled);
        Assert.True(list.levels[2].transform.GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void LevelListOpensTheFirstLevelWhenUnsetAndKeepsSixteenAtFifteen()
    {
        MainCamera();
        LevelSelection list = LevelList(15);
        Engine.Frame();
        Assert.Equal(1, list.levelOpen);
        // A saved 16 with only 15 buttons is held at 15, and the last button, index 14, opens.
        PlayerPrefs.SetInt("LevelOpen", 16);
        list = LevelList(15);
        Engine.Frame();
        Assert.Equal(15, list.levelOpen);
        Assert.True(list.levels[14].GetComponent<Button>().enabled);
    }

    [Fact]
    public void LevelListClickSoundsAndTheBackColliderGoesBackTwoScenes()
    {
        Engine.Reset(2);
        MainCamera();
        LevelSelection list = LevelList(1);
        // Both boxes sit 10 units along z, one to the left and one to the right. Clicking the
        // other box only plays the sound, while clicking the back box moves from scene 2 to scene
        // 0.
        GameObject other = Box("other", new Vector3(2, 0, 10));
        list.backBtn = Box("back", new Vector3(-2, 0, 10));
        Engine.Click(other);
        Assert.True(list.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(2, Application.loadedLevel);
        Engine.Click(list.backBtn);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void LevelButtonsLoadTheirScenes()
    {
        MainCamera();
        LevelSelection list = LevelList(1);
        list.button0();
        Assert.True(list.loading.activeSelf);
        Assert.False(list.evntsys.activeSelf);
        Engine.Frame();
        // button0 loads scene 3 and button14 loads scene 17, in each case the button number plus
        // 3.
        Assert.Equal(3, Application.loadedLevel);
        MainCamera();
        list = LevelList(1);
        list.button14();
        // Unlike button0, button14 is expected to leave evntsys active.
        Assert.True(list.evntsys.activeSelf);
        Engine.Frame();
        Assert.Equal(17, Application.loadedLevel);
        list.backbuttton();
        Engine.Frame();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void EscapeGoesBackOnAndroidOnly()
    {
        Engine.Reset(2);
        MainCamera();
        LevelList(1);
        // Off Android, Escape must neither leave scene 2 nor ask for the exit dialog.
        Engine.KeyUp(KeyCode.Escape);
        Assert.Equal(2, Application.loadedLevel);
        Assert.DoesNotContain(Engine.log, line => line.Contains("CreateExitDialog"));
        Engine.Reset(2);
        // The platform is set again after each Reset, before the scene is built.
        Application.platform = RuntimePlatform.Android;
        MainCamera();
        LevelList(1);
        Engine.Frame();
        Assert.Contains("AndroidJavaObject com.unity.exitdialog.MainActivity.CreateExitDialog", Engine.log);
        Engine.KeyUp(KeyCode.Escape);
        Assert.Equal(0, Application.loadedLevel);
        Engine.Reset(4);
        Application.platform = RuntimePlatform.Android;
        TimeController timer = MainCamera().gameObject.AddComponent<TimeController>();
        timer.cam = Camera.main;
        Engine.Fill(timer);
        // With a TimeController in scene 4, Escape on Android still goes to scene 0.
        Engine.KeyUp(KeyCode.Escape);
        Assert.Equal(0, Application.loadedLevel);
    }
}
