// A test for each thing the scripts of src/ do, then the branches they rest on, all through the stand-in engine's frames.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine's state is static, so the assembly attribute above runs these tests one at a time,
/// and each test begins with Engine.Play to clear what the last one left.
/// </summary>
public class ScriptTests
{
    /// <summary>
    /// The name and the tag are the same string, so tag lookups find these boxes; they sit at the
    /// origin, where any two unit boxes overlap.
    /// </summary>
    static GameObject Box(string tag, bool trigger)
    {
        var gameObject = new GameObject(tag) { tag = tag };
        gameObject.AddComponent<BoxCollider>().isTrigger = trigger;
        return gameObject;
    }

    /// <summary>
    /// AddComponent is generic, so a script known only as a Type is added through reflection; an
    /// object already in the scene gets Awake at once.
    /// </summary>
    static object Add(GameObject gameObject, Type script) =>
        typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(gameObject, null);

    /// <summary>
    /// Only root objects of the active scene are returned; prefabs never appear, because
    /// Engine.Prefab takes them out of the scene's list.
    /// </summary>
    static GameObject[] Scene() => SceneManager.GetActiveScene().GetRootGameObjects();

    /// <summary>
    /// The position of the first scene object with that tag; if no object has the tag, the lookup
    /// gives null and the position read throws.
    /// </summary>
    static Vector3 At(string tag) => GameObject.FindGameObjectWithTag(tag).transform.position;

    // The script on its box at the origin; who stays in it three frames, with the button pressed in the first.
    // Its GameObject fields named in destroys are scene objects (the first its own object where self); the rest
    // are prefabs. Each is tagged with its field's name. Returns the objects named in destroys.
    static GameObject[] Enter(Type script, string destroys, string who, string button = null, bool trigger = true, bool self = true)
    {
        Engine.Play("Level");
        var zone = Box("Zone", trigger);
        var behaviour = Add(zone, script);
        // Split drops empty entries, so an empty destroys string yields no names and every field
        // gets a prefab.
        var names = destroys.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Only public GameObject fields are filled; any other field of the script keeps its
        // default.
        foreach (var field in script.GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            // Example: for CsTriggerEndingB with destroys "EndingTriggerB FPSController Sounds",
            // EndingTriggerB gets the zone itself, FPSController and Sounds get new scene objects,
            // and EndingSequenceB, EndingSoundMixB and ReturnToMenuFromB get prefabs.
            var value = self && field.Name == names.FirstOrDefault() ? zone
                : names.Contains(field.Name) ? new GameObject(field.Name) : Engine.Prefab(field.Name);
            // Tagging by field name lets AssertFired find the spawned copies, since Instantiate
            // keeps the original's tag; with self set, the zone loses its Zone tag here.
            value.tag = field.Name;
            field.SetValue(behaviour, value);
        }
        // The walker is a trigger only when it is the Hitbox, so a player or key box is solid; it
        // starts at the origin inside the zone, so contact begins on the first frame.
        Box(who, who == "Hitbox");
        if (button != null)
        {
            // The press counts only in the first frame, which clears it at its end.
            Engine.Press(button);
        }
        // At 50 frames a second this runs three frames: time is 0, 0.02 and 0.04 before each, all
        // below 0.06, and then reaches 0.06, which stops the loop.
        Engine.Run(0.06f);
        // The fields are read back after the frames, so with self set the first entry is the zone
        // itself.
        return names.Select(n => (GameObject)script.GetField(n).GetValue(behaviour)).ToArray();
    }

    /// <summary>
    /// This passes when each object in destroyed reads false, as Object's bool conversion gives
    /// once the object is destroyed, and when exactly one root object carries each spawned tag.
    /// </summary>
    static void AssertFired(GameObject[] destroyed, string spawns)
    {
        Assert.All(destroyed, g => Assert.False(g));
        foreach (var name in spawns.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            Assert.Single(Scene(), g => g.CompareTag(name));
        }
    }

    [Theory]
    [InlineData(typeof(CsProgression1KeyA), "Progression1KeyA Progression1DoorA", "Progression1DoorB SoundKeyRumble SoundPickupItem MannequinSet1 TriggerGlassBreak")]
    [InlineData(typeof(CsProgression1KeyB), "Progression1KeyB Progression1DoorA MannequinDropStatic", "Progression1DoorBNew SoundKeyRumble SoundPickupItem MannequinDropRigid")]
    [InlineData(typeof(CsProgression2KeyA), "Progression2KeyA Progression2DoorA", "Progression2DoorB SoundKeyRumble SoundPickupItem MannequinSet2 SoundHorrorAmbienceB")]
    [InlineData(typeof(CsProgression2KeyB), "Progression2KeyB Progression2DoorA", "Progression2DoorBNew SoundKeyRumble SoundPickupItem")]
    [InlineData(typeof(CsProgressionSecretKeyA), "SecretKeyA SecretEndingBlockA", "SoundKeyRumble SoundPickupItem")]
    [InlineData(typeof(CsProgressionSecretKeyB), "SecretKeyB SecretEndingBlockB", "SoundKeyRumble SoundPickupItem")]
    [InlineData(typeof(CsProgressionSecretKeyC), "SecretKeyC SecretEndingBlockC", "SoundKeyRumble SoundPickupItem")]
    [InlineData(typeof(CsProgressionSecretKeyD), "SecretKeyD SecretEndingBlockD", "SoundKeyRumble SoundPickupItem")]
    [InlineData(typeof(CsProgressionSecretKeyE), "SecretKeyE SecretEndingBlockE", "SoundKeyRumble SoundPickupItem")]
    [InlineData(typeof(CsProgressionUrbexKeyA), "UrbexKeyA UrbexBlockA", "SoundKeyRumble SoundPickupItem")]
    [InlineData(typeof(CsProgressionUrbexKeyB), "UrbexKeyB UrbexBlockB", "SoundKeyRumble SoundPickupItem MannequinShadow")]
    public void PickUpAKeyWithInteract(Type script, string destroys, string spawns)
    {
        AssertFired(Enter(script, destroys, "Hitbox", "Interact"), spawns);
        // The prefabs lie at the origin, so these positions come from where the script places its
        // copies.
        if (script == typeof(CsProgression1KeyA))
        {
            Assert.Equal(new Vector3(6, 3, -4), At("Progression1DoorB"));
            Assert.Equal(new Vector3(2, 3, 21), At("TriggerGlassBreak"));
        }
    }

    [Theory]
    [InlineData(typeof(CsProgression1Door), "Progression1DoorB", "Progression1DoorC SoundDoorOpen SoundDoorSqueakOpen")]
    [InlineData(typeof(CsProgression1DoorB), "Progression1DoorBNew", "Progression1DoorCNew SoundDoorOpenSlam")]
    [InlineData(typeof(CsProgression2Door), "Progression2DoorB", "Progression2DoorC SoundDoorOpen SoundDoorSqueakOpen")]
    public void OpenADoorWithInteract(Type script, string destroys, string spawns)
    {
        AssertFired(Enter(script, destroys, "Hitbox", "Interact"), spawns);
        // Both copies come from prefabs at the origin, so the script sets these distinct spots.
        if (script == typeof(CsProgression2Door))
        {
            Assert.Equal(new Vector3(-19, 6, -16), At("Progression2DoorC"));
            Assert.Equal(new Vector3(-20, 7, -17), At("SoundDoorSqueakOpen"));
        }
    }

    [Theory]
    [InlineData(typeof(CsTriggerCallAlert), "TriggerCallAlert", "PhoneCallFlashing")]
    [InlineData(typeof(CsTriggerCreepyMannequin), "TriggerCreepyMannequinMove", "CreepyMannequinMove")]
    [InlineData(typeof(CsTriggerDestroyRain), "TriggerDestroyRain SoundRain", "")]
    [InlineData(typeof(CsTriggerMetalDoorBang), "TriggerMetalDoorBang MannequinNormalF", "SoundMetalDoorBang")]
    [InlineData(typeof(CsTriggerObjectDrop), "TriggerSoundObjectDrop", "SoundObjectDrop")]
    [InlineData(typeof(CsTriggerShelfScare), "TriggerScareShelf ScareShelfStatic", "ScareShelfMovement SoundShelfMovement")]
    [InlineData(typeof(CsTriggerShelfTip), "TriggerSoundShelfTip", "SoundShelfTip")]
    [InlineData(typeof(CsTriggerSoundEndGame1), "TriggerSoundEndGame1", "SoundEndGame1")]
    [InlineData(typeof(CsTriggerSoundEndGame2), "TriggerSoundEndGame2", "SoundEndGame2")]
    [InlineData(typeof(CsTriggerSoundEndGame3), "TriggerSoundEndGame3", "SoundEndGame3")]
    [InlineData(typeof(CsTriggerSoundEndGame4), "TriggerSoundEndGame4", "SoundEndGame4")]
    [InlineData(typeof(CsTriggerTheVoice), "TriggerTheVoice", "SoundTheVoice")]
    [InlineData(typeof(CsTriggerTunnelBlockage), "TriggerTunnelBlockage", "TunnelBlockageSpawn SoundHorrorAmbienceB")]
    [InlineData(typeof(CsExteriorLightTrigger), "ExteriorLightTrigger ExteriorLightOn", "ExteriorLightOff SoundLightZap Spark")]
    [InlineData(typeof(ScriptTriggerSoundGlass), "TriggerSoundGlass", "SoundGlassBreak")]
    [InlineData(typeof(ScriptTriggerSoundLoud), "TriggerLoudSound", "MannequinSet3 ScareAnimCrateFall SoundBoxBreaks")]
    [InlineData(typeof(CsTriggerPhoneCall), "TriggerPhoneCall PhoneCallFlashing", "SoundCallTransmission", "Hitbox")]
    public void AZoneFiresOnceAsThePlayerWalksIn(Type script, string destroys, string spawns, string who = "Player")
    {
        // who defaults to Player; only the phone-call row walks in with the Hitbox.
        AssertFired(Enter(script, destroys, who), spawns);
        if (script == typeof(CsTriggerSoundEndGame1))
        {
            Assert.Equal(new Vector3(130, 20, -100), At("SoundEndGame1"));
        }
    }

    [Theory]
    [InlineData(typeof(CsGarageUnlocking), "SecretGarageDoor TriggerMetalDoorBang", "SoundSecretEndingUnlock", "SecretGKey")]
    [InlineData(typeof(CsUrbexUnlocking), "UrbexFalseWall UrbexLightA", "UrbexLightB SoundTeleport", "UrbexGKey")]
    public void TheFoundKeyUnlocksAHiddenWay(Type script, string destroys, string spawns, string key)
    {
        // Both boxes are solid, so the engine sends OnCollisionEnter on first contact instead of
        // trigger messages; with self false, the first field gets a new scene object rather than
        // the zone.
        AssertFired(Enter(script, destroys, key, trigger: false, self: false), spawns);
        if (script == typeof(CsUrbexUnlocking))
        {
            Assert.Equal(new Vector3(64, 9, -52), At("UrbexLightB"));
        }
    }

    [Theory]
    [InlineData(typeof(CsTriggerEndingInstantiateA), "", "EndingTriggerA")]
    [InlineData(typeof(CsTriggerEndingA), "EndingTriggerA FPSController LightsDelete", "EndingCameraA EndingCanvasA EndingSoundMixA BuildingLightBoxEnd ReturnToMenuFromA")]
    [InlineData(typeof(CsTriggerEndingB), "EndingTriggerB FPSController Sounds", "EndingSequenceB EndingSoundMixB ReturnToMenuFromB")]
    [InlineData(typeof(CsTriggerEndingC), "EndingTriggerC FPSController Sounds", "EndingSequenceC EndingSoundMixC ReturnToMenuFromC")]
    public void ReachAnEnding(Type script, string destroys, string spawns)
    {
        // The instantiating script has an empty destroys string, so only its spawned
        // EndingTriggerA copy is checked.
        AssertFired(Enter(script, destroys, "Player"), spawns);
        if (script == typeof(CsTriggerEndingInstantiateA))
        {
            // Out of the zone and in again places no second trigger.
            var player = GameObject.FindGameObjectWithTag("Player").transform;
            // At x 5 the unit boxes no longer overlap, which ends the contact; moving back starts
            // a new contact and another OnTriggerEnter.
            player.position = new Vector3(5, 0, 0);
            Engine.Frame();
            player.position = new Vector3(0, 0, 0);
            Engine.Frame();
            // An empty destroyed list makes this check only that a single EndingTriggerA is still
            // in the scene.
            AssertFired(new GameObject[0], spawns);
        }
        if (script == typeof(CsTriggerEndingA))
        {
            Assert.Equal(new Vector3(-40, 6, -34), At("EndingCameraA"));
        }
    }

    // The timer comes as an ending's prefab; it has not left before its time.
    [Theory]
    [InlineData(typeof(ReturnToMenuTimerA), 39)]
    [InlineData(typeof(ReturnToMenuTimerB), 30)]
    [InlineData(typeof(ReturnToMenuTimerC), 52)]
    public void ReturnToTheMenuAfterAnEnding(Type timer, float seconds)
    {
        Engine.Play("Level");
        // The timer sits on a prefab, so it gets no frames until Instantiate puts a copy into the
        // scene, as an ending does.
        var prefab = Engine.Prefab("ReturnToMenu");
        Add(prefab, timer);
        GameObject.Instantiate(prefab);
        // Run stops at the first frame whose time reaches the end, so the scene is still Level 0.1
        // seconds early, and 0.2 seconds more passes the timer's mark.
        Engine.Run(seconds - 0.1f);
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
        Engine.Run(0.2f);
        Assert.Equal("MSRMenu", SceneManager.GetActiveScene().name);
        // Loading MSRMenu removed every object of the old scene.
        Assert.Empty(Scene());
    }

    [Theory]
    [InlineData("Hitbox", "MSRMenu")]
    [InlineData("Player", "Level")]
    public void LeaveToTheMenuThroughAnExitZone(string who, string scene)
    {
        Engine.Play("Level");
        Box("Exit", true).AddComponent<ExitToMenu>();
        // Only the Hitbox row expects MSRMenu; the Player's solid box leaves the scene as Level.
        Box(who, who == "Hitbox");
        Engine.Frame();
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void AMenuButtonOpensAScene()
    {
        Engine.Play("MSRMenu");
        var menu = new GameObject("Menu").AddComponent<MenuActions>();
        menu.MENU_ACTION_GotoPage("Level");
        Engine.Frame();
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
        // The menu object is gone after the load, since a scene load destroys every object of the
        // old scene.
        Assert.False(menu);
    }

    [Fact]
    public void TheResetObjectButtonReloadsTheLevel()
    {
        Engine.Play("Level");
        var reset = new GameObject("Reset");
        reset.AddComponent<GUITexture>();
        reset.AddComponent<ForcedReset>();
        Engine.Frame();
        // One frame without the button leaves the object in place.
        Assert.True(reset);
        Engine.Press("ResetObject");
        Engine.Frame();
        // With ResetObject pressed, the level reloads at the end of that frame, and the reload
        // destroys the old objects.
        Assert.False(reset);
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MenuScreensFreeTheCursor()
    {
        Engine.Play("MSRMenu");
        // Cursor state is static and survives Play, so it is set to locked and hidden here to show
        // that the script changes it.
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        new GameObject("Menu").AddComponent<ShowCursor>();
        Engine.Frame();
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Assert.True(Cursor.visible);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void TheSceneHasOneEventSystem(bool hasOne)
    {
        Engine.Play("MSRMenu");
        if (hasOne)
        {
            new GameObject("EventSystem").AddComponent<EventSystem>();
        }
        // No frame runs, so the test relies on the checker acting as it is added: AddComponent
        // sends Awake at once to an object in the scene.
        new GameObject("Checker").AddComponent<EventSystemChecker>();
        // Exactly one root object must hold an EventSystem, whether or not one was there before.
        Assert.Single(Scene(), g => g.GetComponent<EventSystem>() != null);
        // The null-conditional read with == true counts a missing input module as false, so the
        // module must exist and be forced active only when the checker made the EventSystem.
        Assert.Equal(!hasOne, GameObject.FindObjectOfType<StandaloneInputModule>()?.forceModuleActive == true);
    }

    // A 200 by 100 button whose sprite is a texture of two pixels: the left opaque, the right as set.
    static AlphaButtonClickMask Button(Texture2D texture)
    {
        Engine.Play("MSRMenu");
        var button = new GameObject("Button");
        // The RectTransform replaces the default Transform, which Image.rectTransform needs for
        // its cast.
        var rect = button.AddComponent<RectTransform>();
        rect.sizeDelta = new Vector2(200, 100);
        // With pivot 0.5 and size 200 by 100 at (100, 50), the rect spans screen x 0 to 200 and y
        // 0 to 100.
        rect.position = new Vector3(100, 50, 0);
        // The sprite covers the whole 2 by 1 texture, one pixel for each half of the button.
        button.AddComponent<Image>().sprite = Sprite.Create(texture, new Rect(0, 0, 2, 1), new Vector2(0.5f, 0.5f));
        var mask = button.AddComponent<AlphaButtonClickMask>();
        // One frame runs Start on the mask before any click is tested.
        Engine.Frame();
        return mask;
    }

    [Fact]
    public void ClicksOnTransparentPixelsFallThrough()
    {
        var texture = new Texture2D(2, 1);
        texture.SetPixel(0, 0, new Color(1, 1, 1, 1));
        texture.SetPixel(1, 0, new Color(1, 1, 1, 0));
        var mask = Button(texture);
        // Screen (50, 50) is local (-50, 0), a quarter of the way across the rect over the opaque
        // left pixel; (150, 50) is local (50, 0), three quarters across over the transparent right
        // pixel.
        Assert.True(mask.IsRaycastLocationValid(new Vector2(50, 50), null));
        Assert.False(mask.IsRaycastLocationValid(new Vector2(150, 50), null));
    }

    [Fact]
    public void AMannequinsHeadFollowsTheCamera()
    {
        Engine.Play("Level");
        var camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(10, 0, 0);
        var head = new GameObject("Head").AddComponent<CsHeadFollow>();
        // Camera.main finds the camera by its MainCamera tag; the head at the origin looks toward
        // (10, 0, 0), which LookAt normalizes to (1, 0, 0).
        Engine.Frame();
        Assert.Equal(new Vector3(1, 0, 0), head.transform.forward);
    }

    // The motion value stays within 0.25 and the spin within 100, however long the arrow is held.
    [Fact]
    public void TheWheelFeedsItsSpinToItsMaterial()
    {
        Engine.Play("Level");
        var wheel = new GameObject("Wheel");
        var body = wheel.AddComponent<Rigidbody>();
        var controller = wheel.AddComponent<ExampleWheelController>();
        controller.acceleration = 50;
        controller.motionVectorRenderer = wheel.AddComponent<Renderer>();
        // A held key stays held across every frame of both runs until Release, unlike a press.
        Engine.Hold(KeyCode.UpArrow);
        // 0.2 seconds is ten frames; the last argument of the check below compares to three
        // decimal places.
        Engine.Run(0.2f);
        Assert.Equal(0.1f, controller.motionVectorRenderer.material.GetFloat("_MotionAmount"), 3);
        // Five more seconds is about 250 frames, enough for both limits to be reached.
        Engine.Run(5);
        Assert.Equal(0.25f, controller.motionVectorRenderer.material.GetFloat("_MotionAmount"), 3);
        // The stub's Rigidbody scales the spin down to maxAngularVelocity whenever its length
        // exceeds it.
        Assert.InRange(body.angularVelocity.x, -100.01f, -99.99f);
    }

    [Fact]
    public void APanelShowsAsThePlayerWalksIn()
    {
        Engine.Play("Level");
        // This Canvas-tagged object is not the zone's Canvas field; the check below expects the
        // field's object to keep no parent.
        var canvas = new GameObject("Canvas") { tag = "Canvas" };
        var zone = Box("Zone", true).AddComponent<ShootBullet>();
        zone.Canvas = new GameObject("Notifications");
        // The panel is a prefab, so the object found by its tag below is the copy the zone placed
        // into the scene.
        zone.NotificationPanel = Engine.Prefab("NotificationPanel");
        zone.NotificationPanel.tag = "NotificationPanel";
        zone.UIInstantiateTest = new GameObject("UIInstantiateTest");
        Box("Player", false);
        Engine.Frame();
        Assert.Same(canvas.transform, GameObject.FindGameObjectWithTag("NotificationPanel").transform.parent);
        Assert.Null(zone.Canvas.transform.parent);
        Assert.False(zone.UIInstantiateTest);
    }

    // Without Interact a key does nothing; a door does nothing for the Player's body, a zone for what isn't the player.
    [Theory]
    [InlineData(typeof(CsProgression1KeyA), "Progression1KeyA", "Hitbox", null)]
    [InlineData(typeof(CsProgression1Door), "Progression1DoorB", "Player", "Interact")]
    [InlineData(typeof(CsTriggerTheVoice), "TriggerTheVoice", "Hitbox", null)]
    public void NothingHappensForTheWrongCaller(Type script, string stays, string who, string button)
    {
        // Enter returns the objects named in stays; each must still read true, and no object with
        // the (Clone) name Instantiate gives its copies may be in the scene.
        Assert.All(Enter(script, stays, who, button), g => Assert.True(g));
        Assert.DoesNotContain(Scene(), g => g.name.EndsWith("(Clone)"));
    }

    [Fact]
    public void AnUnreadableTextureIsLogged()
    {
        var texture = new Texture2D(2, 1);
        // makeNoLongerReadable set to true makes GetPixels32 throw a UnityException from then on.
        texture.Apply(false, true);
        var error = new StringWriter();
        var standard = Console.Error;
        // Debug.LogError writes to Console.Error here, so swapping the writer captures the log;
        // finally restores it even if Button throws.
        Console.SetError(error);
        try
        {
            Button(texture);
        }
        finally
        {
            Console.SetError(standard);
        }
        // The check looks for the script's own message, not the text of the stub's exception.
        Assert.Contains("readbale Texture2D", error.ToString());
    }
}
