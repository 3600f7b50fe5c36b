// The title scene, the level-select scene of each area, and the Resources entries, built in code
// with the objects, names and wiring that the scripts look up.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Build;

static class Menus
{
    /// <summary>
    /// The order matters: Levels.Next takes the entry after an area as the next area, and a
    /// level-select scene is registered for each entry.
    /// </summary>
    public static readonly string[] Areas = { "City", "Nuclear", "Docks", "Jungle", "Desert" };

    public static void Register()
    {
        Host.Scene("Main_Menu", MainMenu);
        foreach (string area in Areas)
        {
            // Each lambda captures its own copy, so every scene builds the select screen for its
            // own area.
            string a = area;
            Host.Scene(a + "_Level_Select", () => LevelSelect(a));
        }
        // Resources are registered by path, each with a builder for the object it returns.
        Host.Resource("loading", Loading);
        Host.Resource("back", BackButton);
        Host.Resource("Sprites/GUI/sharesprite", () => new Sprite("sharesprite"));
        Host.Resource("Sprites/missionbox", () => new Sprite("missionbox"));
    }

    static void MainMenu()
    {
        // The music object's looping 120-second clip does not start on awake.
        GameObject music = Obj("Music", null);
        Sound(music, 120f, true);
        music.AddComponent<background_music>();
        Sound(Obj("click", null), 0.2f);
        var title = Obj("Title", null).AddComponent<tilte_script>();

        GameObject canvas = UI("Canvas", null);
        GameObject buttons = UI("Buttons", canvas);
        // Play goes straight to the City level select; the menu buttons sit at x = -200, at y =
        // 400, 300 and 200.
        Slider(Button("Play", buttons, () => title.LoadLevel("City_Level_Select")).At(-200, 400),
            "PLAY", "JOGAR", "JUGAR", "SPIELEN", "MAIN", "ИГРАТЬ");
        Slider(Button("Settings", buttons, title.displaysettings).At(-200, 300),
            "SETTINGS", "CONFIGURAÇÕES", "AJUSTES", "EINSTELLUNGEN", "PENGATURAN", "НАСТРОЙКИ");
        Slider(Button("Adfree", buttons, null).At(-200, 200),
            "NO ADS", "SEM ANÚNCIOS", "SIN ANUNCIOS", "KEINE WERBUNG", "TANPA IKLAN", "БЕЗ РЕКЛАМЫ");

        // The settings, credits and language windows start hidden, and the title script's handlers
        // open and close them.
        GameObject settings = UI("settings_window", canvas).Hidden();
        UI("cancel", Button("music", settings, title.togglemusic), typeof(Image));
        UI("cancel", Button("sound", settings, title.togglesound), typeof(Image));
        Button("close", settings, title.closesettings);
        // The credits button's label is a Text child carrying the six texts.
        Label(Button("credits", settings, title.displaycredits), "CREDITS", "CRÉDITOS", "CRÉDITOS", "MITWIRKENDE", "KREDIT", "АВТОРЫ");
        UI("Text", Button("language", settings, title.displaylanguage), typeof(Text), typeof(change_button_language));

        GameObject credits = UI("Credits", canvas).Hidden();
        UI("Text", UI("Scrolling Object", credits), typeof(Text), typeof(credits)).GetComponent<Text>().text = "A game by its developers";
        Button("close", credits, title.closecredits);

        GameObject languages = UI("Language Menu", canvas, typeof(change_language)).Hidden();
        var change = languages.GetComponent<change_language>();
        string[] names = { "English", "Portugues", "Espanol", "Deutsch", "Indonesia", "Russian" };
        // Button indexes 0 to 5 follow the same language order as Label's texts.
        for (int i = 0; i < names.Length; i++)
        {
            // The copy is needed because a for loop shares one variable across iterations; without
            // it each button would pass 6, the value i has once the loop ends.
            int n = i;
            Button(names[i], languages, () => change.changelanguage(n));
        }
        Button("close", languages, title.closelanguage);

        Button("Language", canvas, title.displaylanguage);
        Button("facebook", canvas, title.openfacebooklike);
        Button("twitter", canvas, title.opentwitterlike);
        Button("youtube", canvas, title.openyoutube);

        GameObject cover = UI("cover", canvas, typeof(Image));
        // The cover is opaque white, and scene_Entry is given the cover itself as its logo.
        cover.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        cover.AddComponent<scene_Entry>().logo = cover;
    }

    // A menu button that slides in, grows while pressed and carries a localized label.
    static void Slider(GameObject button, params string[] texts)
    {
        // Press and release events go to button_zoom, and the label comes from Label.
        button.AddComponent<move_button>();
        var zoom = button.AddComponent<button_zoom>();
        button.AddComponent<EventTrigger>();
        button.GetComponent<EventTrigger>().pointerDown.AddListener(zoom.MouseDown);
        button.GetComponent<EventTrigger>().pointerUp.AddListener(zoom.MouseUp);
        Label(button, texts);
    }

    static void LevelSelect(string area)
    {
        Sound(Obj("click", null), 0.2f);
        var prefs = Obj("Preferences", null).AddComponent<Preferences_Script>();
        // Exactly one scene flag is true, for the area this select screen belongs to.
        prefs.cityscene = area == "City";
        prefs.nuclearscene = area == "Nuclear";
        prefs.docksscene = area == "Docks";
        prefs.junglescene = area == "Jungle";
        prefs.desertscene = area == "Desert";
        GameObject loader = Obj("Loader", null);
        var load = loader.AddComponent<Load_Level>();
        // The back button calls Level_back, which is set to return to Main_Menu.
        loader.AddComponent<Level_back>().level = "Main_Menu";
        var ad = Obj("Ad", null).AddComponent<Level_Selector_Ad>();

        GameObject canvas = UI("Canvas", null);
        GameObject buttons = UI("Buttons", canvas, typeof(Level_Selector));
        // Fifteen buttons named "1" to "15", each loading area_Level_n even when that level is not
        // registered; all start locked, not interactable, and with growingbutton off.
        for (int n = 1; n <= 15; n++)
        {
            // Built inside the loop, so each button's lambda keeps its own scene name.
            string level = area + "_Level_" + n;
            GameObject b = Button(n.ToString(), buttons, () => load.LoadLevel(level));
            b.GetComponent<Button>().interactable = false;
            b.AddComponent<growingbutton>().enabled = false;
            UI("lock", b, typeof(Image));
        }
        Button("back", canvas, loader.GetComponent<Level_back>().back);
        Button("rate", canvas, ad.displayrateuswindow);
        // The rate window starts hidden and has its own rate and close buttons.
        GameObject rate = UI("rate_window", canvas).Hidden();
        Button("rate", rate, ad.rateusevent);
        Button("close", rate, ad.destroyrateuswindow);
    }

    static Object Loading()
    {
        GameObject loading = UI("loading", null, typeof(Image));
        // Nests loading, obj, white and green in that order, with the progressbar on the innermost
        // image.
        UI("green", UI("white", UI("obj", loading), typeof(Image)), typeof(Image), typeof(progressbar));
        return loading;
    }

    static Object BackButton()
    {
        // Built without a parent and with no listener, then wired to the back script's own
        // backaction.
        GameObject b = Button("back", null, null);
        var script = b.AddComponent<back>();
        b.GetComponent<Button>().onClick.AddListener(script.backaction);
        return b;
    }
}
