// The title scene, as a player runs it.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests : Play
{
    /// <summary>
    /// Returns the world x of the object at the path; the button tests read -200 as the parked
    /// position a button holds before it slides in.
    /// </summary>
    float X(string path) { return At(path).transform.position.x; }

    [Fact]
    public void Start_fades_in_slides_the_buttons_and_keeps_one_music()
    {
        Start("Main_Menu");
        Assert.True(Get<AudioSource>("LoadedMusic").isPlaying);
        // At 0.75 s the cover's alpha must sit between 0.45 and 0.52, so the cover is checked
        // partway through its fade rather than at either end.
        Do("wait 0.75");
        Assert.InRange(Get<Image>("Canvas/cover").color.a, 0.45f, 0.52f);
        // At 1.55 s Play has already left -200 while Settings is still there, which shows the
        // buttons start sliding one after another; by 2.05 s all three have moved and the cover is
        // almost fully transparent.
        Do("wait 0.8");
        Assert.True(X("Canvas/Buttons/Play") > -200f);
        Assert.Equal(-200f, X("Canvas/Buttons/Settings"));
        Do("wait 0.5");
        Assert.True(X("Canvas/Buttons/Settings") > -200f);
        Assert.True(X("Canvas/Buttons/Adfree") > -200f);
        Assert.True(Get<Image>("Canvas/cover").color.a < 0.03f);

        // The scene is checked only after 0.5 s because loading waits after the click;
        // Play_waits_for_the_click_and_escape_quits puts that delay between 0.1 s and 0.3 s.
        Do("click Canvas/Buttons/Play", "wait 0.5");
        Assert.Equal("City_Level_Select", Application.loadedLevelName);
        Assert.True(Get<AudioSource>("LoadedMusic").isPlaying);
        Do("click Canvas/back", "wait 0.2");
        Assert.Equal("Main_Menu", Application.loadedLevelName);
        // Returning to the title must not add a second music object: exactly one root may be named
        // LoadedMusic or Music.
        Assert.Single(Host.Roots, g => g.name == "LoadedMusic" || g.name == "Music");
        // The 2 s wait lets the reloaded title finish its intro before Play is clicked again; once
        // a numbered level loads, the music object must be gone.
        Do("wait 2", "click Canvas/Buttons/Play", "wait 0.5", "click Canvas/Buttons/1", "wait 2.5");
        Assert.Equal("City_Level_1", Application.loadedLevelName);
        Assert.Null(Program.Lookup("LoadedMusic"));
    }

    [Fact]
    public void Adfree_button_stays_out_once_ads_are_off()
    {
        // The pref is written before the scene starts, so the title reads it on load and leaves
        // Adfree parked at -200 while Settings still slides in.
        PlayerPrefs.SetInt("Adfree", 1);
        Start("Main_Menu");
        Do("wait 2.5");
        Assert.True(X("Canvas/Buttons/Settings") > -200f);
        Assert.Equal(-200f, X("Canvas/Buttons/Adfree"));
    }

    [Fact]
    public void Settings_flip_music_and_sound_and_close()
    {
        Start("Main_Menu");
        Do("wait 2", "click Canvas/Buttons/Settings");
        Assert.True(At("Canvas/settings_window").activeSelf);
        Assert.False(At("Canvas/Buttons").activeSelf);
        // One click on each toggle flips its status from 0 to 1, and 1 means muted: the music
        // source and the click source both go silent and their cancel marks appear.
        Do("click Canvas/settings_window/music", "click Canvas/settings_window/sound");
        Assert.Equal(1, PlayerPrefs.GetInt("musicstatus"));
        Assert.Equal(1, PlayerPrefs.GetInt("soundstatus"));
        Assert.True(At("Canvas/settings_window/music/cancel").activeSelf);
        Assert.True(At("Canvas/settings_window/sound/cancel").activeSelf);
        Assert.True(Get<AudioSource>("LoadedMusic").mute);
        Assert.True(Get<AudioSource>("click").mute);
        // A second click on music flips the status back to 0 and unmutes it, so every click
        // alternates between the two states.
        Do("click Canvas/settings_window/music");
        Assert.Equal(0, PlayerPrefs.GetInt("musicstatus"));
        Assert.False(Get<AudioSource>("LoadedMusic").mute);
        Do("click Canvas/settings_window/close");
        Assert.False(At("Canvas/settings_window").activeSelf);
        // With settings open, escape only closes the window: said must not contain "quit", unlike
        // escape on the bare menu in the last test.
        Do("click Canvas/Buttons/Settings", "key escape");
        Assert.False(At("Canvas/settings_window").activeSelf);
        Assert.DoesNotContain("quit", said);
    }

    [Fact]
    public void A_stored_status_other_than_0_or_1_is_left_alone()
    {
        // 2 is neither 0 nor 1, so the music toggle neither flips nor rewrites it.
        PlayerPrefs.SetInt("musicstatus", 2);
        Start("Main_Menu");
        Do("wait 2", "click Canvas/Buttons/Settings", "click Canvas/settings_window/music");
        Assert.Equal(2, PlayerPrefs.GetInt("musicstatus"));
    }

    [Fact]
    public void Credits_scroll_wrap_and_reset_and_block_play()
    {
        Start("Main_Menu");
        Do("wait 2", "click Canvas/Buttons/Settings", "click Canvas/settings_window/credits", "click Canvas/settings_window/close");
        Transform text = At("Canvas/Credits/Scrolling Object/Text").transform;
        float y = text.position.y;
        Do("wait 1");
        // In one second the credits text rises 115 to 125 units, about 120 units per second.
        Assert.InRange(text.position.y - y, 115f, 125f);
        // A level load is requested directly while the credits run, and the scene must still be
        // Main_Menu after 11 s, so running credits block loading.
        Get<tilte_script>("Title").LoadLevel("City_Level_Select");
        Do("wait 11");
        // After 12 s at about 120 units per second the text would be far above its start; a y
        // below 0 shows it has wrapped back down.
        Assert.True(text.position.y < 0f);
        Assert.Equal("Main_Menu", Application.loadedLevelName);
        // Escape hides the credits and puts the text back at its starting y of -240.
        Do("key escape");
        Assert.False(At("Canvas/Credits").activeSelf);
        Assert.Equal(-240f, text.position.y);
    }

    [Fact]
    public void Language_changes_every_localized_text_at_once()
    {
        Start("Main_Menu");
        Do("wait 2", "click Canvas/Buttons/Settings", "click Canvas/settings_window/language");
        Assert.True(At("Canvas/Language Menu").activeSelf);
        Do("click Canvas/Language Menu/Portugues");
        // The language button's own label changes as soon as a language is picked.
        Assert.Equal("ALTERAR", Get<Text>("Canvas/settings_window/language/Text").text);
        Do("click Canvas/Language Menu/close", "click Canvas/settings_window/close", "wait 0.1");
        Assert.False(At("Canvas/Language Menu").activeSelf);
        Assert.Equal("JOGAR", Get<Text>("Canvas/Buttons/Play/Text").text);

        // Writing 9 straight into the pref, without going through the menu, leaves the shown text
        // unchanged.
        PlayerPrefs.SetInt("language", 9);
        Do("wait 0.1");
        Assert.Equal("JOGAR", Get<Text>("Canvas/Buttons/Play/Text").text);

        // Language 1 gives the Portuguese mission text and 2 the Spanish one, and the pref carries
        // over into later scenes.
        PlayerPrefs.SetInt("language", 1);
        Start("City_Level_4");
        Assert.StartsWith("Coloque o barril", Get<Typewriter>("Canvas/Mission Box/mission box/mission text").DisplayText);
        Assert.StartsWith("Os dois", Game.intermediatearrangestring);
        PlayerPrefs.SetInt("language", 2);
        Begin("Docks_Level_13");
        Do("enter Level_Objects/Crate Level_Objects/zone", "wait 0.5");
        Assert.StartsWith("No ha habido una explosión", Get<Typewriter>("Canvas/Mission Box/mission box/mission text").DisplayText);
    }

    [Fact]
    public void Play_waits_for_the_click_and_escape_quits()
    {
        Start("Main_Menu");
        // Pressing Play scales it to 1.07 and releasing restores 1; neither of these loads a
        // level.
        Do("wait 2", "down Canvas/Buttons/Play");
        Assert.Equal(1.07f, At("Canvas/Buttons/Play").transform.localScale.x, 3);
        Do("up Canvas/Buttons/Play");
        Assert.Equal(1f, At("Canvas/Buttons/Play").transform.localScale.x);
        // The click sound starts at once, but the scene is still Main_Menu at 0.1 s and is
        // City_Level_Select by 0.3 s.
        Do("click Canvas/Buttons/Play");
        Assert.True(Get<AudioSource>("click").isPlaying);
        Do("wait 0.1");
        Assert.Equal("Main_Menu", Application.loadedLevelName);
        Do("wait 0.2");
        Assert.Equal("City_Level_Select", Application.loadedLevelName);

        Start("Main_Menu");
        Do("key escape");
        Assert.Contains("quit", said);
    }
}
