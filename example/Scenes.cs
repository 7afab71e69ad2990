// The host's part: builds each scene from bare GameObjects and the scripts of src/, wired as the
// scene files of the editor would wire them, and registers it with the stand-in by name.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The name that Program and the tests pass to Engine.Load to open the title menu; it must
    /// match the key used in Register.
    /// </summary>
    public const string Title = "TitleScene";
    /// <summary>
    /// The planet's radius, used both for the planet's collider and as the default height in At, so
    /// a point from At lies on the surface.
    /// </summary>
    const float R = 10;

    /// <summary>The objects the scene shows and hides: prompts, images, effects, tools, lakes, captors, texts.</summary>
    public static readonly List<GameObject> shown = new List<GameObject>();

    /// <summary>
    /// Must run before any Engine.Load, which looks the scene up in Engine.scenes by name. Running
    /// it again, as each test's constructor does, only overwrites the same three keys.
    /// </summary>
    public static void Register()
    {
        Add(Title, () => New("menu").AddComponent<FirstMenuScript>());
        Add("SampleScene", Game);
        Add("EndScene", End);
    }

    /// <summary>
    /// The builder is wrapped so that shown is emptied before each build. Engine.Load drops its own
    /// object list but not this one, so without the clear the status line and the menu tests would
    /// still list the previous scene's objects.
    /// </summary>
    static void Add(string name, Action build) => Engine.scenes[name] = () => { shown.Clear(); build(); };

    static GameObject New(string name, GameObject parent = null, Vector3 at = default, bool active = true, bool listed = false)
    {
        var o = new GameObject(name);
        o.transform.parent = parent?.transform;
        o.transform.localPosition = at;
        o.SetActive(active);
        if (listed) shown.Add(o);
        return o;
    }

    /// <summary>
    /// Gives the object a sphere collider of that radius and sets its tag, overwriting the default.
    /// Trigger spheres only raise OnTrigger messages, while solid ones stop bodies and are hit by
    /// Physics.Raycast.
    /// </summary>
    static GameObject Sphere(GameObject o, float radius, bool trigger, string tag = "Untagged")
    {
        var c = o.AddComponent<Collider>();
        c.radius = radius;
        c.isTrigger = trigger;
        o.tag = tag;
        return o;
    }

    /// <summary>A point theta degrees from the top of the planet, phi degrees round from the start's forward (+z) to its right (+x).</summary>
    public static Vector3 At(float theta, float phi, float height = R)
    {
        // Worked example: At(0, 0) is (0, R, 0), the top. At(30, 45) is (0.5·0.707, 0.866,
        // 0.5·0.707)·10 ≈ (3.54, 8.66, 3.54).
        float t = theta * MathF.PI / 180, p = phi * MathF.PI / 180;
        return new Vector3(MathF.Sin(t) * MathF.Sin(p), MathF.Cos(t), MathF.Sin(t) * MathF.Cos(p)) * height;
    }

    static void Game()
    {
        var planet = Sphere(New("planet"), R, false, "Ground");
        var attractor = planet.AddComponent<PlanetScript>();
        attractor.gravity = -10;
        // the lakes ring the start, one in each of the eight directions of the arrow keys
        var lakes = new GameObject[CreateWaterScript.nbrLake];
        for (int i = 0; i < lakes.Length; i++)
        {
            // Lake i sits 30° down from the top at 45·i degrees round; for example, i = 2 gives
            // phi 90, which is (5, 8.66, 0) on the +x side. Each lake starts hidden and is listed
            // in shown.
            lakes[i] = New("lake" + i, null, At(30, 45 * i), false, true);
            // The child water sphere is a trigger of radius 1.5 tagged Water. It is what the other
            // scripts can touch, while the lake object itself has no collider.
            Sphere(New("water" + i, lakes[i]), 1.5f, true, "Water");
        }
        // Reflection fills CreateWaterScript's private instance field named items with the lakes.
        // If no field of that name exists, GetField returns null and SetValue throws
        // NullReferenceException while the scene is being built.
        typeof(CreateWaterScript).GetField("items", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(planet.AddComponent<CreateWaterScript>(), lakes);

        // At height R + 0.5, the player's 0.5 sphere just meets the planet's sphere of radius R,
        // so it starts resting on the ground rather than falling or being pushed out.
        var player = Sphere(New("player", null, At(0, 0, R + 0.5f)), 0.5f, false, "Player");
        player.AddComponent<Rigidbody>();
        player.AddComponent<Renderer>();
        player.AddComponent<PlayerGravity>().attractorPlanet = attractor;
        var move = player.AddComponent<PlayerMovement>();
        move.moveSpeed = 3;
        move.torque = 2;
        move.jumpForce = 3;
        move.boost = 1;
        move.effectLeft = New("effectLeft", player, Vector3.zero, false, true);
        move.effectRight = New("effectRight", player, Vector3.zero, false, true);
        var hands = player.AddComponent<PlayerInteraction>();
        hands.canneOff = New("canneOff", player, Vector3.zero, true, true);
        // The rod is a 0.3 trigger placed one unit along the player's local forward, so it turns
        // with the player. It starts hidden, and its FishingScprit is given the player and the
        // planet.
        hands.canneOn = Sphere(New("canneOn", player, Vector3.forward, false, true), 0.3f, true);
        var fishing = hands.canneOn.AddComponent<FishingScprit>();
        fishing.player = player;
        fishing.planet = planet;
        hands.batonOff = New("batonOff", player, Vector3.zero, true, true);
        hands.batonOn = Sphere(New("batonOn", player, Vector3.forward, false, true), 0.3f, true, "FishStick");
        // Program.Status and the tests look these HUD objects up by name (foodBar, fishText,
        // bubble, boostBar, sleepBar, energy), so a rename here breaks both.
        hands.foodbar = New("foodBar").AddComponent<Scrollbar>();
        hands.fishText = New("fishText").AddComponent<Text>();
        hands.bulle = New("bubble", null, Vector3.zero, false, true);
        hands.text = hands.bulle.AddComponent<Text>();
        var boostBar = New("boostBar");
        boostBar.AddComponent<Scrollbar>();
        boostBar.AddComponent<UpdateBoost>().player = player;
        var sleepBar = New("sleepBar");
        sleepBar.AddComponent<Scrollbar>();
        sleepBar.AddComponent<UpdateSleep>().player = player;

        var model = New("model", player);
        var animation = model.AddComponent<PepeAnimScript>();
        animation.animator = model.AddComponent<Animator>();
        animation.player = player;
        // Engine.Frame calls OnStateUpdate on every behaviour of each active Animator once per
        // frame, after Update. This is the only way the jump check gets run.
        animation.animator.behaviours.Add(new VerifPlayerJumpScript { player = player });

        // fire ahead, help sign to the right, house behind, solar spots on the other diagonals and further out
        Sphere(New("fire", null, At(15, 0)), 1, true).AddComponent<FireScript>().player = player;
        var house = Sphere(New("house", null, At(15, 180)), 1, true).AddComponent<HouseScript>();
        house.textDormir = New("textDormir", null, Vector3.zero, false, true);
        house.sleepCam = New("sleepCam", null, Vector3.zero, false, true);
        Sphere(New("help", null, At(15, 90)), 1, true).AddComponent<HelpScript>().instructionImage =
            New("instructions", null, Vector3.zero, false, true);
        var energy = New("energy");
        energy.AddComponent<Slider>();
        energy.AddComponent<EnergieScript>();
        // Ten spots are built: spots 0–4 lie 15° down at these directions, and spots 5–9 lie 45°
        // down at the same ones. For example, i = 7 uses directions[2] = 225 at theta 45.
        float[] directions = { 45, 135, 225, 270, 315 };
        for (int i = 0; i < 2 * directions.Length; i++)
        {
            var spot = Sphere(New("spot" + i, null, At(i < directions.Length ? 15 : 45, directions[i % directions.Length])), 1, true);
            var dev = spot.AddComponent<devSolarScript>();
            dev.devSolarPanel = New("prompt" + i, null, Vector3.zero, false, true);
            // Each captor starts hidden at its spot's world position, with both particle objects
            // created active under no parent.
            dev.solarCaptor = New("captor" + i, null, spot.transform.position, false, true);
            var captor = dev.solarCaptor.AddComponent<SolarCapScript>();
            captor.energie = energy;
            captor.particleBreak = New("particleBreak" + i);
            captor.particleRepair = New("particleRepair" + i);
        }
        // The light is placed straight above the top at 3R = 30.
        var light = New("light", null, new Vector3(0, 3 * R, 0)).AddComponent<LightScript>();
        light.planete = planet;
        light.speed = 10;
    }

    static void End()
    {
        // Five hidden, listed texts in order. MenuTests reads them back through shown in this
        // order, so adding listed objects here changes what it sees.
        var menu = New("menu").AddComponent<LastMenuScript>();
        menu.text1 = New("text1", null, Vector3.zero, false, true);
        menu.text2 = New("text2", null, Vector3.zero, false, true);
        menu.text3 = New("text3", null, Vector3.zero, false, true);
        menu.text4 = New("text4", null, Vector3.zero, false, true);
        menu.text5 = New("text5", null, Vector3.zero, false, true);
    }
}
