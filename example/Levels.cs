// The levels of the example, one builder each, registered under their scene names.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Records the level scene names in the order they are added and builds each level scene through
/// its own builder.
/// </summary>
static class Levels
{
    /// <summary>
    /// Next searches only this list, so an area's next level must be registered before it can be
    /// reached.
    /// </summary>
    static readonly List<string> names = new List<string>();

    public static void Add(string name, Action build)
    {
        // The name is recorded before the builder is handed to Host.Scene.
        names.Add(name);
        Host.Scene(name, build);
    }

    // The next level of the area that the example has, else the first of the next area after
    // level 15, else the area's level select.
    public static string Next(string area, int level)
    {
        // Candidates are sorted by their number, not by their text; for City at level 4 they are
        // 8, 11, 12, 13 and 15, so the result is City_Level_8, where a plain text sort would pick
        // 11.
        string next = names.Where(n => n.StartsWith(area + "_Level_") && int.Parse(n.Split('_')[2]) > level)
            .OrderBy(n => int.Parse(n.Split('_')[2])).FirstOrDefault();
        // The area's position in Menus.Areas decides which area follows it.
        int a = Array.IndexOf(Menus.Areas, area);
        // Only level 15 moves on to another area, and only when that area's level 1 is registered;
        // City 15 gives Nuclear_Level_1, while Docks 15 has no Jungle_Level_1 here and falls
        // through.
        if (next == null && level == 15 && a + 1 < Menus.Areas.Length && names.Contains(Menus.Areas[a + 1] + "_Level_1")) next = Menus.Areas[a + 1] + "_Level_1";
        // For City_Level_1 this returns City_Level_2; if nothing comes after, it is the area's
        // level-select scene.
        return next ?? area + "_Level_Select";
    }

    public static void Register()
    {
        // Builders that serve several levels are wrapped in lambdas that pass the scene name
        // along.
        Add("City_Level_1", () => CraneLevel("City_Level_1"));
        Add("City_Level_2", CheckpointLevel);
        Add("City_Level_3", () => FireLevel("City_Level_3", 1));
        Add("City_Level_4", () => ArrangeLevel("City_Level_4"));
        Add("City_Level_8", Yard);
        Add("City_Level_11", () => CraneLevel("City_Level_11"));
        Add("City_Level_12", () => FireLevel("City_Level_12", 2));
        Add("City_Level_13", () => ArrangeLevel("City_Level_13"));
        Add("City_Level_15", () => CraneLevel("City_Level_15"));
        Add("Nuclear_Level_1", () => CraneLevel("Nuclear_Level_1"));
        Add("Docks_Level_6", Harbour);
    }

    /// <summary>
    /// Six texts in the menu language order, English first, as Level's Typewriter reads them by
    /// index.
    /// </summary>
    public static readonly string[] craneBriefing = new[] {
        "Lift the crate with the tower crane and put it down in the green zone.",
        "Levante a caixa com o guindaste de torre e coloque-a na zona verde.",
        "Levanta la caja con la grúa torre y déjala en la zona verde.",
        "Hebe die Kiste mit dem Turmdrehkran und setze sie in der grünen Zone ab.",
        "Angkat peti dengan derek menara dan letakkan di zona hijau.",
        "Поднимите ящик башенным краном и опустите его в зелёную зону." };

    public static readonly string[] policeBriefing = new[] {
        "Drive the police car to the green marker.",
        "Leve o carro de polícia até o marcador verde.",
        "Lleva el coche de policía al marcador verde.",
        "Fahre das Polizeiauto zur grünen Markierung.",
        "Kemudikan mobil polisi ke penanda hijau.",
        "Доведите полицейскую машину до зелёного маркера." };

    public static readonly string[] fireBriefing = new[] {
        "Drive the fire truck to the fire and douse it before time runs out.",
        "Leve o caminhão de bombeiros até o fogo e apague-o antes que o tempo acabe.",
        "Lleva el camión de bomberos al fuego y apágalo antes de que se acabe el tiempo.",
        "Fahre das Löschfahrzeug zum Feuer und lösche es, bevor die Zeit abläuft.",
        "Bawa truk pemadam ke api dan padamkan sebelum waktu habis.",
        "Подведите пожарную машину к огню и потушите его, пока не вышло время." };

    public static readonly string[] arrangeBriefing = new[] {
        "Put the barrel and the container on their marked spots.",
        "Coloque o barril e o contêiner nos seus lugares marcados.",
        "Coloca el barril y el contenedor en sus lugares marcados.",
        "Stelle das Fass und den Container auf ihre markierten Plätze.",
        "Letakkan tong dan kontainer di tempat yang ditandai.",
        "Поставьте бочку и контейнер на отмеченные места." };

    // Fill goal: the crate in the zone with nothing hooked. Level 15 opens the next area.
    static Level CraneLevel(string name)
    {
        // One tower crane at x = 0, the crate at (5, -3), a platform at 20 and the goal zone at
        // 40, all relative to Level_Objects.
        var level = new Level(name, new[] { "Tower Crane" }, craneBriefing);
        GameObject crate = level.Thing("Crate", 5f, -3f);
        level.Thing("platform", 20f, -4f);
        // The zone counts only the crate, and the two flags turn on the fill goal without
        // checkpoints.
        level.Thing("zone", 40f, -4f, typeof(fill_detector)).GetComponent<fill_detector>().objects = new[] { crate };
        level.game.usegobjectsfilldetector = true;
        level.game.usenocheckpointfilldetector = true;
        // The explosive crate has an extra polygon collider, and its explosion child is the kind
        // that ends the game.
        GameObject bomb = level.Thing("Explosive_Crate", 12f, -3f, typeof(PolygonCollider2D), typeof(impact));
        Level.Explosion(bomb, true);
        if (name == "City_Level_1")
        {
            // Built with no listener and then given the tutorial's own destroyself, so tapping it
            // removes it; only City_Level_1 has it.
            var t = Build.Button("tutorial", level.canvas, null).AddComponent<tutorial>();
            t.GetComponent<Button>().onClick.AddListener(t.destroyself);
        }
        if (name == "City_Level_15")
        {
            // The reward moves to Nuclear level 1 rather than City 16, which matches Next sending
            // level 15 to Nuclear_Level_1.
            level.game.cityreward = false;
            level.game.nuclearreward = true;
            level.game.rewardlevel = 1;
        }
        return level;
    }

    // Checkpoints: the police car drives from marker to marker; Switch opens after the last.
    static void CheckpointLevel()
    {
        // Neither vehicle kind is in the parts table, so both get two wheels, at x = 0 and 20.
        var level = new Level("City_Level_2", new[] { "Police Car", "Car" }, policeBriefing);
        // The barrier at x = 90 matches the game's xmax and is given the police car's body.
        var stop = level.Thing("barrier", 90f, 0f).AddComponent<level_1_moving>();
        stop.body = level.vehicles[0].transform.Find("body").gameObject;
        // Only the first marker shows at the start; the second is built hidden with the text for
        // the last leg.
        level.game.checkpoints = new[]
        {
            level.Checkpoint(30f, ""),
            level.Checkpoint(60f, "Well done. Now drive on to the last marker, by the station.").Hidden(),
        };
        level.camera.AddComponent<city_level2>();
        // Runs after the Level constructor has built the canvas, which LockSwitch looks up.
        level.LockSwitch();
    }

    // Fire against the clock, with a fire truck and a water helicopter.
    static void FireLevel(string name, int fires)
    {
        // The first fire is at x = 30, and a second one at 36 only when fires is 2, so firecount
        // always equals the number of fires built.
        var level = new Level(name, new[] { "Firetruck", "Water Helicopter" }, fireBriefing);
        level.Fire("Fire", 30f, 300f);
        if (fires == 2) level.Fire("Fire (1)", 36f, 300f);
        level.game.firecount = fires;
        level.game.usefire = true;
        level.game.usenocheckpointfire = true;
        level.game.usegametimer = true;
        // Replaces the constructor's 600-second default, so the timer runs for one minute.
        level.game.gametime = 60f;
    }

    // Arrange goal: the barrel and the container each on their spot.
    static void ArrangeLevel(string name)
    {
        var level = new Level(name, new[] { "Tower Crane" }, arrangeBriefing);
        string[] cargo = { "Barrel", "Container" };
        // Barrel at x = 5 and Container at 10, with spot1 at 50 for index 0 and spot2 at 60 for
        // index 1.
        for (int i = 0; i < cargo.Length; i++)
        {
            GameObject thing = level.Thing(cargo[i], 5f + 5f * i, -3f);
            var spot = level.Thing("spot" + (i + 1), 50f + 10f * i, -4f, typeof(arrange_detector)).GetComponent<arrange_detector>();
            spot.target = thing;
            spot.index = i;
        }
        game_script g = level.game;
        // The spots are made directly rather than through Spot, so the count and the flag are set
        // here by hand.
        g.objectcount = 2;
        g.useobjectspositioning = true;
        g.usenocheckpointarrangedetector = true;
        g.intermediatearrangebox = true;
        // One message per language, shown when both objects are in place.
        g.intermediatearrangestringenglishtext = "Both are in place. Well done!";
        g.intermediatearrangestringportugesetext = "Os dois estão no lugar. Muito bem!";
        g.intermediatearrangestringspanishtext = "Los dos están en su sitio. ¡Bien hecho!";
        g.intermediatearrangestringgermantext = "Beide stehen an ihrem Platz. Gut gemacht!";
        g.intermediatearrangestringindonesiantext = "Keduanya sudah di tempat. Bagus!";
        g.intermediatearrangestringrussiantext = "Оба на месте. Отлично!";
        g.useintermediatearrangearrow = true;
        g.arrangedirection = false;
    }

    // A building yard of five vehicles: lights, sirens, a locomotive, a concrete pit, and a pipe
    // to set down with the self-loading crane.
    static void Yard()
    {
        // Five vehicles at x = 0, 20, 40, 60 and 80, then xmax is lowered to 78.
        var level = new Level("City_Level_8", new[] { "Police Car", "Excavator", "Self Loading Crane", "Cement Truck", "Locomotive" }, new[] {
            "Set the pipe down in the yard with the self-loading crane.",
            "Coloque o cano no pátio com o guindaste autocarregável.",
            "Deja la tubería en el patio con la grúa autocargante.",
            "Setze das Rohr mit dem Ladekran im Hof ab.",
            "Letakkan pipa di halaman dengan derek muat sendiri.",
            "Опустите трубу во двор краном-манипулятором." });
        level.game.xmax = 78f;
        GameObject[] v = level.vehicles;
        // The police lights and siren go on the vehicle root; the siren loops but does not start
        // on awake.
        Level.Lamp<lights_stop_police>(v[0], "lights", "Light");
        v[0].AddComponent<police_sound>().policesound = Build.Sound(v[0], 3f, true);
        // A negative x scale mirrors the excavator and everything under it.
        v[1].transform.localScale = new Vector3(-1f, 1f, 1f);
        GameObject excavatorBody = v[1].transform.Find("body").gameObject;
        // The excavator's lamps go on its body, not its root.
        Level.Lamp<lights_stop_gantry>(excavatorBody, "lights", "Light");
        Level.Lamp<orange_blink>(excavatorBody, "blinker", "orange_light");
        // The horn is a child of the locomotive with a 4 second sound that neither loops nor plays
        // on awake.
        GameObject horn = Build.Obj("horn", v[4]);
        Build.Sound(horn, 4f);
        horn.AddComponent<locomotive>();
        // The self-loading rig slides 0 to 3 units and starts moving in direction 1.
        GameObject rig = Build.Obj("rig", v[2], typeof(SliderJoint2D));
        rig.GetComponent<SliderJoint2D>().limits = new JointTranslationLimits2D { min = 0f, max = 3f };
        var load = rig.AddComponent<selfloading>();
        load.move = true;
        load.direction = 1;

        // The pipe starts at x = 42, and the goal zone at 50 counts only the pipe.
        GameObject pipe = level.Thing("Pipe", 42f, -3f);
        level.Thing("zone", 50f, -4f, typeof(fill_detector)).GetComponent<fill_detector>().objects = new[] { pipe };
        level.game.usegobjectsfilldetector = true;
        level.game.usenocheckpointfilldetector = true;

        // The concrete sits 1 unit below the pit, and the stopper's trigger sits 0.5 above; the
        // stopper and the pit script both point at the same concrete object.
        GameObject pit = level.Thing("pit", 66f, -4f);
        GameObject concrete = Build.Obj("concrete", pit, typeof(BoxCollider2D)).At(0f, -1f);
        var stopper = Build.Obj("stopper", pit, typeof(BoxCollider2D)).At(0f, 0.5f).AddComponent<concrete_pit_stopper>();
        stopper.GetComponent<BoxCollider2D>().isTrigger = true;
        stopper.detector = concrete;
        var fill = pit.AddComponent<concrete_pit>();
        fill.concrete = concrete;
        fill.concrete_stopper = stopper.gameObject;
    }

    // A harbour: the tug boat moves only while chosen, the cargo helicopter's hook holds the
    // tug's towing eye, and the bridge opens when chosen.
    static void Harbour()
    {
        // The tug boat has no parts beyond its body, the helicopter has a hoist and a hook, and
        // the bridge has a hinged body.
        var level = new Level("Docks_Level_6", new[] { "Tug Boat", "Cargo Helicopter", "Bascule Bridge" }, new[] {
            "Lift the tug boat's towing eye with the helicopter and bring it to the berth.",
            "Levante o olhal do rebocador com o helicóptero e leve-o ao cais.",
            "Levanta el gancho del remolcador con el helicóptero y llévalo al muelle.",
            "Hebe die Schleppöse des Schleppers mit dem Hubschrauber an und bring sie zum Liegeplatz.",
            "Angkat cincin tarik kapal tunda dengan helikopter dan bawa ke dermaga.",
            "Поднимите буксирную проушину вертолётом и доставьте её к причалу." });
        GameObject[] v = level.vehicles;
        v[0].AddComponent<Docks_Level_6>();
        // The hook script sits on the helicopter's "hook" part, which the parts table created.
        v[1].transform.Find("hook").gameObject.AddComponent<Ship_hooked>();
        Build.Obj("deck", v[2], typeof(Rigidbody2D), typeof(BoxCollider2D)).AddComponent<bascule>();
        // The berth zone at x = 60 counts only the holder at (2, 1).
        GameObject holder = level.Thing("Tug Boat Holder", 2f, 1f);
        level.Thing("berth", 60f, 0f, typeof(fill_detector)).GetComponent<fill_detector>().objects = new[] { holder };
        level.game.usegobjectsfilldetector = true;
        level.game.usenocheckpointfilldetector = true;
        level.game.useintermediateshiparrow = true;
        GameObject crane = Build.Obj("harbour crane", level.objects).At(70f, 0f);
        // The harbour crane at x = 70 has a child named "hinge" that holds a slider joint limited
        // to 0 to 12 units.
        Build.Obj("hinge", crane, typeof(SliderJoint2D)).GetComponent<SliderJoint2D>().limits = new JointTranslationLimits2D { min = 0f, max = 12f };
        crane.AddComponent<tower_rope>().direction = 1;
    }
}
