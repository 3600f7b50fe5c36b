// The levels of the example, one builder each, registered under their scene names.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Levels
{
    public static void Register()
    {
        Host.Scene("City_Level_1", () => CraneLevel("City_Level_1", true));
        Host.Scene("City_Level_2", CheckpointLevel);
        Host.Scene("City_Level_3", FireLevel);
        Host.Scene("City_Level_4", ArrangeLevel);
        Host.Scene("City_Level_15", () => CraneLevel("City_Level_15", false));
    }

    static readonly string[] craneBriefing = Level.Briefing(
        "Lift the crate with the tower crane and put it down in the green zone.",
        "Levante a caixa com o guindaste de torre e coloque-a na zona verde.",
        "Levanta la caja con la grúa torre y déjala en la zona verde.",
        "Hebe die Kiste mit dem Turmdrehkran und setze sie in der grünen Zone ab.",
        "Angkat peti dengan derek menara dan letakkan di zona hijau.",
        "Поднимите ящик башенным краном и опустите его в зелёную зону.");

    // Fill goal: the crate in the zone with nothing hooked. Level 15 opens the next area.
    static Level CraneLevel(string name, bool tutorial)
    {
        var level = new Level(name, new[] { "Tower Crane" }, craneBriefing);
        GameObject crate = level.Thing("Crate", 5f, -3f);
        level.Thing("zone", 40f, -4f, typeof(fill_detector)).GetComponent<fill_detector>().objects = new[] { crate };
        level.game.usegobjectsfilldetector = true;
        level.game.usenocheckpointfilldetector = true;
        GameObject bomb = level.Thing("Explosive_Crate", 12f, -3f, typeof(PolygonCollider2D), typeof(impact));
        Level.Explosion(bomb, true);
        if (tutorial)
        {
            var t = Build.Button("tutorial", level.canvas, null).AddComponent<tutorial>();
            t.GetComponent<Button>().onClick.AddListener(t.destroyself);
        }
        else
        {
            level.game.cityreward = false;
            level.game.nuclearreward = true;
            level.game.rewardlevel = 1;
            level.game.leveltoload = "Nuclear_Level_1";
        }
        return level;
    }

    // Checkpoints: the police car drives from marker to marker; Switch opens after the last.
    static void CheckpointLevel()
    {
        var level = new Level("City_Level_2", new[] { "Police Car", "Car" }, Level.Briefing(
            "Drive the police car to the green marker.",
            "Leve o carro de polícia até o marcador verde.",
            "Lleva el coche de policía al marcador verde.",
            "Fahre das Polizeiauto zur grünen Markierung.",
            "Kemudikan mobil polisi ke penanda hijau.",
            "Доведите полицейскую машину до зелёного маркера."));
        level.game.checkpoints = new[]
        {
            level.Checkpoint(30f, "Well done. Now drive on to the next marker."),
            level.Checkpoint(60f, "Last stop: the marker by the station.").Hidden(),
        };
        level.camera.AddComponent<city_level2>();
        GameObject change = level.canvas.transform.Find("Control button/Switch").gameObject;
        change.GetComponent<Button>().interactable = false;
        change.GetComponent<Image>().enabled = false;
    }

    // Fire against the clock, with a fire truck and a water helicopter.
    static void FireLevel()
    {
        var level = new Level("City_Level_3", new[] { "Firetruck", "Water Helicopter" }, Level.Briefing(
            "Drive the fire truck to the fire and douse it before time runs out.",
            "Leve o caminhão de bombeiros até o fogo e apague-o antes que o tempo acabe.",
            "Lleva el camión de bomberos al fuego y apágalo antes de que se acabe el tiempo.",
            "Fahre das Löschfahrzeug zum Feuer und lösche es, bevor die Zeit abläuft.",
            "Bawa truk pemadam ke api dan padamkan sebelum waktu habis.",
            "Подведите пожарную машину к огню и потушите его, пока не вышло время."));
        level.Fire("Fire", 30f, 300f);
        level.game.firecount = 1;
        level.game.usefire = true;
        level.game.usenocheckpointfire = true;
        level.game.usegametimer = true;
        level.game.gametime = 60f;
    }

    // Arrange goal: the barrel and the container each on their spot.
    static void ArrangeLevel()
    {
        var level = new Level("City_Level_4", new[] { "Tower Crane" }, Level.Briefing(
            "Put the barrel and the container on their marked spots.",
            "Coloque o barril e o contêiner nos seus lugares marcados.",
            "Coloca el barril y el contenedor en sus lugares marcados.",
            "Stelle das Fass und den Container auf ihre markierten Plätze.",
            "Letakkan tong dan kontainer di tempat yang ditandai.",
            "Поставьте бочку и контейнер на отмеченные места."));
        string[] cargo = { "Barrel", "Container" };
        for (int i = 0; i < cargo.Length; i++)
        {
            GameObject thing = level.Thing(cargo[i], 5f + 5f * i, -3f);
            var spot = level.Thing("spot" + (i + 1), 50f + 10f * i, -4f, typeof(arrange_detector)).GetComponent<arrange_detector>();
            spot.target = thing;
            spot.index = i;
        }
        game_script g = level.game;
        g.objectcount = 2;
        g.useobjectspositioning = true;
        g.usenocheckpointarrangedetector = true;
        g.intermediatearrangebox = true;
        g.intermediatearrangestringenglishtext = "Both are in place. Well done!";
        g.intermediatearrangestringportugesetext = "Os dois estão no lugar. Muito bem!";
        g.intermediatearrangestringspanishtext = "Los dos están en su sitio. ¡Bien hecho!";
        g.intermediatearrangestringgermantext = "Beide stehen an ihrem Platz. Gut gemacht!";
        g.intermediatearrangestringindonesiantext = "Keduanya sudah di tempat. Bagus!";
        g.intermediatearrangestringrussiantext = "Оба на месте. Отлично!";
        g.useintermediatearrangearrow = true;
        g.arrangedirection = false;
    }
}
