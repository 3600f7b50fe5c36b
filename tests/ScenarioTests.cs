// Checkpoints, the level scripts and the ambience, in example levels.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScenarioTests : Play
{
    [Fact]
    public void Checkpoints_lead_on_with_their_text_and_the_last_wins()
    {
        // Only the police car counts: the plain car entering the checkpoint brings no message.
        Begin("City_Level_2");
        Do("enter Car/body Level_Objects/checkpoint");
        Assert.False(At("Canvas/Mission Box").activeSelf);
        // Holding Left drives. Reaching the checkpoint stops the wheel motor and shows the next
        // message, with the officer portrait, the text at the upper left beside it, and the switch
        // disabled while the box is up.
        Do("down " + Controls + "/Left", "enter Police Car/body Level_Objects/checkpoint");
        Assert.Equal(0f, Get<WheelJoint2D>("Police Car/wheel1").motor.motorSpeed);
        Assert.True(Shown("Canvas/Mission Box"));
        Assert.Equal("Well done. Now drive on to the last marker, by the station.", Typer.DisplayText);
        Assert.Equal("officer", Get<Image>(Box + "/character").sprite.name);
        Assert.True(Get<Image>(Box + "/character").enabled);
        Assert.Equal(TextAnchor.UpperLeft, Get<Text>(Box + "/mission text").alignment);
        Assert.False(Get<Button>(Controls + "/Switch").interactable);
        // Entering the last checkpoint after the message is dismissed wins within 0.1 s and turns
        // the switch back on.
        Do("wait 4", "click " + Box, "enter Police Car/body Level_Objects/checkpoint", "wait 0.1");
        Assert.False(At("Canvas/Mission Box").activeSelf);
        Assert.True(At("Canvas/Mission Successful Menu").activeSelf);
        Assert.True(Get<Button>(Controls + "/Switch").interactable);
    }

    [Theory]
    [InlineData("City_Level_14", "The Gas Tank has ruptured")]
    [InlineData("Docks_Level_13", "There has been a massive explosion")]
    [InlineData("Desert_Level_6", "One of the Explosive Crates has exploded")]
    public void A_filled_zone_starts_a_timed_fire_once_and_the_doused_fire_ends_it(string level, string briefing)
    {
        // Each data row runs as its own test with a fresh engine. In the desert level the zone is
        // filled by an explosive crate, which is removed when the fire starts.
        bool desert = level == "Desert_Level_6";
        string crate = desert ? "Explosive_Crate" : "Crate";
        Begin(level);
        // Filling the zone starts the fire with a fireman briefing, sets the fire and timer flags
        // and shows the timer. Every level but City_Level_14 also plays the wagon's explosion.
        Do("enter Level_Objects/" + crate + " Level_Objects/zone", "wait 0.5");
        Assert.StartsWith(briefing, Typer.DisplayText);
        Assert.Equal("fireman", Get<Image>(Box + "/character").sprite.name);
        Assert.True(Shown("Level_Objects/Fire") && Game.usefire && Game.usegametimer);
        Assert.True(At(Controls + "/Switch/Timer").activeSelf);
        if (level != "City_Level_14") Assert.True(Get<AudioSource>("Level_Objects/Wagon/explosion").isPlaying);
        if (desert) Assert.Null(Program.Lookup("Level_Objects/Explosive_Crate"));
        // The timer starts only once the briefing is dismissed, so 1 s later it reads about 59.
        Do("wait 6", "click " + Box, "wait 1");
        Assert.False(At("Canvas/Mission Box").activeSelf);
        Assert.InRange(Game.gametime, 58.8f, 59.1f);
        // After the switch, a jointhook click and 250 water particles on the flames, the fire is
        // out within 0.5 s.
        Do("click " + Controls + "/Switch", "click " + Controls + "/jointhook", "particles Water Helicopter/body/water Level_Objects/Fire/flames 250", "wait 0.5");
        if (desert)
        {
            Assert.Equal("Move Ambulance to the green spot and save the Truck Driver", Typer.DisplayText);
            Assert.True(Shown("Level_Objects/checkpoint"));
            Do("wait 5", "click " + Box, "click " + Controls + "/Switch", "enter Ambulance/body Level_Objects/checkpoint");
        }
        Assert.True(At("Canvas/Mission Successful Menu").activeSelf);
        // After the success, the wagon's explosion object is destroyed.
        if (level != "City_Level_14") Assert.Null(Program.Lookup("Level_Objects/Wagon/explosion"));
    }

    [Fact]
    public void The_earthquake_shakes_blacks_out_captions_and_briefs_once()
    {
        Begin("City_Level_9");
        // Entering, leaving and entering again starts the quake once: the camera shakes and the
        // quake sound plays.
        Do("enter Police Car/body Level_Objects/quake", "exit Police Car/body Level_Objects/quake", "enter Police Car/body Level_Objects/quake", "wait 1");
        Assert.True(Get<shake_screen>("Main Camera").shake);
        Assert.True(Get<AudioSource>("Main Camera/earthquake_audio").isPlaying);
        Assert.False(At("Canvas/black").activeSelf);
        // Timeline from the first entry: black screen by 5.5 s, shake over and caption up by 6.5
        // s, caption gone and fade done by 9.5 s, briefing by 10.7 s.
        Do("wait 4.5");
        Assert.True(At("Canvas/black").activeSelf);
        Do("wait 1");
        Assert.False(Get<shake_screen>("Main Camera").shake);
        Assert.True(At("Canvas/minutes").activeSelf);
        Do("wait 3");
        Assert.False(At("Canvas/minutes").activeSelf);
        Assert.False(Get<blackout>("Canvas/black").fadein);
        Do("wait 1.2");
        Assert.StartsWith("Our city has just witnessed a major earthquake.", Typer.DisplayText);
        Assert.Equal("fireman", Get<Image>(Box + "/character").sprite.name);
        // After the briefing, leaving and re-entering the quake zone brings no second shake and no
        // second message.
        Do("wait 10", "click " + Box, "exit Police Car/body Level_Objects/quake", "enter Police Car/body Level_Objects/quake", "wait 6");
        Assert.False(Get<shake_screen>("Main Camera").shake);
        Assert.False(At("Canvas/Mission Box").activeSelf);

        // The police car reaching the flyover sensor sets the hinge motor speed to 10.
        Do("enter Police Car/body Level_Objects/flyover/sensor");
        Assert.Equal(10f, Get<HingeJoint2D>("Level_Objects/flyover/body").motor.motorSpeed);
    }

    [Fact]
    public void The_barrier_stops_every_wheel_and_freezes_the_car()
    {
        Begin("City_Level_2");
        // The plain car hitting the barrier leaves the police car's wheels at 900. The police car
        // hitting it turns its body kinematic and stops its wheel.
        Do("down " + Controls + "/Left", "collide Level_Objects/barrier Car/body");
        Assert.Equal(900f, Get<WheelJoint2D>("Police Car/wheel1").motor.motorSpeed);
        Do("collide Level_Objects/barrier Police Car/body");
        Assert.True(Get<Rigidbody2D>("Police Car/body").isKinematic);
        Assert.Equal(0f, Get<WheelJoint2D>("Police Car/wheel1").motor.motorSpeed);
    }

    [Fact]
    public void The_arrange_goal_switched_on_by_the_level_wins_and_the_fill_shows_the_hint()
    {
        Begin("City_Level_5");
        // City_Level_5 switches the arrange goal on. A filled zone only shows the check hint, and
        // placing the barrel on its spot then wins within 2.5 s.
        Assert.True(Game.usenocheckpointarrangedetector);
        Do("enter Level_Objects/Crate Level_Objects/zone", "wait 0.5");
        Assert.True(At("Level_Objects/check").activeSelf);
        Assert.False(At("Canvas/Mission Successful Menu").activeSelf);
        Do("enter Level_Objects/Barrel Level_Objects/spot", "wait 2.5");
        Assert.True(At("Canvas/Mission Successful Menu").activeSelf);
    }

    [Fact]
    public void A_doused_transformer_turns_into_a_log_that_can_be_placed()
    {
        Begin("City_Level_6");
        // The transformer starts kinematic. Once doused it gives a non-kinematic log, which the
        // crane's hook can hold and place to win.
        Assert.True(Get<Rigidbody2D>("Level_Objects/transformer").isKinematic);
        Do("click " + Controls + "/jointhook", "particles Firetruck/body/water Level_Objects/Fire/flames 250", "wait 0.5");
        Assert.False(Get<Rigidbody2D>("Level_Objects/log").isKinematic);
        Do("click " + Controls + "/Switch", "collide Tower Crane/hook Level_Objects/log");
        Assert.True(Get<hook_script>("Tower Crane/hook").colliding);
        Do("enter Level_Objects/log Level_Objects/spot", "wait 2.5");
        Assert.True(At("Canvas/Mission Successful Menu").activeSelf);

        // City_Level_10 also has a transformer, and it too yields a log when doused.
        Begin("City_Level_10");
        Assert.NotNull(Program.Lookup("Level_Objects/transformer"));
        Do("click " + Controls + "/jointhook", "particles Firetruck/body/water Level_Objects/Fire/flames 250", "wait 0.5");
        Assert.NotNull(Program.Lookup("Level_Objects/log"));
    }

    [Fact]
    public void The_mobile_tower_explodes_on_anything_but_its_stem_and_the_switch_opens_after_the_fill()
    {
        Begin("City_Level_7");
        // The switch stays off until the zone is filled. The tower touching its stem does no harm,
        // but touching the barrel blows it up and ends the game 2.1 s later.
        Assert.False(Get<Button>(Controls + "/Switch").interactable);
        Do("collide Level_Objects/Mobile Tower Level_Objects/stem");
        Assert.False(At("Level_Objects/Mobile Tower/explosion").activeSelf);
        Do("enter Level_Objects/Crate Level_Objects/zone", "wait 0.5");
        Assert.True(Get<Button>(Controls + "/Switch").interactable && Get<Image>(Controls + "/Switch").enabled);
        Do("collide Level_Objects/Mobile Tower Level_Objects/Barrel");
        Assert.False(Get<SpriteRenderer>("Level_Objects/Mobile Tower").enabled);
        Assert.True(Get<PolygonCollider2D>("Level_Objects/Mobile Tower").isTrigger);
        Do("wait 2.1");
        Assert.True(At("Canvas/Gameover Menu").activeSelf);
    }

    [Fact]
    public void The_harbour_sinks_floods_and_blows_up_on_the_mine()
    {
        Begin("Docks_Level_8");
        // Over 3 s the water rises by 0.0029 to 0.0041 and the barge sinks by ten times that. The
        // ranges leave room for frame timing.
        float water = At("Level_Objects/Water").transform.position.y, barge = At("Level_Objects/barge").transform.position.y;
        Do("wait 3");
        Assert.InRange(At("Level_Objects/Water").transform.position.y - water, 0.0029f, 0.0041f);
        Assert.InRange(barge - At("Level_Objects/barge").transform.position.y, 0.029f, 0.041f);
        // Once the water reaches the stopper, it stays at that height.
        Do("enter Level_Objects/Water Level_Objects/stopper", "wait 0.1");
        water = At("Level_Objects/Water").transform.position.y;
        Do("wait 2");
        Assert.Equal(water, At("Level_Objects/Water").transform.position.y);
        Assert.True(At("Level_Objects/Container/label").activeSelf);
        // When the container hits the mine, the mine hides its sprite and shows its explosion.
        Do("collide Level_Objects/mine Level_Objects/Container");
        Assert.False(Get<SpriteRenderer>("Level_Objects/mine").enabled);
        Assert.True(At("Level_Objects/mine/explosion").activeSelf);
        // A barge hit given as 0 1 leaves the container alone. One given as 0 5 makes it a
        // trigger, hides its label and ends the game 2.1 s later.
        Do("collide Level_Objects/Container Level_Objects/barge 0 1", "wait 0.1");
        Assert.True(At("Level_Objects/Container/label").activeSelf);
        Do("collide Level_Objects/Container Level_Objects/barge 0 5", "wait 0.1");
        Assert.True(Get<BoxCollider2D>("Level_Objects/Container").isTrigger);
        Assert.False(At("Level_Objects/Container/label").activeSelf);
        Do("wait 2.1");
        Assert.True(At("Canvas/Gameover Menu").activeSelf);
    }

    [Fact]
    public void The_train_leaves_after_placement_and_the_checkpoint_follows_it()
    {
        Begin("Desert_Level_15");
        // The train waits at x 60 until the container is placed. Then it moves, the checkpoint
        // appears, and the camera matches the train's x to one decimal place.
        Do("wait 1");
        Assert.Equal(60f, At("Level_Objects/metro").transform.position.x);
        Assert.False(At("Level_Objects/checkpoint").activeSelf);
        Do("enter Level_Objects/Container Level_Objects/spot", "wait 1");
        Assert.True(At("Level_Objects/checkpoint").activeSelf);
        Assert.InRange(At("Level_Objects/metro").transform.position.x, 57.5f, 58.5f);
        Assert.Equal(At("Level_Objects/metro").transform.position.x, At("Main Camera").transform.position.x, 1);
        // Taking the container off hides the checkpoint again. Putting it back and bringing the
        // hook into the checkpoint wins.
        Do("exit Level_Objects/Container Level_Objects/spot", "wait 0.5");
        Assert.False(At("Level_Objects/checkpoint").activeSelf);
        Do("enter Level_Objects/Container Level_Objects/spot", "wait 0.5", "enter Tower Crane/hook Level_Objects/checkpoint");
        Assert.True(At("Canvas/Mission Successful Menu").activeSelf);
    }

    [Fact]
    public void Logs_ride_the_current_rocks_pile_up_and_clouds_wrap()
    {
        Begin("Jungle_Level_1");
        // Five root objects are named rock and one is named Rock; the names are matched with case.
        Assert.Equal(5, Host.Roots.Count(g => g.name == "rock"));
        Assert.Single(Host.Roots, g => g.name == "Rock");
        // Touching the water gives the log a velocity of (7, −6) within 0.1 s. After the stop
        // block, a velocity set to zero stays zero.
        Do("collide Level_Objects/log Level_Objects/Water", "wait 0.1");
        Assert.Equal(new Vector2(7f, -6f), Get<Rigidbody2D>("Level_Objects/log").velocity);
        Do("collide Level_Objects/log Level_Objects/stop", "wait 0.1");
        Get<Rigidbody2D>("Level_Objects/log").velocity = new Vector2(0f, 0f);
        Do("wait 0.1");
        Assert.Equal(new Vector2(0f, 0f), Get<Rigidbody2D>("Level_Objects/log").velocity);

        // The row holds the x positions of the cloud's four children in child order.
        Transform puff = At("Cloud/puff(Clone)").transform;
        Assert.Equal(4, At("Cloud").transform.childCount);
        Assert.Equal(new Vector2(-1f, 0f), puff.GetComponent<Rigidbody2D>().velocity);
        float[] row = At("Cloud").transform.Cast<Transform>().Select(t => t.position.x).ToArray();
        // The buster moves the puff one spacing past the last: with row[2] = 10 and row[3] = 14 it
        // lands at 18, to three decimals.
        Do("enter Cloud/puff(Clone) Level_Objects/cloudbuster");
        Assert.Equal(row[3] + (row[3] - row[2]), puff.position.x, 3);
    }

    [Fact]
    public void Lights_signals_and_machines_keep_their_rhythm()
    {
        Application.platform = RuntimePlatform.IPhonePlayer;
        PlayerPrefs.SetInt("soundstatus", 1);
        // Start rather than Begin, so these clocks run while the briefing is still up. The signal
        // is red at 7.9 s, yellow at 8.1 s, green at 10.1 s and red again at 18.1 s.
        Start("City_Level_9");
        Do("wait 7.9");
        Assert.True(At("Level_Objects/signal/red").activeSelf);
        Do("wait 0.2");
        Assert.True(At("Level_Objects/signal/yellow").activeSelf && !At("Level_Objects/signal/red").activeSelf);
        Do("wait 2");
        Assert.True(At("Level_Objects/signal/green").activeSelf && !At("Level_Objects/signal/yellow").activeSelf);
        Do("wait 8");
        Assert.True(At("Level_Objects/signal/red").activeSelf);
        Do("wait 0.2");
        // The two orange lights blink together and flip within 0.5 s.
        bool on = At("Level_Objects/stopper light/orange_light").activeSelf;
        Assert.Equal(on, At("Level_Objects/beacon/orange_light").activeSelf);
        float balloon = At("Canvas/balloon").transform.position.x, hoist = At("Canvas/hoist").transform.position.x;
        Do("wait 0.5");
        Assert.NotEqual(on, At("Level_Objects/stopper light/orange_light").activeSelf);
        // In 0.5 s the balloon moves 30·1280/1200 = 32 px and the hoist 30·1280/8000 = 4.8 px,
        // checked to two decimals.
        Assert.Equal(30 * 1280f / 1200f, At("Canvas/balloon").transform.position.x - balloon, 2);
        Assert.Equal(30 * 1280f / 8000f, At("Canvas/hoist").transform.position.x - hoist, 2);
        Assert.InRange(At("Canvas/forklift").transform.position.x, 1013f, 1408f);
        Assert.InRange(At("Level_Objects/gantry").transform.position.x, 60f - 19f, 60f - 18.5f);
        Assert.Equal(new Color(1f, 0f, 0f, 0.5f), Get<SpriteRenderer>("Level_Objects/glass").color);
        // On iPhone the back button sits 54 px in from the right and top edges of the 1280 by 720
        // screen.
        Assert.Equal(new Vector3(1226f, 666f, 0f), At(Controls + "/backbutton").transform.position);
        // With soundstatus 1 the quake sound is muted.
        Do("enter Police Car/body Level_Objects/quake", "wait 0.1");
        Assert.True(Get<AudioSource>("Main Camera/earthquake_audio").mute);
    }
}
