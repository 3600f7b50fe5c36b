// A level-select scene, as a player runs it.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : Play
{
    /// <summary>
    /// A level counts as open only when both hold: its button takes clicks and its lock overlay is
    /// hidden.
    /// </summary>
    bool Open(int n) { return Get<Button>("Canvas/Buttons/" + n).interactable && !At("Canvas/Buttons/" + n + "/lock").activeSelf; }
    bool Pulses(int n) { return Get<growingbutton>("Canvas/Buttons/" + n).enabled; }

    [Fact]
    public void Saved_progress_opens_the_levels_and_the_newest_pulses()
    {
        // With a fresh save only level 1 is open and pulsing. The checked spots fit columns at
        // sixths of the 1280 width and rows at 3/4, 1/2 and 1/4 of the 720 height, e.g. 213 ≈
        // 1280/6 and 1066 ≈ 5·1280/6.
        Start("City_Level_Select");
        Assert.True(Open(1) && Pulses(1));
        Assert.False(Open(2));
        Assert.Equal(new Vector3(213f, 540f, 0f), At("Canvas/Buttons/1").transform.position);
        Assert.Equal(new Vector3(213f, 360f, 0f), At("Canvas/Buttons/6").transform.position);
        Assert.Equal(new Vector3(1066f, 180f, 0f), At("Canvas/Buttons/15").transform.position);

        PlayerPrefs.SetInt("citylevelstatus", 3);
        // The scene is started again so the status set above is read. Status 3 opens levels 1 to
        // 3, and only level 3 pulses.
        Start("City_Level_Select");
        Assert.True(Open(1) && Open(2) && Open(3));
        Assert.False(Open(4));
        Assert.False(Pulses(2));
        Assert.True(Pulses(3));
    }

    [Fact]
    public void A_fresh_save_opens_nothing_outside_the_city()
    {
        Start("Nuclear_Level_Select");
        Assert.False(Open(1));
        // Three seconds after the locked button is clicked, the same scene is still loaded.
        Do("click Canvas/Buttons/1", "wait 3");
        Assert.Equal("Nuclear_Level_Select", Application.loadedLevelName);
    }

    [Fact]
    public void A_level_button_shows_the_loading_bar_then_the_level()
    {
        Start("City_Level_Select");
        Do("click Canvas/Buttons/1");
        Assert.True(Get<AudioSource>("click").isPlaying);
        Assert.False(AudioListener.pause);
        // Audio is paused only once 0.2 s have passed since the click, when the loading bar is up.
        Do("wait 0.2");
        Assert.True(AudioListener.pause);
        Transform green = At("Canvas/loading(Clone)/obj/white/green").transform;
        Do("wait 0.1");
        Assert.True(Get<progressbar>("Canvas/loading(Clone)/obj/white/green").start);
        Assert.True(green.localScale.x >= 0.225f);
        // At 2.2 s after the click the level is not yet loaded. Escape during loading does not
        // stop it appearing by 2.5 s.
        Do("wait 1.9");
        Assert.Equal("City_Level_Select", Application.loadedLevelName);
        Do("key escape", "wait 0.3");
        Assert.Equal("City_Level_1", Application.loadedLevelName);
    }

    [Fact]
    public void Escape_and_back_return_to_the_title_and_rate_opens_the_store()
    {
        Start("City_Level_Select");
        Do("click Canvas/rate");
        Assert.True(At("Canvas/rate_window").activeSelf);
        Do("click Canvas/rate_window/close");
        Assert.False(At("Canvas/rate_window").activeSelf);
        Do("click Canvas/rate", "click Canvas/rate_window/rate");
        // The store link opens only after a delay, so right after the click nothing is said.
        Assert.DoesNotContain(said, l => l.StartsWith("open url"));
        Do("wait 0.3");
        Assert.Contains("open url: market://details?id=com.example.crisiscity", said);

        Do("key escape");
        Assert.Equal("Main_Menu", Application.loadedLevelName);
        Start("Docks_Level_Select");
        Do("click Canvas/back");
        Assert.Equal("Main_Menu", Application.loadedLevelName);
    }
}
