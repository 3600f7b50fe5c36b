// A level scene built in code: "Main Camera" with game_script, the boundary, the vehicles with the
// parts game_script looks up by their names, Level_Objects, and the Canvas with its controls,
// menus and mission box, wired as the editor's event lists wire them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using static Build;

/// <summary>
/// Each Level is one scene under construction; the constructor builds the camera, boundary,
/// vehicles and canvas, and the public fields let a level builder keep adding objects and settings
/// to it afterwards.
/// </summary>
class Level
{
    /// <summary>
    /// objects is the Level_Objects parent that Thing, Fire and Checkpoint place under, and canvas
    /// is only set once Canvas runs at the end of the constructor.
    /// </summary>
    public GameObject camera, objects, canvas;
    public game_script game;
    /// <summary>
    /// Holds the vehicles in the same order as the kinds passed in, so builders reach a vehicle by
    /// its index in that array.
    /// </summary>
    public GameObject[] vehicles;

    // The parts of each kind of vehicle: name=kind, where a kind is hinge, slider, wheel, hoist
    // (DistanceJoint2D and linerendererclass), hook, cannon, cement or rope (from body to hook).
    static readonly Dictionary<string, string> parts = new Dictionary<string, string>
    {
        ["Tower Crane"] = "arm=slider body=hoist hook=hook rope=rope",
        ["Gantry Crane"] = "leg1=slider body=hoist hook/jointpoint1=hook hook/jointpoint2=hook",
        ["Telescopic Crane"] = "body1=hinge mainboom=slider body2=hoist body=hook wheel1=wheel wheel2=wheel",
        ["Self Loading Crane"] = "cab=hinge mainboom=slider pulley=hoist body=hook wheel1=wheel wheel2=wheel",
        ["Wharf Crane"] = "body1=hinge back_boom=hinge body=hook",
        ["Excavator"] = "body=hinge back_boom=hinge front_boom=hinge wheel1=wheel wheel2=wheel",
        ["Bulldozer"] = "body=hinge arm=hinge wheel1=wheel wheel2=wheel",
        ["Tipper"] = "body=hinge wheel1=wheel wheel2=wheel",
        ["Forklift"] = "body=slider wheel1=wheel wheel2=wheel",
        ["Wrekking Ball"] = "body1=hinge mainboom=slider arm=hoist wheel1=wheel wheel2=wheel",
        ["Firetruck"] = "body1=hinge body/water=cannon wheel1=wheel wheel2=wheel",
        ["Water Helicopter"] = "body1=hinge body/water=cannon",
        ["Cargo Helicopter"] = "body=hoist hook=hook",
        ["Police Helicopter"] = "",
        ["Cement Truck"] = "cement=cement wheel1=wheel wheel2=wheel",
        ["Container Ship"] = "body1=body",
        ["Tug Boat"] = "",
        ["Bascule Bridge"] = "body=hinge",
        ["Locomotive"] = "wheel1=wheel wheel2=wheel",
    };

    // Kinds not listed drive on two wheels.
    static string PartsOf(string kind)
    {
        string p;
        // Kinds absent from the table get two wheels; for example "Police Car" yields
        // "wheel1=wheel wheel2=wheel". A kind listed with an empty spec, such as Tug Boat, gets no
        // extra parts at all.
        return parts.TryGetValue(kind, out p) ? p : "wheel1=wheel wheel2=wheel";
    }

    /// <summary>
    /// Builds one vehicle root at height zero with four looping sounds that start on awake, a body,
    /// and then each part from its spec.
    /// </summary>
    static GameObject Vehicle(string kind, float x)
    {
        GameObject v = Obj(kind, null, typeof(Orientation_script));
        v.transform.position = new Vector3(x, 0f, 0f);
        // Each of the four sounds is its own AudioSource on the same root, one per sound script.
        v.AddComponent<EngineSound>().vehiclesound = Sound(v, 1f, true, true);
        v.AddComponent<joint_sound1>().jointsound = Sound(v, 1f, true, true);
        v.AddComponent<joint_sound2>().jointsound = Sound(v, 1f, true, true);
        v.AddComponent<joint_sound3>().jointsound = Sound(v, 1f, true, true);
        // The body is made before the spec loop, so a spec naming "body" reuses this object
        // through Part instead of adding a second one; Excavator's "body=hinge" puts its
        // HingeJoint2D here.
        Obj("body", v, typeof(Rigidbody2D), typeof(BoxCollider2D)).At(0f, 1f);
        // Empty entries are dropped, so an empty spec runs no iterations and extra spaces do no
        // harm.
        foreach (string spec in PartsOf(kind).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
            // p[0] is a slash path under the root and p[1] the kind; "hook/jointpoint1=hook" gives
            // the path "hook/jointpoint1" and the kind "hook".
            string[] p = spec.Split('=');
            // A rope links the body to the hook, and both are looked up directly under the root,
            // so the hook spec has to come earlier in the string; Tower Crane lists hook before
            // rope for this reason.
            if (p[1] == "rope")
            {
                var line = Obj(p[0], v, typeof(LineRenderer)).AddComponent<rope>();
                line.initialpoint = v.transform.Find("body").gameObject;
                line.finalpoint = v.transform.Find("hook").gameObject;
                continue;
            }
            // Not reached for ropes, so a rope object gets no Rigidbody2D or collider.
            GameObject part = Part(v, p[0]);
            // A kind with no case, such as Container Ship's "body", leaves the part with only the
            // body and collider that Part gave it.
            switch (p[1])
            {
                // Joints are added with default settings, and no connected body is assigned here.
                case "hinge": part.AddComponent<HingeJoint2D>(); break;
                case "slider":
                    // Sliders travel from 0 to 6 units along their axis.
                    part.AddComponent<SliderJoint2D>().limits = new JointTranslationLimits2D { min = 0f, max = 6f };
                    break;
                case "wheel": part.AddComponent<WheelJoint2D>(); break;
                case "hoist":
                    // Hoists start with the joint holding 4 units apart.
                    part.AddComponent<DistanceJoint2D>().distance = 4f;
                    part.AddComponent<linerendererclass>();
                    break;
                case "hook": part.AddComponent<hook_script>(); break;
                case "cannon":
                    // The particle system starts with an emission rate of zero, so it shows
                    // nothing until a script raises the rate.
                    part.AddComponent<ParticleSystem>().emissionRate = 0f;
                    part.AddComponent<watercannon_script>();
                    break;
                case "cement":
                    part.AddComponent<ParticleSystem>().emissionRate = 0f;
                    part.AddComponent<cement_mixer_script>();
                    break;
            }
        }
        return v;
    }

    // A part at a path under the vehicle, made with a body and a collider where missing.
    static GameObject Part(GameObject v, string path)
    {
        // Walks the path one segment at a time and reuses a child that already exists; for
        // "hook/jointpoint2" after "hook/jointpoint1" has been made, hook is found and only
        // jointpoint2 is created under it.
        GameObject at = v;
        foreach (string name in path.Split('/'))
        {
            Transform t = at.transform.Find(name);
            // New segments, intermediate ones included, get a Rigidbody2D and BoxCollider2D, so
            // "hook" in a Gantry Crane ends up with a body even though the hook script goes on its
            // jointpoints.
            at = t != null ? t.gameObject : Obj(name, at, typeof(Rigidbody2D), typeof(BoxCollider2D));
        }
        return at;
    }

    // The briefing is the mission text in the six languages, English first.
    public Level(string name, string[] kinds, string[] briefing)
    {
        // The scene name must have at least three underscore-separated fields with a number third;
        // "City_Level_12" gives area "City" and level 12.
        string[] n = name.Split('_');
        camera = Obj("Main Camera", null, typeof(Camera)).At(0f, 0f);
        game = camera.AddComponent<game_script>();
        game.xmin = -10f;
        game.xmax = 90f;
        game.currentlevel = int.Parse(n[2]);
        // By default the reward is the next number in the same area; CraneLevel changes this for
        // level 15.
        game.rewardlevel = game.currentlevel + 1;
        // Next only sees names already added through Levels.Add.
        game.leveltoload = Levels.Next(n[0], game.currentlevel);
        // For the five known areas exactly one of these flags is true; an area with any other name
        // leaves all five false.
        game.cityreward = n[0] == "City";
        game.nuclearreward = n[0] == "Nuclear";
        game.dockreward = n[0] == "Docks";
        game.junglereward = n[0] == "Jungle";
        game.desertreward = n[0] == "Desert";
        // A ten-minute default that FireLevel lowers to 60.
        game.gametime = 600f;

        GameObject boundary = Obj("Boundary", null);
        Obj("left", boundary, typeof(BoxCollider2D));
        Obj("right", boundary, typeof(BoxCollider2D));
        Sound(Obj("click", null), 0.2f);
        objects = Obj("Level_Objects", null);
        // Vehicles are spaced 20 units apart in kind order, so three kinds land at x = 0, 20 and
        // 40.
        vehicles = kinds.Select((k, i) => Vehicle(k, i * 20f)).ToArray();
        game.vehicles = vehicles;
        // The canvas comes last because its button handlers capture game, which must already be
        // set.
        Canvas(briefing);
    }

    // Cargo, a spot or a zone under Level_Objects.
    public GameObject Thing(string name, float x, float y, params Type[] types)
    {
        // Each thing gets a sprite, a body and a box collider before any extra types, and its
        // position is local to Level_Objects.
        return Obj(name, objects, new[] { typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(BoxCollider2D) }.Concat(types).ToArray()).At(x, y);
    }

    // A fill zone under Level_Objects that counts the given objects in.
    public void Zone(string name, float x, params GameObject[] fill)
    {
        // Also turns on the fill-detector goal, so a level that calls Zone needs no separate flag
        // for it.
        Thing(name, x, -4f, typeof(fill_detector)).GetComponent<fill_detector>().objects = fill;
        game.usegobjectsfilldetector = true;
    }

    // An arrange spot under Level_Objects for the object at that index of objectstate.
    public void Spot(string name, float x, GameObject target, int index)
    {
        // Places the spot 4 units below Level_Objects' origin and ties it to its target object and
        // index.
        var spot = Thing(name, x, -4f, typeof(arrange_detector)).GetComponent<arrange_detector>();
        spot.target = target;
        spot.index = index;
        // The count follows the last call, so spots must be added in rising index order; indexes 0
        // then 1 give 2, but 1 then 0 would give 1.
        game.objectcount = index + 1;
        game.useobjectspositioning = true;
    }

    // A fire: the "Fire" object holds the burning particle system that fire.cs watches.
    public GameObject Fire(string name, float x, float rate)
    {
        // The holder has no components of its own; the named object is the holder, and the
        // particles sit on its child "flames".
        GameObject holder = Obj(name, objects).At(x, 0f);
        GameObject flames = Obj("flames", holder, typeof(BoxCollider2D), typeof(ParticleSystem));
        flames.GetComponent<ParticleSystem>().emissionRate = rate;
        flames.AddComponent<fire>();
        return holder;
    }

    // A hidden explosion child, shown by impact, mine_script and the level scripts.
    public static GameObject Explosion(GameObject parent, bool endsGame)
    {
        // Hidden at first, with a 1.4 second animation clip and a 2 second sound that does not
        // play on awake.
        GameObject e = Obj("explosion", parent, typeof(SpriteRenderer), typeof(Animation)).Hidden();
        e.GetComponent<Animation>().clip = new AnimationClip("explosion", 1.4f);
        AudioSource sound = Sound(e, 2f);
        // endsGame picks between the two explosion scripts, and each one gets the same sound in
        // its explosion_sound field.
        if (endsGame) e.AddComponent<explosion>().explosion_sound = sound;
        else e.AddComponent<Level_13_Explosion>().explosion_sound = sound;
        return e;
    }

    // The Switch button shown but not usable, until a level script opens it.
    public void LockSwitch()
    {
        // Needs the canvas, so this works only after the constructor has run.
        GameObject change = canvas.transform.Find("Control button/Switch").gameObject;
        change.GetComponent<Button>().interactable = false;
        // The image is turned off as well, so the button is both unusable and invisible until a
        // script turns both back on.
        change.GetComponent<Image>().enabled = false;
    }

    // A child with the given script and a child of its own that the script shows and hides.
    public static T Lamp<T>(GameObject parent, string name, string lamp) where T : Component
    {
        // The lamp child only has a SpriteRenderer; the component is returned so the caller can
        // set it up further.
        GameObject go = Obj(name, parent);
        Obj(lamp, go, typeof(SpriteRenderer));
        return go.AddComponent<T>();
    }

    public GameObject Checkpoint(float x, string text)
    {
        // Checkpoints are trigger colliders under Level_Objects at ground height, each with its
        // own mission text.
        GameObject c = Obj("checkpoint", objects, typeof(BoxCollider2D)).At(x, 0f);
        c.GetComponent<BoxCollider2D>().isTrigger = true;
        var s = c.AddComponent<checkpoint_script>();
        s.missionstring = text;
        s.character = new Sprite("officer");
        return c;
    }

    void Canvas(string[] briefing)
    {
        // The lambdas below capture this local, and each call goes to the same game_script.
        game_script g = game;
        canvas = UI("Canvas", null, typeof(GUI_script));
        GameObject controls = UI("Control button", canvas);
        // Left drives with 1 and Right with -1; releasing either sends 0 and stops the vehicle
        // sound.
        Held("Left", controls, () => { g.movevehicle(1); g.vehiclesound(true); }, () => { g.movevehicle(0); g.vehiclesound(false); });
        Held("Right", controls, () => { g.movevehicle(-1); g.vehiclesound(true); }, () => { g.movevehicle(0); g.vehiclesound(false); });
        // The hook button has three image children, hook, drop and cone.
        GameObject hook = Button("jointhook", controls, g.jointhookaction);
        UI("hook", hook, typeof(Image));
        UI("drop", hook, typeof(Image));
        UI("cone", hook, typeof(Image));
        // Each button passes one value per joint, where 0 means the joint is not touched;
        // jointleftUp sends joint1 1 and joint2 -1, while jointrightUp sends 1 to both.
        Joint("joint1Up", controls, 1, 0);
        Joint("joint1Down", controls, -1, 0);
        Joint("jointleftUp", controls, 1, -1);
        Joint("jointleftDown", controls, -1, -1);
        Joint("jointrightUp", controls, 1, 1);
        Joint("jointrightDown", controls, -1, 1);
        Joint("joint2Up", controls, 0, 1);
        Joint("joint2Down", controls, 0, -1);
        // Joint 3 gets no combined buttons, so its handlers call joint3action directly.
        Held("joint3Up", controls, () => g.joint3action(1), () => g.joint3action(0));
        Held("joint3Down", controls, () => g.joint3action(-1), () => g.joint3action(0));
        // The Timer sits inside the Switch button, so it moves with that button, and LockSwitch
        // hiding the button's image leaves the timer's text in place.
        GameObject timer = UI("Timer", Button("Switch", controls, g.switchvehicle));
        UI("time", timer, typeof(Text));
        Sound(timer, 1f);
        timer.AddComponent<Timer>();
        // The head is a sibling of the joystick image, not a child of it, while "up" is a plain
        // object inside the joystick with a trigger collider.
        GameObject stick = UI("joystick", controls, typeof(Image));
        UI("head", controls, typeof(Image), typeof(BoxCollider2D), typeof(Joystick));
        Obj("up", stick, typeof(BoxCollider2D), typeof(joystick_axis)).GetComponent<BoxCollider2D>().isTrigger = true;
        // A 20 by 144 scrollbar placed at (1240, 144) in canvas units.
        GameObject bar = UI("scrollbar", controls, typeof(Scrollbar)).At(1240f, 144f);
        ((RectTransform)bar.transform).sizeDelta = new Vector2(20f, 144f);
        var axis = bar.AddComponent<InputAxisScrollbar>();
        axis.axis = "Vertical";
        // Each value change is passed to the scrollbar's InputAxisScrollbar, which is set to the
        // "Vertical" axis.
        bar.GetComponent<Scrollbar>().onValueChanged.AddListener(axis.HandleInput);

        // Unlike the game-over and success menus, the pause menu is not hidden when it is built.
        GameObject pause = UI("Pause Menu", canvas);
        UI("background", pause, typeof(Image));
        UI("paused_title", pause, typeof(Text));
        Button("resume", pause, g.destroypausemenu);
        // Every restart and main-menu button removes its own menu before loading, in that order.
        Button("restart", pause, () => { g.destroypausemenu(); g.restartlevel(); });
        Button("mainmenu", pause, () => { g.destroypausemenu(); g.loadlevel("Main_Menu"); });
        // The music and sound buttons each carry a "cancel" image child.
        UI("cancel", Button("music", pause, g.togglemusic), typeof(Image));
        UI("cancel", Button("sound", pause, g.togglesound), typeof(Image));

        // Hidden menus whose sound plays on awake, so showing the menu plays it.
        GameObject over = UI("Gameover Menu", canvas, typeof(gameover_sound)).Hidden();
        Sound(over, 2f, false, true);
        UI("background", over, typeof(Image));
        UI("gameover_title", over, typeof(Text));
        Button("restart", over, () => { g.destroygameovermenu(); g.restartlevel(); });
        Button("mainmenu", over, () => { g.destroygameovermenu(); g.loadlevel("Main_Menu"); });
        Button("video", over, g.playvideo);

        GameObject success = UI("Mission Successful Menu", canvas, typeof(missionsuccessfulsound)).Hidden();
        Sound(success, 2f, false, true);
        UI("background", success, typeof(Image));
        UI("missionsuccessful_title", success, typeof(Text));
        Button("restart", success, () => { g.destroymissionsuccessfulmenu(); g.restartlevel(); });
        Button("mainmenu", success, () => { g.destroymissionsuccessfulmenu(); g.loadlevel("Main_Menu"); });
        Button("next_level", success, () => { g.destroymissionsuccessfulmenu(); g.loadlevelnextbutton(); });
        Button("like", success, g.openfacebooklike);

        GameObject box = UI("Mission Box", canvas);
        GameObject missionbox = UI("mission box", box, typeof(Image), typeof(Button));
        GameObject text = UI("mission text", missionbox, typeof(Text));
        Sound(text, 0.05f);
        var typewriter = text.AddComponent<Typewriter>();
        // The briefing is read at indexes 0 to 5, so it must hold six texts in the same language
        // order as Label.
        typewriter.englishtext = briefing[0]; typewriter.portugesetext = briefing[1]; typewriter.spanishtext = briefing[2];
        typewriter.germantext = briefing[3]; typewriter.indonesiantext = briefing[4]; typewriter.russiantext = briefing[5];
        // Tapping the box calls the typewriter to remove it.
        missionbox.GetComponent<Button>().onClick.AddListener(typewriter.removemissionbox);
        UI("character", missionbox, typeof(Image));

        // Centred on the screen size at build time, using integer halves of width and height.
        UI("arrow", canvas, typeof(Image), typeof(arrow)).At(Screen.width / 2, Screen.height / 2);
        UI("EventSystem", canvas, typeof(EventSystem), typeof(TouchInputModule), typeof(StandaloneInputModule));
    }

    /// <summary>
    /// On release, each joint that was pressed gets 0, and joints passed as 0 are left alone on
    /// press and on release alike.
    /// </summary>
    void Joint(string name, GameObject controls, int joint1, int joint2)
    {
        game_script g = game;
        Held(name, controls, () =>
        {
            if (joint1 != 0) g.joint1action(joint1);
            if (joint2 != 0) g.joint2action(joint2);
        }, () =>
        {
            if (joint1 != 0) g.joint1action(0);
            if (joint2 != 0) g.joint2action(0);
        });
    }
}
