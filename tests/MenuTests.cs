using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    static LevelSelection LevelList(int buttons)
    {
        LevelSelection list = Engine.Fill(new GameObject("LevelSelection").AddComponent<LevelSelection>());
        list.gameObject.AddComponent<AudioSource>();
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
    public void LevelListUnlocksTheSavedLevels()
    {
        PlayerPrefs.SetInt("LevelOpen", 2);
        MainCamera();
        LevelSelection list = LevelList(3);
        Engine.Frame();
        Assert.True(list.levels[1].GetComponent<Button>().enabled);
        Assert.False(list.levels[1].transform.GetChild(0).gameObject.activeSelf);
        Assert.False(list.levels[2].GetComponent<Button>().enabled);
        Assert.True(list.levels[2].transform.GetChild(0).gameObject.activeSelf);
    }
}
