// The levels that carry the level scripts of src/ (each in the level it names) and the ambience
// scripts, built on the same level and vehicle building as the goal levels.
using UnityEngine;
using UnityEngine.UI;
using static Build;

static class Scenarios
{
    public static void Register()
    {
        // Each name maps to a builder; Transformer and FillThenFire serve several names through
        // lambdas that pass the name on, and they branch on it.
        Levels.Add("City_Level_5", ArrangeWithHint);
        Levels.Add("City_Level_6", () => Transformer("City_Level_6"));
        Levels.Add("City_Level_7", MobileTower);
        Levels.Add("City_Level_9", Earthquake);
        Levels.Add("City_Level_10", () => Transformer("City_Level_10"));
        Levels.Add("City_Level_14", () => FillThenFire("City_Level_14"));
        Levels.Add("Docks_Level_8", SinkingHarbour);
        Levels.Add("Docks_Level_13", () => FillThenFire("Docks_Level_13"));
        Levels.Add("Desert_Level_6", () => FillThenFire("Desert_Level_6"));
        Levels.Add("Desert_Level_15", Metro);
        Levels.Add("Jungle_Level_1", River);
    }

    /// <summary>
    /// One sprite object, shared by every script here that takes a fireman.
    /// </summary>
    static readonly Sprite fireman = new Sprite("fireman");

    // Fill the zone, then a fire against the clock starts; Desert_Level_6 then sends the ambulance.
    static void FillThenFire(string name)
    {
        // Desert_Level_6 differs from the other two: it adds the Ambulance, uses an
        // Explosive_Crate and gets its own hidden checkpoint.
        bool desert = name == "Desert_Level_6";
        var level = new Level(name, desert ? new[] { "Tower Crane", "Water Helicopter", "Ambulance" } : new[] { "Tower Crane", "Water Helicopter" }, Levels.craneBriefing);
        GameObject crate = level.Thing(desert ? "Explosive_Crate" : "Crate", 5f, -3f);
        level.Zone("zone", 40f, crate);
        level.Fire("Fire", 50f, 300f).Hidden();
        level.game.firecount = 1;
        level.game.gametime = 60f;
        // Docks_Level_13 and Desert_Level_6 get a wagon at x 45 handed to Level.Explosion with
        // false; City_Level_14 has none.
        if (name != "City_Level_14") Level.Explosion(level.Thing("Wagon", 45f, -3f), false);
        // Exactly one of the three level scripts goes on the camera, picked by the level's name.
        if (name == "City_Level_14") level.camera.AddComponent<City_level_14>().fireman = fireman;
        if (name == "Docks_Level_13") level.camera.AddComponent<Docks_level_13>().fireman = fireman;
        if (desert)
        {
            var script = level.camera.AddComponent<Desert_level_6>();
            script.fireman = fireman;
            script.crate = crate;
            // This checkpoint at x 70 has an empty mission string and starts hidden.
            level.Checkpoint(70f, "").Hidden();
        }
    }

    // Arrange the barrel to win; filling the zone shows the hint mark.
    static void ArrangeWithHint()
    {
        var level = new Level("City_Level_5", new[] { "Tower Crane" }, Levels.arrangeBriefing);
        level.Spot("spot", 50f, level.Thing("Barrel", 5f, -3f), 0);
        level.Zone("zone", 30f, level.Thing("Crate", 10f, -3f));
        level.camera.AddComponent<city_level_5>();
        // The hint mark starts hidden at x 50, the spot's x, and is handed to level_city5 as
        // check.
        level.camera.AddComponent<level_city5>().check = Obj("check", level.objects, typeof(SpriteRenderer)).At(50f, -2f).Hidden();
    }

    // A burning transformer that becomes a log once the fire is out.
    static void Transformer(string name)
    {
        // City_Level_6 adds the Tower Crane, a spot the transformer must reach and
        // usenocheckpointfireplace; City_Level_10 only sets usenocheckpointfire.
        bool six = name == "City_Level_6";
        var level = new Level(name, six ? new[] { "Firetruck", "Tower Crane" } : new[] { "Firetruck" }, Levels.fireBriefing);
        level.Fire("Fire", 30f, 300f);
        level.game.firecount = 1;
        level.game.usefire = true;
        GameObject transformer = level.Thing("transformer", 32f, -3f);
        if (six)
        {
            transformer.AddComponent<city_levle_6>();
            level.Spot("spot", 50f, transformer, 0);
            level.game.usenocheckpointfireplace = true;
        }
        else
        {
            transformer.AddComponent<city_levle_10>();
            level.game.usenocheckpointfire = true;
        }
    }

    // The mobile tower explodes on anything but its stem; the wrecking ball's turn comes after the crate.
    static void MobileTower()
    {
        var level = new Level("City_Level_7", new[] { "Tower Crane", "Wrekking Ball" }, Levels.craneBriefing);
        level.Zone("zone", 30f, level.Thing("Crate", 5f, -3f));
        // The tower carries a PolygonCollider2D and the City_Level_7 script; its stem is a
        // separate object one unit lower at the same x.
        GameObject tower = level.Thing("Mobile Tower", 10f, -3f, typeof(PolygonCollider2D), typeof(City_Level_7));
        Level.Explosion(tower, true);
        level.Thing("stem", 10f, -4f);
        level.Spot("spot", 50f, level.Thing("Barrel", 15f, -3f), 0);
        level.game.usenocheckpointAFdetector = true;
        level.camera.AddComponent<city_level7>();
        level.LockSwitch();
        // The concrete block gets a broken sprite and a sound made on its own object.
        var block = level.Thing("block", 25f, -3f).AddComponent<concretesquare>();
        block.broken = new Sprite("broken");
        block.explosion = Sound(block.gameObject, 1f);
    }

    // The harbour sinks and floods; a mine and a hard knock blow up the container.
    static void SinkingHarbour()
    {
        var level = new Level("Docks_Level_8", new[] { "Cargo Helicopter" }, Levels.craneBriefing);
        // The container carries impact_tower; its label child carries the Docks_Level_8 script,
        // and the zone at 40 is filled with the container itself.
        GameObject container = level.Thing("Container", 5f, -3f, typeof(impact_tower));
        Level.Explosion(container, true);
        Obj("label", container, typeof(SpriteRenderer)).AddComponent<Docks_Level_8>();
        level.Zone("zone", 40f, container);
        level.game.usenocheckpointfilldetector = true;
        GameObject mine = level.Thing("mine", 20f, -4f, typeof(mine_script));
        // The mine is given the container as target and, like it, goes to Level.Explosion with
        // true.
        mine.GetComponent<mine_script>().target = container;
        Level.Explosion(mine, true);
        // The water lies lowest, at y -6, below the stopper at -5.
        level.Thing("Water", 0f, -6f, typeof(water_rising));
        level.Thing("stopper", 0f, -5f);
        level.Thing("barge", 30f, -5f, typeof(barge_sinking)).GetComponent<barge_sinking>().decrementy = 0.01f;
    }

    // The train leaves once the container is placed; then the checkpoint ends the level.
    static void Metro()
    {
        var level = new Level("Desert_Level_15", new[] { "Tower Crane" }, Levels.arrangeBriefing);
        level.Spot("spot", 30f, level.Thing("Container", 5f, -3f), 0);
        // The checkpoint at x 40 starts hidden and is also handed to desert_Level_15_script.
        level.camera.AddComponent<desert_Level_15_script>().checkpoint = level.Checkpoint(40f, "").Hidden();
        level.Thing("metro", 60f, -3f, typeof(metro));
    }

    // Police car, earthquake and flyover, among the lights and machines of the city.
    static void Earthquake()
    {
        var level = new Level("City_Level_9", new[] { "Police Car" }, Levels.policeBriefing);
        // With one vehicle listed, vehicles[0] is the police car.
        GameObject police = level.vehicles[0];
        var shake = level.camera.AddComponent<shake_screen>();
        // shake_screen gets the car's body child, not its root, and starts with shake off.
        shake.policecar = police.transform.Find("body").gameObject;
        shake.shake = false;
        GameObject audio = Obj("earthquake_audio", level.camera).Hidden();
        // The sound is made on the hidden earthquake_audio object and handed to eartquake_sound.
        audio.AddComponent<eartquake_sound>().sound = Sound(audio, 5f, false, true);
        GameObject black = UI("black", level.canvas, typeof(Image)).Hidden();
        // The blackout image starts hidden and white with alpha 0, fully clear; blackout is given
        // the image's own object as logo.
        black.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        black.AddComponent<blackout>().logo = black;
        UI("minutes", level.canvas, typeof(Text)).Hidden().GetComponent<Text>().text = "Minutes later...";
        level.Thing("quake", 20f, 0f, typeof(earthquake)).GetComponent<earthquake>().fireman = fireman;
        GameObject flyover = Obj("flyover", level.objects).At(40f, 0f);
        Obj("body", flyover, typeof(HingeJoint2D));
        Obj("sensor", flyover, typeof(BoxCollider2D), typeof(police_flyover));
        // game.checkpoints holds only this checkpoint, so by checkpoint_script reaching it is
        // reaching the last, which opens the mission successful menu.
        level.game.checkpoints = new[] { level.Checkpoint(80f, "") };

        Level.Lamp<signal>(level.objects, "signal", "red");
        // The yellow and green lamps go under the object named signal in level.objects.
        Obj("yellow", level.objects.transform.Find("signal").gameObject, typeof(SpriteRenderer));
        Obj("green", level.objects.transform.Find("signal").gameObject, typeof(SpriteRenderer));
        Level.Lamp<stopper_light>(level.objects, "stopper light", "orange_light");
        Level.Lamp<orange_blink_always>(level.objects, "beacon", "orange_light");
        UI("balloon", level.canvas, typeof(Image), typeof(balloon)).At(0f, 600f);
        UI("hoist", level.canvas, typeof(Image), typeof(crane_hoist)).At(640f, 500f);
        UI("forklift", level.canvas, typeof(Image), typeof(forklift)).At(1100f, 100f);
        var gantry = level.Thing("gantry", 60f, 0f, typeof(gantry_crane_script)).GetComponent<gantry_crane_script>();
        gantry.move = 1;
        gantry.movement = 0.02f;
        level.Thing("glass", 70f, 0f, typeof(special_transparency_script)).GetComponent<special_transparency_script>().transparency = 0.5f;
    }

    // A river: a log the current carries, a pile of rocks and a row of drifting clouds.
    static void River()
    {
        var level = new Level("Jungle_Level_1", new[] { "Cargo Helicopter" }, Levels.craneBriefing);
        // The zone at 40 is filled with the heli_rock, the load of this Cargo Helicopter level.
        level.Zone("zone", 40f, level.Thing("heli_rock", 5f, -3f));
        level.game.usenocheckpointfilldetector = true;
        level.Thing("log", 10f, -4f, typeof(special_log));
        level.Thing("Water", 10f, -6f);
        level.Thing("stop", 30f, -6f);
        var rocks = Obj("rocks", level.objects, typeof(Rocks)).GetComponent<Rocks>();
        rocks.xpos = 60f;
        rocks.ypos = -3f;
        rocks.count = 4;
        rocks.rocksprite = new Sprite("rock");
        // puff is a hidden template, four by two units: cloud's Start copies it count + 1 times,
        // so count 3 gives four clouds, each parented to Cloud, placed at y 6 and shown.
        GameObject puff = level.Thing("puff", 0f, 0f, typeof(individualcloud)).Hidden();
        puff.transform.localScale = new Vector3(4f, 2f, 1f);
        // Cloud is made with no parent at x -10, so its copies are laid at x -10 + i * width for i
        // from 0 to 3.
        var clouds = Obj("Cloud", null, typeof(cloud)).At(-10f, 0f).GetComponent<cloud>();
        clouds.count = 3;
        clouds.cloudobject = puff;
        clouds.initialypos = 6f;
        // cloudbuster sits at y 6, the clouds' height, to the left of the row.
        level.Thing("cloudbuster", -20f, 6f);
    }
}
