// A level and its menus, goals, timer and progress.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
    // The crate is hooked, carried into the zone and let go.
    void Deliver()
    {
        // Hooking takes a touch of hook and crate and then a jointhook click. The second click
        // lets go, and a win needs that release.
        Do("collide Tower Crane/hook Level_Objects/Crate", "click " + Controls + "/jointhook",
           "enter Level_Objects/Crate Level_Objects/zone", "click " + Controls + "/jointhook");
    }

    void Win(string level)
    {
        // Three seconds is enough, since the success menu appears between 1.9 s and 2.2 s after
        // the release.
        Begin(level);
        Deliver();
        Do("wait 3");
        Assert.True(At("Canvas/Mission Successful Menu").activeSelf);
    }

    [Fact]
    public void A_level_starts_with_its_camera_walls_layout_and_typed_briefing()
    {
        // Starting a level adds one to gamecount, so 4 becomes 5.
        PlayerPrefs.SetInt("gamecount", 4);
        Start("City_Level_1");
        Assert.Equal(7.5f, Get<Camera>("Main Camera").orthographicSize);
        Assert.Equal(-35f, At("Boundary/left").transform.position.x);
        Assert.Equal(115f, At("Boundary/right").transform.position.x);
        Assert.False(At("Canvas/Pause Menu").activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("gamecount"));
        // After 0.55 s the typewriter index is 10 to 12, and the box shows the text up to one
        // character before that index. The range leaves room for frame timing.
        Do("wait 0.55");
        Assert.InRange(Typer.i, 10, 12);
        Assert.Equal("Lift the crate with the tower crane and put it down in the green zone.".Substring(0, Typer.i - 1), Get<Text>(Box + "/mission text").text);
        Assert.True(Get<AudioSource>(Box + "/mission text").isPlaying);
        Assert.False(Shown(Controls));
        // At 1280 by 720 these sizes are fractions of the screen: 1024 = 0.8·1280, 216 = 0.3·720,
        // 512 = 0.4·1280, 72 = 0.1·720 and 36 = 0.05·720.
        Assert.Equal(new Vector2(1024f, 216f), Get<RectTransform>(Box).sizeDelta);
        Assert.Equal(new Vector2(512f, 72f), Get<RectTransform>("Canvas/Pause Menu/paused_title").sizeDelta);
        Assert.Equal(new Vector2(36f, 36f), Get<RectTransform>(Controls + "/Switch").sizeDelta);
        // Tapping the box after the text has finished clears it, hides the box and shows the
        // controls.
        Do("wait 6", "click " + Box);
        Assert.Equal("", Get<Text>(Box + "/mission text").text);
        Assert.True(Shown(Controls));
        Assert.False(At("Canvas/Mission Box").activeSelf);
        Assert.Equal(new Vector3(64f, 72f, 0f), At(Controls + "/Left").transform.position);
        // Left sits at 0.05 of the width and 0.1 of the height, so 64 = 0.05·1280. After the width
        // becomes 1920 it moves to 96 = 0.05·1920 within one 0.1 s wait, so the layout is
        // recomputed while running.
        Screen.width = 1920;
        Do("wait 0.1");
        Assert.Equal(new Vector3(96f, 72f, 0f), At(Controls + "/Left").transform.position);
    }

    [Fact]
    public void The_controls_follow_the_vehicle()
    {
        Begin("City_Level_1");
        // City_Level_1's crane shows the hook button and arm controls but no drive or switch.
        // City_Level_3 starts on the drop button with drive and switch. City_Level_2 has no hook
        // at all.
        Assert.True(Shown(Controls + "/jointhook/hook") && !Shown(Controls + "/jointhook/drop"));
        Assert.True(Shown(Controls + "/joint3Up") && Shown(Controls + "/head"));
        Assert.False(Shown(Controls + "/Left") || Shown(Controls + "/Switch"));

        Begin("City_Level_3");
        Assert.True(Shown(Controls + "/jointhook/drop") && !Shown(Controls + "/jointhook/hook"));
        Assert.True(Shown(Controls + "/Left") && Shown(Controls + "/Switch"));
        Assert.False(Shown(Controls + "/joint3Up"));

        Begin("City_Level_2");
        Assert.False(Shown(Controls + "/jointhook") || Shown(Controls + "/head"));
    }

    [Fact]
    public void A_goal_met_with_nothing_hooked_wins_once_and_saves_progress()
    {
        Begin("City_Level_1");
        Do("collide Tower Crane/hook Level_Objects/Crate", "click " + Controls + "/jointhook",
           "enter Level_Objects/Crate Level_Objects/zone", "wait 3");
        // The crate is still hooked (jointcount 1), so three seconds in the zone do not win.
        Assert.Equal(1, Game.jointcount);
        Assert.False(At("Canvas/Mission Successful Menu").activeSelf);
        // After the release the win has not come by 1.9 s, but it has by 2.2 s.
        Do("click " + Controls + "/jointhook", "wait 1.9");
        Assert.False(At("Canvas/Mission Successful Menu").activeSelf);
        Do("wait 0.3");
        Assert.True(At("Canvas/Mission Successful Menu").activeSelf);
        // A win hides the controls, stops time and sets citylevelstatus to 2.
        Assert.False(Shown(Controls));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(2, PlayerPrefs.GetInt("citylevelstatus"));
    }

    [Fact]
    public void A_goal_true_only_for_a_moment_does_not_win()
    {
        Begin("City_Level_1");
        // A goal that holds for only 1 s before the crate leaves is not enough to win.
        Do("enter Level_Objects/Crate Level_Objects/zone", "wait 1", "exit Level_Objects/Crate Level_Objects/zone", "wait 3");
        Assert.False(At("Canvas/Mission Successful Menu").activeSelf);
    }

    [Fact]
    public void Progress_is_never_lowered_and_level_15_opens_the_next_area_once()
    {
        PlayerPrefs.SetInt("citylevelstatus", 7);
        // A win on level 1 while the status is 7 leaves 7, so progress is not lowered.
        Win("City_Level_1");
        Assert.Equal(7, PlayerPrefs.GetInt("citylevelstatus"));

        // Winning level 15 sets both nuclear keys to 1. After the lock key is reset to 0, a second
        // win leaves it at 0.
        Win("City_Level_15");
        Assert.Equal(1, PlayerPrefs.GetInt("nuclearlockstatus"));
        Assert.Equal(1, PlayerPrefs.GetInt("nuclearlevelstatus"));
        PlayerPrefs.SetInt("nuclearlockstatus", 0);
        Win("City_Level_15");
        Assert.Equal(0, PlayerPrefs.GetInt("nuclearlockstatus"));
    }

    [Fact]
    public void An_intermediate_message_shows_once_after_release_centred_without_portrait()
    {
        Begin("City_Level_4");
        Do("collide Tower Crane/hook Level_Objects/Barrel", "click " + Controls + "/jointhook",
           "enter Level_Objects/Barrel Level_Objects/spot1", "enter Level_Objects/Container Level_Objects/spot2", "wait 1");
        // Both spots are filled while the barrel is still hooked, so nothing shows yet. The
        // message comes within 0.5 s of the release.
        Assert.False(At("Canvas/Mission Box").activeSelf);
        Do("click " + Controls + "/jointhook", "wait 0.5");
        Assert.True(At("Canvas/Mission Box").activeSelf);
        Assert.Equal("Both are in place. Well done!", Typer.DisplayText);
        // Without a portrait the text is centred. The arrow script runs while its image stays
        // hidden.
        Assert.Equal(TextAnchor.MiddleCenter, Get<Text>(Box + "/mission text").alignment);
        Assert.False(Get<Image>(Box + "/character").enabled);
        Assert.True(Get<arrow>("Canvas/arrow").active);
        Assert.False(Get<Image>("Canvas/arrow").enabled);
    }

    [Fact]
    public void The_tutorial_starts_the_arrow_that_slides_for_four_seconds()
    {
        Begin("City_Level_1");
        // The tutorial button removes itself and shows the arrow. By 0.5 s the arrow is right of
        // the screen centre (640), by at most 116 px.
        Do("click Canvas/tutorial", "wait 0.5");
        Assert.Null(Program.Lookup("Canvas/tutorial"));
        Assert.True(Get<Image>("Canvas/arrow").enabled);
        float x = At("Canvas/arrow").transform.position.x;
        Assert.InRange(x, 641f, 640f + 116f);
        // Pausing hides the arrow. The second Escape resumes, and 4.5 s later the arrow has
        // stopped and stays hidden.
        Do("key escape");
        Assert.False(Get<Image>("Canvas/arrow").enabled);
        Do("key escape", "wait 4.5");
        Assert.False(Get<arrow>("Canvas/arrow").active);
        Assert.False(Get<Image>("Canvas/arrow").enabled);
    }

    [Fact]
    public void The_timer_counts_down_in_colour_and_ends_the_game_once()
    {
        Start("City_Level_3");
        // The timer does not run while the briefing is up, so after 8 s it still reads 60.
        Do("wait 8");
        Assert.Equal(60f, Game.gametime);
        Do("click " + Box, "wait 1");
        Assert.InRange(Game.gametime, 58.9f, 59.1f);
        // About 59 s left shows as 00:59: followed by further digits, in green.
        Assert.StartsWith("00:59:", Get<Text>(Controls + "/Switch/Timer/time").text);
        Assert.Equal(Color.green, Get<Text>(Controls + "/Switch/Timer/time").color);
        // About 24 s left (59 − 35) is yellow. About 10 s left (24 − 14) is red, with the timer
        // sound playing. Eleven seconds later time has run out.
        Do("wait 35");
        Assert.Equal(Color.yellow, Get<Text>(Controls + "/Switch/Timer/time").color);
        Do("wait 14");
        Assert.Equal(Color.red, Get<Text>(Controls + "/Switch/Timer/time").color);
        Assert.True(Get<AudioSource>(Controls + "/Switch/Timer").isPlaying);
        Do("wait 11");
        Assert.True(At("Canvas/Gameover Menu").activeSelf);
        Assert.False(At("Canvas/Gameover Menu/video").activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void A_hard_hit_explodes_the_crate_and_success_is_refused_after_game_over()
    {
        Begin("City_Level_1");
        // A hit given as 1.5 1.5 leaves the crate whole, while one given as 0 3 blows it up.
        Do("collide Level_Objects/Explosive_Crate Tower Crane/hook 1.5 1.5");
        Assert.False(At("Level_Objects/Explosive_Crate/explosion").activeSelf);
        Do("collide Level_Objects/Explosive_Crate Tower Crane/hook 0 3");
        Assert.False(Get<SpriteRenderer>("Level_Objects/Explosive_Crate").enabled);
        Assert.True(Get<Rigidbody2D>("Level_Objects/Explosive_Crate").isKinematic);
        Assert.True(Get<PolygonCollider2D>("Level_Objects/Explosive_Crate").isTrigger);
        Assert.True(Get<AudioSource>("Level_Objects/Explosive_Crate/explosion").isPlaying);
        Assert.True(Get<Animation>("Level_Objects/Explosive_Crate/explosion").isPlaying);
        // The explosion sprite is gone after 0.5 s, but the game over menu comes later.
        Do("wait 0.5");
        Assert.False(Get<SpriteRenderer>("Level_Objects/Explosive_Crate/explosion").enabled);
        Assert.False(At("Canvas/Gameover Menu").activeSelf);
        // Delivering after the explosion does not win. The crate object is destroyed, and game
        // over is up 2.1 s after the hit.
        Deliver();
        Do("wait 1.6");
        Assert.True(Game.explosionoccured);
        Assert.Null(Program.Lookup("Level_Objects/Explosive_Crate"));
        Assert.True(At("Canvas/Gameover Menu").activeSelf);
        // Game over set timeScale to 0. It is put back to 1 so the next wait advances scaled time,
        // and 3 s later success is still refused.
        Time.timeScale = 1f;
        Do("wait 3");
        Assert.False(At("Canvas/Mission Successful Menu").activeSelf);
    }

    [Fact]
    public void Pause_stops_time_and_resume_waits_for_the_mission_text()
    {
        Start("City_Level_1");
        // Escape pauses at timeScale 0. Resume restores 1, but the controls stay hidden while the
        // briefing is up.
        Do("wait 1", "key escape");
        Assert.True(At("Canvas/Pause Menu").activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Do("click Canvas/Pause Menu/resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Shown(Controls));
        Do("wait 6", "click " + Box, "pause");
        Assert.True(At("Canvas/Pause Menu").activeSelf);
        // Each toggle shows its cancel mark, and with both off the click source is muted.
        Do("click Canvas/Pause Menu/music", "click Canvas/Pause Menu/sound");
        Assert.True(At("Canvas/Pause Menu/music/cancel").activeSelf && At("Canvas/Pause Menu/sound/cancel").activeSelf);
        Assert.True(Get<AudioSource>("click").mute);
        Do("key escape");
        Assert.False(At("Canvas/Pause Menu").activeSelf);
        Assert.True(Shown(Controls));
        // Restart reloads the level within 0.3 s.
        Do("key escape", "click Canvas/Pause Menu/restart", "wait 0.3");
        Assert.Equal(1, PlayerPrefs.GetInt("gamecount"));
        Assert.Equal("City_Level_1", Application.loadedLevelName);
        // The new briefing must be dismissed before Escape pauses again. The main menu button then
        // loads Main_Menu with no wait.
        Do("wait 6", "click " + Box, "key escape", "click Canvas/Pause Menu/mainmenu");
        Assert.Equal("Main_Menu", Application.loadedLevelName);
    }

    [Fact]
    public void The_iphone_back_button_pauses_and_escape_is_ignored_while_loading()
    {
        // On iPhone the back button in the controls pauses the game, and soundstatus 1 mutes the
        // success menu's audio.
        Application.platform = RuntimePlatform.IPhonePlayer;
        PlayerPrefs.SetInt("soundstatus", 1);
        Begin("City_Level_1");
        Do("click " + Controls + "/backbutton");
        Assert.True(At("Canvas/Pause Menu").activeSelf);
        Do("click Canvas/Pause Menu/resume");
        Deliver();
        Do("wait 3");
        Assert.True(Get<AudioSource>("Canvas/Mission Successful Menu").mute);
        Do("click Canvas/Mission Successful Menu/next_level", "wait 0.3");
        Assert.True(At("Canvas/loading(Clone)").activeSelf);
        // Escape while the loading bar is up opens no pause menu. The next level is loaded 2.8 s
        // after the click.
        Do("key escape");
        Assert.False(At("Canvas/Pause Menu").activeSelf);
        Do("wait 2.5");
        Assert.Equal("City_Level_2", Application.loadedLevelName);
        // On iPhone the success menu's like image uses sharesprite.
        Assert.Equal("sharesprite", Get<Image>("Canvas/Mission Successful Menu/like").sprite.name);
    }

    [Fact]
    public void Game_over_menu_restarts_or_goes_home_and_menu_sounds_follow_the_setting()
    {
        PlayerPrefs.SetInt("soundstatus", 1);
        Begin("City_Level_1");
        // The exploding crate brings up game over by 2.1 s, and with soundstatus 1 its audio is
        // muted.
        Do("collide Level_Objects/Explosive_Crate Tower Crane/hook 0 3", "wait 2.1");
        Assert.True(Get<AudioSource>("Canvas/Gameover Menu").mute);
        Do("click Canvas/Gameover Menu/restart", "wait 0.3");
        Assert.Equal("City_Level_1", Application.loadedLevelName);
        Assert.False(At("Canvas/Gameover Menu").activeSelf);
        // The restarted level needs its briefing dismissed before the crate is hit again. Going
        // home from game over leaves timeScale at 1.
        Do("wait 6", "click " + Box, "collide Level_Objects/Explosive_Crate Tower Crane/hook 0 3", "wait 2.1",
           "click Canvas/Gameover Menu/mainmenu");
        Assert.Equal("Main_Menu", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
    }
}
