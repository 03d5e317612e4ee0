/*
 * Builds a minimal title screen on the "00_level_start" base scene, presses its start button and
 * checks that the game has moved on to "01_story_start" about half a second later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TitleTests : GameTest
{
    public TitleTests() : base("00_level_start") { }

    static void Title(int level)
    {
        // The level value is set before any frame runs, so the button script sees 1 from its first
        // update.
        parametrii_ego.my_var_5 = level;
        new GameObject("perdea", typeof(RectTransform), typeof(Image));
        Ui("butt_start_world", typeof(Text), typeof(butt_start_world));
    }

    [Fact]
    public void FirstStartFadesAndLoadsTheStory()
    {
        Title(1);
        EngineHost.Frame();
        GameObject.Find("butt_start_world").GetComponent<butt_start_world>().OnPointerDown(pointer);
        EngineHost.Run(0.5f);
        // One more frame follows the half-second run before the active scene name is read.
        EngineHost.Frame();
        Assert.Equal("01_story_start", SceneManager.GetActiveScene().name);
    }
}
