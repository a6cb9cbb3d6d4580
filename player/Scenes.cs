// The build list. Each builder stands in for a Unity scene (which is not written) and makes just the
// objects that the scripts reference; a script's object fields are wired by name (see Add).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
    /// <summary>
    /// A scene's build index is its place in this order: Splash 0, MainMenuScene 1,
    /// LevelSelectionScene 2, AmazonAttach to AmazonLogTrailer 3 to 6, the four Alps scenes 7 to
    /// 10, AmazonForklift_2 11 and Example 12. LoadLevel(int) and loadedLevel use these numbers.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Splash", () => Add<disable_image>(O("Splash")));
        Engine.AddScene("MainMenuScene", MainMenu);
        Engine.AddScene("LevelSelectionScene", LevelSelection);
        // Both worlds share the same four builders, so the Amazon and Alps scenes of one job hold
        // the same objects.
        foreach (var world in new[] { "Amazon", "Alps" })
        {
            Engine.AddScene(world + "Attach", Attach);
            Engine.AddScene(world + "Forklift", Forklift);
            Engine.AddScene(world + "Crane", Crane);
            Engine.AddScene(world + "LogTrailer", LogTrailer);
        }
        // Builds what AmazonForklift builds; only its name and index differ.
        Engine.AddScene("AmazonForklift_2", Forklift);
        Engine.AddScene("Example", () => Add<exampleScript>(O("Example")));
    }

    /// <summary>The scene's object of that name; a new active one when there is none.</summary>
    static GameObject O(string name, GameObject parent = null)
    {
        // Searches every object of the scene being built, inactive ones too, and takes the first
        // match. A new object is active and joins the scene at once. A parent given here moves an
        // existing object under it; without one, the object keeps its parent.
        var found = Engine.Objects.FirstOrDefault(o => o.name == name) ?? new GameObject(name);
        if (parent != null) found.transform.parent = parent.transform;
        return found;
    }

    static GameObject Hidden(string name, GameObject parent = null)
    {
        var found = O(name, parent);
        found.SetActive(false);
        return found;
    }

    /// <summary>
    /// GetComponent matches subclasses too, so C&lt;Collider&gt; on an object that has a
    /// WheelCollider returns that. An existing component is reused, never doubled.
    /// </summary>
    static Component C(GameObject owner, Type type) => owner.GetComponent(type) ?? owner.AddComponent(type);
    static T C<T>(GameObject owner) where T : Component => (T)C(owner, typeof(T));

    /// <summary>
    /// Adds the script; each public GameObject or component field still null after set gets the
    /// scene's object of the field's name (for a component type, that object's component).
    /// </summary>
    static T Add<T>(GameObject owner, Action<T> set = null) where T : MonoBehaviour
    {
        // AddComponent always adds, so adding the same script twice would give two copies.
        var script = owner.AddComponent<T>();
        // set runs before wiring, so any field it fills is no longer null and is kept.
        set?.Invoke(script);
        // Only null reference fields are filled. Value fields are never null, and arrays such as
        // trailer's tyres are neither GameObject nor Component, so they must come through set.
        foreach (var field in typeof(T).GetFields().Where(f => !f.IsStatic && f.GetValue(script) == null))
        {
            // A field named Race, for instance, gets the object Race, made active at top level if
            // the scene has none yet. This is how the drive controls come to exist.
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, O(field.Name));
            else if (typeof(Component).IsAssignableFrom(field.FieldType)) field.SetValue(script, C(O(field.Name), field.FieldType));
        }
        return script;
    }

    static void MainMenu()
    {
        C<AudioSource>(O("Click_Sound"));
        Add<MainMenuScript>(O("MainMenu"));
        // Added disabled, so neither its Start nor its Update runs until
        // EnableDisableRotatingAround1 enables it.
        Add<RotatingArround>(O("MenuTruck")).enabled = false;
        Add<EnableDisableRotatingAround1>(O("MenuTruck"));
    }

    static void LevelSelection()
    {
        // The RectTransform replaces the plain Transform and keeps its parent (see AddComponent).
        // Worlds starts at x -500.
        C<RectTransform>(O("Worlds")).localPosition = new Vector3(-500, 0, 0);
        foreach (var button in new[] { "Amazon", "Alps", "CS1", "CS2", "Amazon_Attach_UI", "Amazon_ForkLift_UI", "Amazon_Crane_UI",
            "Amazon_Trailer_UI", "Alps_Attach_UI", "Alps_Forklift_UI", "Alps_Crane_UI", "Alps_Trailer_UI" })
            C<Button>(O(button));
        C<AudioSource>(O("ClickSound2"));
        C<AudioSource>(Hidden("ClickSound"));
        Hidden("AmazonLevels");
        Hidden("AlpsLevels");
        Hidden("LoadingScreen");
        Add<LevelSelectionScript>(O("LevelSelection"));
    }

    /// <summary>What every level has: the truck, the drive controls and the panels.</summary>
    static void Level()
    {
        // The truck sits under CarContainer. Its Rigidbody and Collider let enter pass it to
        // triggers and let isKinematic be read.
        var truck = O("Truck", O("CarContainer"));
        C<Rigidbody>(truck);
        C<Collider>(truck);
        Add<GamePlayScript>(O("GamePlay"));
        Add<GamePlayButtonScript>(O("GamePlay"));
        Add<ObjScreenScript>(O("ObjScreen"));
        Add<PauseButtonScript>(O("Pause"));
        Hidden("PauseButtonUI", O("Pause"));
        Hidden("GameOverObjScreen");
        // GameOver starts hidden, so its script's Start waits until the object is made active.
        Add<GameOverScript>(Hidden("GameOver"));
        Add<LevelCompleteScript>(O("LevelComplete"));
        Hidden("LevelSuccessUI", O("LevelComplete"));
        C<AudioSource>(O("win"));
    }

    static void Parking(GameObject area)
    {
        // The stub Image starts full, so the parking ring is set empty here.
        C<Image>(O("ParkingCircle")).fillAmount = 0;
        Hidden("ParkingImageObj");
        Hidden("ParkingCircleObj");
        // The parking script goes on whichever area is passed: ParkingArea in the attach and log
        // trailer levels, and the hidden ParkingArea2 under PickObj in the crane levels.
        Add<GameOverParkingScript>(area);
    }

    static void Trailer()
    {
        var body = O("Trailer");
        C<Rigidbody>(body).mass = 20000;
        var tyres = new GameObject[4];
        var wheels = new WheelCollider[4];
        for (int i = 0; i < 4; i++)
        {
            tyres[i] = O("Tyre" + (i + 1), body);
            wheels[i] = C<WheelCollider>(O("Wheel" + (i + 1), body));
        }
        // The array fields are filled by hand because Add does not wire arrays. They hold Tyre1 to
        // Tyre4 and Wheel1 to Wheel4, all under Trailer, with index 0 holding number 1.
        Add<trailer>(body, t => { t.tyres = tyres; t.wheels = wheels; });
        Add<RearTireRotation>(O("RearTire", body), r => r.Working_Tire = tyres[0]);
    }

    static void Attach()
    {
        Level();
        Trailer();
        Parking(O("ParkingArea"));
    }

    static void Forklift()
    {
        Level();
        Add<ForkLift_ModeScript>(Hidden("FL_Mode_Obj"));
        var log = Hidden("FL_Log");
        // The first log starts hidden and kinematic. C in the loop below returns this same
        // Rigidbody, so isKinematic stays true.
        C<Rigidbody>(log).isKinematic = true;
        foreach (var each in new[] { log, O("FL_Log2") })
        {
            C<Rigidbody>(each);
            C<Collider>(each);
            Add<FL_Log_Trigger_Pit>(each);
        }
        Add<FL_Mode_Call_Script>(O("LogArea"));
        Hidden("Indicator", O("LiftDownIndicator"));
        Add<LiftDownIndicator>(O("LiftDownIndicator"));
        // set points LevelSuccessObj at the LevelComplete object, whose name differs from the
        // field's.
        Add<LogPitTriggerScript>(O("LogPit"), s => s.LevelSuccessObj = O("LevelComplete"));
    }

    static void Crane()
    {
        Level();
        var crane = O("Crane");
        foreach (var clip in new[] { "idle", "extend", "attach", "lift", "holster", "pick" })
            C<Animation>(crane).AddClip(clip, 2);
        Add<CraneStartScript>(crane);
        // CranePos lies 20 units along z from CraneParking, which is at the origin, so its world
        // position is (0, 0, 20).
        O("CranePos", O("CraneParking")).transform.localPosition = new Vector3(0, 0, 20);
        Hidden("HookLog");
        Hidden("ExtendCover");
        Add<CranePick>(Hidden("CranePickObj"));
        Add<CraneParking1>(O("CraneParking"));
        Hidden("SideCam");
        Add<CraneModeScript>(O("CraneMode"));
        C<AudioSource>(O("Beep"));
        // CraneBeam starts at x 1, the point from which the Out and In controls move it.
        O("CraneBeam").transform.localPosition = new Vector3(1, 0, 0);
        foreach (var control in new[] { "In_UI", "Out_UI", "RL_UI", "RR_UI", "Up_UI", "Down_UI", "Circle", "Rectangle" })
            Hidden(control);
        Add<CraneControlScript>(O("CraneControl"));
        Hidden("TimerObj");
        Hidden("TimerCount");
        Add<CraneInstructionScript>(O("CraneInstruction"));
        Hidden("CraneLog");
        Add<LogTriggerCheck>(O("LogTrigger"));
        // ParkingArea2 is hidden under PickObj and gets the parking script.
        Parking(Hidden("ParkingArea2", O("PickObj")));
        Add<PickObjScript>(O("PickObj"));
        C<Collider>(O("Hook"));
        C<Collider>(O("hooker"));
    }

    static void LogTrailer()
    {
        Level();
        Trailer();
        Parking(O("ParkingArea"));
        var belt = O("ConveyerBelt");
        C<Animation>(belt).AddClip("move", 2);
        C<Rigidbody>(belt);
        Add<ConveyerScript>(O("Conveyer"));
        var log = O("modelLog");
        C<Rigidbody>(log);
        C<Collider>(log);
        Add<LogVelocityScript>(log);
        Add<LogSlowScript>(O("LogSlow"));
        Add<MoveCube>(O("MoveCube"));
    }
}
