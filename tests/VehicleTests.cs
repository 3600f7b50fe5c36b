// Driving, arms, switching, hooks, hoists, water, cement and the wrecking ball.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class VehicleTests : Play
{
    /// <summary>
    /// Motor reads a hinge joint's motor speed, Wheel a wheel joint's, and Button the colour of one
    /// icon under the jointhook control.
    /// </summary>
    float Motor(string path) { return Get<HingeJoint2D>(path).motor.motorSpeed; }
    float Wheel(string path) { return Get<WheelJoint2D>(path).motor.motorSpeed; }
    Color Button(string icon) { return Get<Image>(Controls + "/jointhook/" + icon).color; }

    [Fact]
    public void Wheels_and_hulls_follow_left_and_right_and_the_camera_follows_the_body()
    {
        Begin("City_Level_8");
        // Holding Left sets both wheel motors to +900; after one second the engine pitch has risen
        // to 1.3–1.6.
        Do("down " + Controls + "/Left", "wait 1");
        Assert.Equal(900f, Wheel("Police Car/wheel1"));
        Assert.Equal(900f, Wheel("Police Car/wheel2"));
        Assert.InRange(Get<EngineSound>("Police Car").vehiclesound.pitch, 1.3f, 1.6f);
        Assert.True(Get<EngineSound>("Police Car").vehiclesound.isPlaying);
        // Releasing zeroes the motors, and half a second later the pitch is back at its resting
        // 0.5.
        Do("up " + Controls + "/Left", "wait 0.5");
        Assert.Equal(0f, Wheel("Police Car/wheel1"));
        Assert.Equal(0.5f, Get<EngineSound>("Police Car").vehiclesound.pitch);
        // Right drives the wheels straight away, with the opposite sign to Left: -900.
        Do("down " + Controls + "/Right");
        Assert.Equal(-900f, Wheel("Police Car/wheel1"));
        // The camera x follows the body up to a limit: a body at 30 gives 30, but a body at 100
        // gives only 78.
        At("Police Car/body").transform.position = new Vector3(30f, 1f, 0f);
        Do("wait 0.1");
        Assert.Equal(30f, At("Main Camera").transform.position.x);
        At("Police Car/body").transform.position = new Vector3(100f, 1f, 0f);
        Do("wait 0.1");
        Assert.Equal(78f, At("Main Camera").transform.position.x);

        Begin("Docks_Level_6");
        Do("down " + Controls + "/Right", "wait 0.1");
        // On the water, Right sets the tug's velocity directly to (3, -5), including a downward
        // part.
        Assert.Equal(new Vector2(3f, -5f), Get<Rigidbody2D>("Tug Boat/body").velocity);
        // The joystick head rests at about (1132.8, 144), so dragging it to y 214 is 70 up; Left
        // plus up makes the helicopter move at (-4.5, 3).
        Do("up " + Controls + "/Right", "click " + Controls + "/Switch", "down " + Controls + "/Left", "drag " + Controls + "/head 1132.8 214", "wait 0.1");
        Assert.Equal(new Vector2(-4.5f, 3f), Get<Rigidbody2D>("Cargo Helicopter/body").velocity);
    }

    [Fact]
    public void Joint_buttons_joystick_and_scrollbar_drive_the_arms_flipped_by_orientation()
    {
        Begin("City_Level_8");
        // One switch selects the excavator, and pushing the joystick up drives the body joint at
        // -20 and marks its sound as rising.
        Do("click " + Controls + "/Switch", "drag " + Controls + "/head 1132.8 214", "wait 0.1");
        Assert.Equal(-20f, Motor("Excavator/body"));
        Assert.True(Get<joint_sound1>("Excavator").increase);
        Do("up " + Controls + "/head");
        // With scale x set to 1, the same up input later gives +20 instead of -20, so orientation
        // flips the joint's direction.
        At("Excavator").transform.localScale = new Vector3(1f, 1f, 1f);
        Do("wait 0.1", "down " + Controls + "/joint3Up");
        Assert.Equal(45f, Motor("Excavator/front_boom"));
        Do("wait 0.5");
        Assert.InRange(Get<joint_sound3>("Excavator").jointsound.pitch, 0.9f, 1.1f);
        Do("up " + Controls + "/joint3Up");

        // Entering the joystick's up region acts like a drag and exiting stops the joint; the
        // scrollbar gives 20 at y 216 and 0 at y 144.
        Do("enter " + Controls + "/head " + Controls + "/joystick/up");
        Assert.Equal(20f, Motor("Excavator/body"));
        Do("exit " + Controls + "/head " + Controls + "/joystick/up", "wait 0.1");
        Assert.Equal(0f, Motor("Excavator/body"));
        Do("drag " + Controls + "/scrollbar 1240 216", "wait 0.1");
        Assert.Equal(20f, Motor("Excavator/body"));
        Do("drag " + Controls + "/scrollbar 1240 144", "wait 0.1");
        Assert.Equal(0f, Motor("Excavator/body"));
    }

    [Theory]
    [InlineData(50, 50, 1, 1)]
    [InlineData(70, 5, 0, 1)]
    [InlineData(50, -50, -1, 1)]
    [InlineData(0, -70, -1, 0)]
    [InlineData(-50, -50, -1, -1)]
    [InlineData(-70, 5, 0, -1)]
    [InlineData(-50, 50, 1, -1)]
    [InlineData(30, 20, 0, 0)]
    public void The_joystick_has_eight_sectors_and_a_dead_zone(int dx, int dy, int joint1, int joint2)
    {
        // dx and dy are offsets from the joystick centre: body motor = -20 × joint1 and back boom
        // = 25 × joint2. For (-50, 50) that gives -20 and -25. (30, 20) lies about 36 from centre
        // and falls in the dead zone, while offsets of 70 act.
        Begin("City_Level_8");
        Do("click " + Controls + "/Switch", "drag " + Controls + "/head " + (1132.8f + dx) + " " + (144 + dy), "wait 0.1");
        Assert.Equal(-20f * joint1, Motor("Excavator/body"));
        Assert.Equal(25f * joint2, Motor("Excavator/back_boom"));
        // Releasing the head stops the back boom whichever sector it was in.
        Do("up " + Controls + "/head", "wait 0.1");
        Assert.Equal(0f, Motor("Excavator/back_boom"));
    }

    [Fact]
    public void Switching_stops_the_old_vehicle_pans_and_moves_lights_and_sounds()
    {
        Begin("City_Level_8");
        Assert.True(Get<police_sound>("Police Car").policesound.isPlaying);
        // Switching while Left is held still mutes the police car and zeroes its wheels, unmutes
        // the excavator and sets the index to 1.
        Do("down " + Controls + "/Left", "click " + Controls + "/Switch");
        Assert.True(Get<EngineSound>("Police Car").vehiclesound.mute);
        Assert.False(Get<EngineSound>("Excavator").vehiclesound.mute);
        Assert.Equal(0f, Wheel("Police Car/wheel1"));
        Assert.Equal(1, Game.vehicleindex);
        // The camera pans rather than jumps: it is at 4–6.5 after 0.5 s and reaches the
        // excavator's 20 after 2 s, by which point the light has moved and the siren has stopped.
        Do("wait 0.5");
        Assert.InRange(At("Main Camera").transform.position.x, 4f, 6.5f);
        Do("wait 1.5");
        Assert.Equal(20f, At("Main Camera").transform.position.x);
        Assert.False(At("Police Car/lights/Light").activeSelf);
        Assert.True(At("Excavator/body/lights/Light").activeSelf);
        Assert.False(Get<police_sound>("Police Car").policesound.isPlaying);
        // Three more switches reach index 4, where the locomotive horn plays; one more switch
        // wraps to index 0, so this level cycles through five vehicles, and the horn stops on
        // leaving.
        Do("click " + Controls + "/Switch", "click " + Controls + "/Switch", "click " + Controls + "/Switch", "wait 6");
        Assert.False(At("Excavator/body/lights/Light").activeSelf);
        Assert.False(At("Excavator/body/blinker/orange_light").activeSelf);
        Assert.True(Get<AudioSource>("Locomotive/horn").isPlaying);
        Do("click " + Controls + "/Switch");
        Assert.Equal(0, Game.vehicleindex);
        Assert.False(Get<AudioSource>("Locomotive/horn").isPlaying);

        Begin("Docks_Level_6");
        // Only the selected vehicle here is dynamic: after two switches the tug becomes kinematic
        // and the bridge deck does not.
        Assert.False(Get<Rigidbody2D>("Tug Boat/body").isKinematic);
        Assert.True(Get<Rigidbody2D>("Bascule Bridge/deck").isKinematic);
        Do("click " + Controls + "/Switch", "click " + Controls + "/Switch");
        Assert.True(Get<Rigidbody2D>("Tug Boat/body").isKinematic);
        Assert.False(Get<Rigidbody2D>("Bascule Bridge/deck").isKinematic);
    }

    [Fact]
    public void The_hook_grabs_only_what_it_touches_and_counts_all_but_the_platform()
    {
        Begin("City_Level_1");
        // With nothing touching it, a click makes no joint and the button stays white; contact
        // turns it green.
        Do("click " + Controls + "/jointhook");
        Assert.Null(Get<HingeJoint2D>("Tower Crane/hook"));
        Assert.Equal(Color.white, Button("hook"));
        Do("collide Tower Crane/hook Level_Objects/Crate");
        Assert.Equal(Color.green, Button("hook"));
        // Hooking the touched crate adds a hinge to it, raises jointcount to 1 and turns the
        // button black; the next click removes the hinge and returns the count to 0.
        Do("click " + Controls + "/jointhook");
        HingeJoint2D joint = Get<HingeJoint2D>("Tower Crane/hook");
        Assert.Same(Get<Rigidbody2D>("Level_Objects/Crate"), joint.connectedBody);
        Assert.Equal(1, Game.jointcount);
        Assert.Equal(new Color(0f, 0f, 0f), Button("hook"));
        Do("click " + Controls + "/jointhook");
        Assert.Null(Get<HingeJoint2D>("Tower Crane/hook"));
        Assert.Equal(0, Game.jointcount);

        // Hooking the platform or the crane's own body leaves jointcount at 0.
        Do("part Tower Crane/hook Level_Objects/Crate", "collide Tower Crane/hook Level_Objects/platform",
           "click " + Controls + "/jointhook", "click " + Controls + "/jointhook");
        Assert.Equal(0, Game.jointcount);
        Do("click " + Controls + "/jointhook", "collide Tower Crane/hook Tower Crane/body", "click " + Controls + "/jointhook");
        Assert.Equal(0, Game.jointcount);
        Do("click " + Controls + "/jointhook");
        Assert.Equal(0, Game.jointcount);

        Begin("Docks_Level_6");
        // Hooking the tug holder with the helicopter sets shiphooked, and the arrow is active 0.1
        // s later.
        Do("click " + Controls + "/Switch", "collide Cargo Helicopter/hook Level_Objects/Tug Boat Holder", "click " + Controls + "/jointhook");
        Assert.True(Game.shiphooked);
        Do("wait 0.1");
        Assert.True(Get<arrow>("Canvas/arrow").active);
    }

    [Fact]
    public void Hoists_and_ropes_stay_within_their_limits()
    {
        Begin("City_Level_1");
        var hoist = Get<DistanceJoint2D>("Tower Crane/body");
        // Raising shortens the hoist to 2.15–2.25 after one second and stops near 1 by three
        // seconds; lowering for five seconds stops it near 8.
        Do("down " + Controls + "/joint3Up", "wait 1");
        Assert.InRange(hoist.distance, 2.15f, 2.25f);
        Do("wait 2");
        Assert.InRange(hoist.distance, 0.97f, 1f);
        Do("up " + Controls + "/joint3Up", "down " + Controls + "/joint3Down", "wait 5");
        Assert.InRange(hoist.distance, 8f, 8.03f);
        // The rope's second point follows the hook, and the rope is drawn at sorting order -4.
        Assert.Equal(At("Tower Crane/hook").transform.position, Get<LineRenderer>("Tower Crane/rope").positions[1]);
        Assert.Equal(-4, Get<LineRenderer>("Tower Crane/rope").sortingOrder);

        Begin("Docks_Level_6");
        Do("wait 5");
        Assert.InRange(Get<SliderJoint2D>("Level_Objects/harbour crane/hinge").limits.min, 7.97f, 8.03f);
        Begin("City_Level_8");
        // The rig's slider lower limit is already about 2 at the start.
        Assert.InRange(Get<SliderJoint2D>("Self Loading Crane/rig").limits.min, 1.99f, 2.02f);
    }

    [Fact]
    public void Water_weakens_the_fire_which_regrows_above_100_and_goes_out_below_once()
    {
        Begin("City_Level_12");
        // Turning the water on sets emission to 500 and turns the drop button black.
        Do("click " + Controls + "/jointhook");
        Assert.Equal(500f, Get<ParticleSystem>("Firetruck/body/water").emissionRate);
        Assert.Equal(new Color(0f, 0f, 0f), Button("drop"));
        // After 150 water particles and 1.1 s, the flames emit at 155 with a lifetime of about
        // 5.15; a further 60 particles destroy this fire and leave firecount at 1.
        Do("particles Firetruck/body/water Level_Objects/Fire/flames 150", "wait 1.1");
        var flames = Get<ParticleSystem>("Level_Objects/Fire/flames");
        Assert.Equal(155f, flames.emissionRate);
        Assert.InRange(flames.startLifetime, 5.14f, 5.16f);
        Do("particles Firetruck/body/water Level_Objects/Fire/flames 60", "wait 0.5");
        Assert.Null(Program.Lookup("Level_Objects/Fire"));
        Assert.Equal(1, Game.firecount);
        Do("wait 3");
        // With one fire still burning, neither firedoused nor the success menu appears.
        Assert.False(Game.firedoused || At("Canvas/Mission Successful Menu").activeSelf);
        // A second click turns the water off, setting its emission to 0.
        Do("click " + Controls + "/jointhook");
        Assert.Equal(0f, Get<ParticleSystem>("Firetruck/body/water").emissionRate);
        // Putting out the last fire brings firecount to 0, sets firedoused and shows the success
        // menu.
        Do("click " + Controls + "/jointhook", "particles Firetruck/body/water Level_Objects/Fire (1)/flames 250", "wait 3");
        Assert.Equal(0, Game.firecount);
        Assert.True(Game.firedoused && At("Canvas/Mission Successful Menu").activeSelf);
    }

    [Fact]
    public void Cement_fills_the_pit_until_the_stopper_latches()
    {
        Begin("City_Level_8");
        // Three switches select the cement truck, which starts pouring at 500 with its cone button
        // black.
        Do("click " + Controls + "/Switch", "click " + Controls + "/Switch", "click " + Controls + "/Switch");
        Transform concrete = At("Level_Objects/pit/concrete").transform;
        float y = concrete.position.y;
        Do("click " + Controls + "/jointhook");
        Assert.Equal(500f, Get<ParticleSystem>("Cement Truck/cement").emissionRate);
        Assert.Equal(new Color(0f, 0f, 0f), Button("cone"));
        // 100 cement particles raise the concrete by 0.1; once the concrete has touched the
        // stopper, another 100 particles raise it no further.
        Do("particles Cement Truck/cement Level_Objects/pit 100");
        Assert.InRange(concrete.position.y - y, 0.099f, 0.101f);
        Do("enter Level_Objects/pit/concrete Level_Objects/pit/stopper", "particles Cement Truck/cement Level_Objects/pit 100");
        Assert.InRange(concrete.position.y - y, 0.099f, 0.101f);
        Do("click " + Controls + "/jointhook");
        Assert.Equal(0f, Get<ParticleSystem>("Cement Truck/cement").emissionRate);
    }

    [Fact]
    public void The_wrecking_ball_cracks_a_block_then_breaks_it_and_no_other_body_does()
    {
        Begin("City_Level_7");
        // A hit from the crane body leaves the block visible and silent; only the wrecking ball
        // damages it.
        Do("collide Tower Crane/body Level_Objects/block 7 0");
        Assert.True(Get<SpriteRenderer>("Level_Objects/block").enabled);
        Assert.False(Get<AudioSource>("Level_Objects/block").isPlaying);
        // The crate is put into the zone and then the vehicle is switched, before the wrecking
        // ball strikes.
        Do("part Tower Crane/body Level_Objects/block", "enter Level_Objects/Crate Level_Objects/zone", "wait 0.5", "click " + Controls + "/Switch");
        // The first hit swaps the sprite to "broken" and keeps the block visible.
        Do("collide Wrekking Ball/body Level_Objects/block 0 4", "part Wrekking Ball/body Level_Objects/block");
        Assert.Equal("broken", Get<SpriteRenderer>("Level_Objects/block").sprite.name);
        Assert.True(Get<SpriteRenderer>("Level_Objects/block").enabled);
        // A second hit a second later hides the block and plays its sound, and the block is
        // destroyed within 1.1 s.
        Do("wait 1", "collide Wrekking Ball/body Level_Objects/block 4 0");
        Assert.False(Get<SpriteRenderer>("Level_Objects/block").enabled);
        Assert.True(Get<AudioSource>("Level_Objects/block").isPlaying);
        Do("wait 1.1");
        Assert.Null(Program.Lookup("Level_Objects/block"));
    }
}
