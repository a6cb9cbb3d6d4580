/*
 * Drives each scene through Player.Run as a person typing commands would, then checks the objects,
 * time scale, saved prefs and console output that result. Run captures what the commands print.
 * Load brings a scene through its first frame so its Start methods have run, and Level also closes
 * the objective screen. Engine, Time and PlayerPrefs are static and carry over from test to test,
 * so tests reset what they depend on: Load sets timeScale back to 1, and DeleteAll empties the
 * keys in memory. Timings follow from the fixed 0.02 s frame: wait t runs t / 0.02 frames, and
 * load, key, gui and any send or enter that finds its objects each run one more.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each job driven through the player's commands, as a user drives it.</summary>
public class JobTests
{
    /// <summary>
    /// Console.Out is swapped for a StringWriter, so everything the engine, stubs and scripts print
    /// is returned. finally puts the console back even if something throws.
    /// </summary>
    static string Run(params string[] commands)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { foreach (var command in commands) Player.Run(command); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    static string Load(string scene)
    {
        var output = Run("load " + scene);
        // A previous test may have left timeScale at 0 (objective screen, pause, game over).
        // Resetting it here lets the next frame advance 0.02 s, and that frame runs the new
        // scene's Start methods.
        Time.timeScale = 1;
        return output + Run("frames 1");
    }

    // A level with its objective screen closed.
    static void Level(string scene)
    {
        Load(scene);
        // After Load the objective screen has set timeScale to 0 (see
        // ObjectiveScreenPausesUntilOk). Obj_OK resumes time, and its send adds one frame.
        Run("send ObjScreen Obj_OK");
    }

    /// <summary>
    /// Searches inactive objects too, and throws when the name is missing, which fails the test.
    /// </summary>
    static GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);
    static bool Active(string name) => Obj(name).activeInHierarchy;
    static string Scene => Application.loadedLevelName;
    static Vector3 Local(string name) => Obj(name).transform.localPosition;
    static Vector3 Angles(string name) => Obj(name).transform.localEulerAngles;
    static bool Kinematic(string name) => Obj(name).rigidbody.isKinematic;
    static string[] DriveControls = { "Race", "Brake", "Left", "Right", "HB" };

    [Fact]
    public void SplashLoadsTheMainMenu()
    {
        // load builds Splash at the end of its frame. 1.9 s is 95 frames and 0.2 s is 10 more, so
        // the switch to the menu falls between 95 and 105 frames after the load.
        Run("load Splash", "wait 1.9");
        Assert.Equal("Splash", Scene);
        var image = Obj("Image_splas");
        Assert.True(image.activeSelf);
        Run("wait 0.2");
        Assert.False(image.activeSelf);
        Assert.Equal("MainMenuScene", Scene);
    }

    [Fact]
    public void MainMenuShowsBannerPlaysAfterHalfASecondAndShowsTheExitAd()
    {
        Assert.Contains("ads: banner shown", Load("MainMenuScene"));
        Assert.Contains("details?id=com.example.logtruck", Run("send MainMenu Rate", "wait 0.5"));
        Assert.Contains("developer?id=Example+Studio", Run("send MainMenu Apps", "wait 0.5"));
        Assert.Contains("ads: exit ad shown", Run("key Escape"));
        Assert.Contains("ads: exit ad shown", Run("quit"));
        // send adds a frame, so Play plus 23 frames is 24 frames, 0.48 s, and the menu is still
        // loaded. The next frame reaches 0.5 s, and the new scene is built at its end.
        Run("send MainMenu Play", "frames 23");
        Assert.True(Obj("Click_Sound").audio.isPlaying);
        Assert.Equal("MainMenuScene", Scene);
        Run("frames 1");
        Assert.Equal("LevelSelectionScene", Scene);
    }

    [Fact]
    public void MenuTruckTurnsOnlyWhileEnabled()
    {
        Load("MainMenuScene");
        Run("frames 10");
        // RotatingArround is added disabled, so ten frames leave y at 0.
        Assert.Equal(0, Angles("MenuTruck").y);
        // The script is enabled before the send's frame, so it turns for 1 + 49 = 50 frames: 50 ×
        // 0.02 s × 20 degrees a second makes 20 degrees.
        Run("send MenuTruck EnableRotatingAround", "frames 49");
        Assert.Equal(20, Angles("MenuTruck").y, 0.01);
        // The script is disabled before its frame, so y turns no further.
        Run("send MenuTruck DisableRotatingAround", "frames 10");
        Assert.Equal(20, Angles("MenuTruck").y, 0.01);
    }

    [Fact]
    public void WorldsSlideInAfterOneSecondAndStopAtZero()
    {
        Load("LevelSelectionScene");
        // Start ran in Load's frame. 49 more frames make 0.98 s, short of one second, so Worlds
        // has not moved yet.
        Run("frames 49");
        Assert.Equal(-500, Local("Worlds").x);
        Run("wait 1.5");
        Assert.Equal(0, Local("Worlds").x);
        Assert.False(Obj("LevelSelection").GetComponent<LevelSelectionScript>().moveWorldsBool);
    }

    [Fact]
    public void WorldButtonOpensItsLevelsAndLocksTheOthersUntilClickedAgain()
    {
        Load("LevelSelectionScene");
        // Opening a world raises Worlds to y 100 and makes the other world buttons uninteractable;
        // a second click undoes both.
        Run("send LevelSelection Amazon_OnClick", "frames 30");
        Assert.True(Active("AmazonLevels"));
        Assert.Equal(100, Local("Worlds").y);
        Assert.All(new[] { "Alps", "CS1", "CS2" }, b => Assert.False(Obj(b).GetComponent<Button>().interactable));
        Run("send LevelSelection Amazon_OnClick", "frames 30");
        Assert.False(Active("AmazonLevels"));
        Assert.Equal(0, Local("Worlds").y);
        Assert.All(new[] { "Alps", "CS1", "CS2" }, b => Assert.True(Obj(b).GetComponent<Button>().interactable));
        Run("send LevelSelection Alps_OnClick");
        Assert.True(Active("AlpsLevels"));
        Assert.False(Obj("Amazon").GetComponent<Button>().interactable);
        // Tapped again before the panel is down, it goes back up.
        Run("wait 2", "send LevelSelection Alps_OnClick", "send LevelSelection Alps_OnClick", "frames 30");
        Assert.Equal(100, Local("Worlds").y);
    }

    [Fact]
    public void LockedLevelsFollowTheSavedKeys()
    {
        // DeleteAll empties only the keys in memory, so levels saved by earlier tests do not
        // count. PlayerPrefs.txt stays until a Save.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("Amazon2", 1);
        PlayerPrefs.SetInt("Alps4", 1);
        Load("LevelSelectionScene");
        bool Open(string button) => Obj(button).GetComponent<Button>().interactable;
        // Amazon2 opens the second Amazon level, and Alps4 opens the fourth Alps level but not the
        // second. Each key opens only its own level, and Amazon's first level is open without any
        // key.
        Assert.True(Open("Amazon_Attach_UI"));
        Assert.True(Open("Amazon_ForkLift_UI"));
        Assert.False(Open("Amazon_Crane_UI"));
        Assert.False(Open("Alps_Forklift_UI"));
        Assert.True(Open("Alps_Trailer_UI"));
    }

    [Fact]
    public void LevelButtonsLoadTheirSceneAndBackReturnsToTheMenu()
    {
        Load("LevelSelectionScene");
        // The send's own frame builds the chosen scene, so no further frames are needed.
        Run("send LevelSelection Alps_Crane");
        Assert.Equal("AlpsCrane", Scene);
        Load("LevelSelectionScene");
        // The timing matches Play on the main menu: after 24 frames the scene is unchanged, and
        // the 25th reaches 0.5 s and loads the menu.
        Run("send LevelSelection Back_Click", "frames 23");
        Assert.Equal("LevelSelectionScene", Scene);
        Run("frames 1");
        Assert.Equal("MainMenuScene", Scene);
        Load("LevelSelectionScene");
        // The key's frame loads the menu at once.
        Run("key Escape");
        Assert.Equal("MainMenuScene", Scene);
    }

    [Fact]
    public void ObjectiveScreenPausesUntilOk()
    {
        Load("AmazonAttach");
        Assert.Equal(0, Time.timeScale);
        Run("send ObjScreen Obj_OK");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Active("ObjScreen"));
        Assert.False(Active("OK_Button"));
    }

    [Fact]
    public void PausePanel()
    {
        Level("AmazonAttach");
        // Escape pauses the level and shows ad 3; Pause_OK resumes it.
        Assert.Contains("ads: ad 3 shown", Run("key Escape"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(Active("PauseButtonUI"));
        Run("send Pause Pause_OK");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Active("PauseButtonUI"));
        Run("send Pause PauseButtonClick");
        // The engine prints "scene: " and the name whenever it builds a scene, so the restart
        // shows up in the output.
        Assert.Contains("scene: AmazonAttach", Run("send Pause Pause_Restart"));
        Assert.Equal(1, Time.timeScale);
        Run("send Pause PauseButtonClick", "send Pause Pause_MainMenu");
        Assert.Equal("MainMenuScene", Scene);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void GameOverPausesAndHidesTheDriveControls()
    {
        Level("AlpsAttach");
        // GameOver is hidden at build, so set shows it, and the following frame is the first in
        // which its script runs.
        Run("set GameOver active true", "frames 1");
        Assert.True(Active("GameOverObjScreen"));
        Assert.Equal(0, Time.timeScale);
        Assert.All(DriveControls, c => Assert.False(Active(c)));
        Assert.Contains("scene: AlpsAttach", Run("send GameOver GO_Restart"));
        Assert.Equal(1, Time.timeScale);
        Level("AlpsAttach");
        Run("set GameOver active true", "frames 1", "send GameOver GO_MainMenu");
        Assert.Equal("MainMenuScene", Scene);
    }

    [Fact]
    public void LevelCompleteSavesTheNextKeyAndGoesOneLevelOn()
    {
        PlayerPrefs.DeleteAll();
        // AmazonCrane is the third Amazon level, and completing it saves Amazon4, the key that
        // opens the fourth. Compare the parking test, where AmazonAttach saves Amazon2.
        Level("AmazonCrane");
        Run("send LevelComplete LevelComplete");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Active("LevelSuccessUI"));
        Assert.True(Obj("win").audio.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("Amazon4"));
        // The key is also in the file, so completing a level calls Save.
        Assert.Contains("Amazon4=1", File.ReadAllText("PlayerPrefs.txt"));
        Run("send LevelComplete LS_Next");
        // AmazonCrane is index 5, and the scene that follows, AmazonLogTrailer, is index 6.
        Assert.Equal("AmazonLogTrailer", Scene);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("scene: AmazonLogTrailer", Run("send LevelComplete LS_Restart"));
        Run("send LevelComplete LS_Next");
        // From the last Amazon level, LS_Next goes to level selection, not on to AlpsAttach at
        // index 7.
        Assert.Equal("LevelSelectionScene", Scene);
        Level("AlpsAttach");
        Run("send LevelComplete LS_Next");
        Assert.Equal("AlpsForklift", Scene);
        Run("send LevelComplete LS_MainMenu");
        Assert.Equal("MainMenuScene", Scene);
    }

    [Fact]
    public void ParkingFreezesTheTruckAndAFullRingCompletesTheLevel()
    {
        PlayerPrefs.DeleteAll();
        Level("AmazonAttach");
        // enter runs one frame, so 195 more frames make 196 (3.92 s) with the ring not yet full.
        // Five more make 201 (4.02 s), and the level is complete.
        Run("enter ParkingArea Truck");
        Assert.True(Kinematic("Truck"));
        Assert.True(Active("ParkingImageObj") && Active("ParkingCircleObj"));
        Run("frames 195");
        Assert.False(Active("LevelSuccessUI"));
        Run("frames 5");
        Assert.True(Active("LevelSuccessUI"));
        Assert.Equal(1, PlayerPrefs.GetInt("Amazon2"));
    }

    [Fact]
    public void ParkingIgnoresWhatIsNotTheTruck()
    {
        Level("AmazonLogTrailer");
        // modelLog has a collider, so it reaches the trigger, yet only the truck starts parking.
        Run("enter ParkingArea modelLog");
        Assert.False(Active("ParkingCircleObj"));
    }

    [Fact]
    public void LogAreaDropsTheLogThenTheModeButtonShowsAndToggles()
    {
        Level("AlpsForklift");
        // The truck in LogArea hides the area and its arrow and drops FL_Log, which shows and
        // stops being kinematic.
        Run("enter LogArea Truck");
        Assert.False(Active("LogArea") || Active("LogArrow"));
        Assert.True(Active("FL_Log"));
        Assert.False(Kinematic("FL_Log"));
        Assert.False(Active("FL_Mode_Obj"));
        // The mode button appears within 1 s, or 50 frames, of the drop.
        Run("wait 1");
        Assert.True(Active("FL_Mode_Obj"));
        Run("send FL_Mode_Obj FL_Mode");
        Assert.All(DriveControls, c => Assert.False(Active(c)));
        Run("send FL_Mode_Obj FL_Mode");
        Assert.All(DriveControls, c => Assert.True(Active(c)));
    }

    [Fact]
    public void LiftDownIndicatorBlinksSixTimesAndEndsHidden()
    {
        Level("AmazonForklift");
        Run("enter LogArea Truck");
        // Blink's first step runs at once inside StartCoroutine, so the indicator is already
        // showing and the count starts at one. Hiding Indicator ends only the coroutines of
        // inactive objects, and the blinking script sits on the active LiftDownIndicator, so the
        // blinking continues.
        int shown = 1;
        bool was = Active("Indicator");
        // 400 frames is 8 s, more than six one-second cycles, so the count sees every rising edge
        // and the final state.
        for (int i = 0; i < 400; i++)
        {
            Run("frames 1");
            if (Active("Indicator") && !was) shown++;
            was = Active("Indicator");
        }
        Assert.Equal(6, shown);
        Assert.False(was);
    }

    [Fact]
    public void SecondForkliftLevelTurnsForkliftModeOnAtOnce()
    {
        // The scene holds the same objects as AmazonForklift, yet forklift mode turns on as soon
        // as the log area is entered, and no indicator blinks.
        Level("AmazonForklift_2");
        Run("enter LogArea Truck");
        Assert.True(Obj("FL_Mode_Obj").GetComponent<ForkLift_ModeScript>().FL_Mode_Check);
        Assert.All(DriveControls, c => Assert.False(Active(c)));
        Assert.True(Active("FL_Log"));
        Assert.False(Active("Indicator"));
    }

    [Fact]
    public void LogPitCountsEachLogOnceAndTheSecondCompletesTheLevel()
    {
        Level("AmazonForklift");
        // FL_Log stays hidden until the log area is entered, and enter finds only active objects.
        // Entering the same log a second time leaves the count at 1.
        Run("enter LogArea Truck", "enter LogPit FL_Log", "enter LogPit FL_Log");
        Assert.Equal("1", Obj("LogCurrentCount").GetComponent<UnityEngine.UI.Text>().text);
        Assert.False(Active("LevelSuccessUI"));
        Run("enter LogPit FL_Log2");
        Assert.Equal("2", Obj("LogCurrentCount").GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(Active("LevelSuccessUI"));
    }

    [Fact]
    public void CraneParkingSnapsTheTruckOnceAndGoesOffAfterOneSecond()
    {
        Level("AmazonCrane");
        Run("enter CraneParking Truck");
        // Positions are compared as one-decimal text, which ignores float noise; CranePos is at
        // (0, 0, 20) in world space.
        Assert.Equal(Obj("CranePos").transform.position.ToString(), Obj("Truck").transform.position.ToString());
        Assert.True(Kinematic("Truck"));
        Assert.True(Active("CranePickObj"));
        Obj("Truck").transform.localPosition = new Vector3(5, 0, 0);
        // The second entry does not move the truck again. Counting from the first entry, its
        // frame, the second entry's frame and 47 more make 49 frames, 0.98 s, and CraneParking is
        // still shown. Two more frames make 1.02 s, and it is gone.
        Run("enter CraneParking Truck", "frames 47");
        Assert.Equal(5, Local("Truck").x);
        Assert.True(Active("CraneParking"));
        Run("frames 2");
        Assert.False(Active("CraneParking"));
    }

    [Fact]
    public void CranePickRunsItsFourStepsInOrder()
    {
        Level("AmazonCrane");
        Run("wait 1", "enter CraneParking Truck", "frames 1");
        Assert.All(DriveControls, c => Assert.False(Active(c)));
        Assert.False(Active("ExtendCover"));
        var steps = new[] { ("ExtendButton", "extend", "AttachCover"), ("AttachButton", "attach", "LiftCover"),
            ("LiftButton", "lift", "HolsterCover") };
        foreach (var (button, clip, next) in steps)
        {
            // The press's frame plus 123 make 124 frames, 2.48 s, with the clip playing and the
            // next cover shown. Two more frames, 2.52 s, and the cover is gone.
            Run("send CranePickObj " + button, "frames 123");
            Assert.True(Obj("Crane").animation.IsPlaying(clip));
            Assert.True(Active(next));
            Run("frames 2");
            Assert.False(Active(next));
        }
        Assert.False(Active("PickLog"));
        Assert.True(Active("HookLog"));
        // 2.5 s after the holster press, the pick controls are gone, the truck is free and the
        // drive controls are back.
        Run("send CranePickObj HolsterButton", "wait 2.5");
        Assert.False(Active("HolsterButtonUI") || Active("Ring"));
        Assert.False(Kinematic("Truck"));
        Assert.All(DriveControls, c => Assert.True(Active(c)));
    }

    [Fact]
    public void CraneStartsIdleAfterOneSecond()
    {
        Level("AlpsCrane");
        // Start ran in Load's frame. With the Obj_OK frame and 45 more, 0.92 s have passed and
        // idle has not started. Five more frames, 1.02 s, and idle plays with CraneStartScript
        // disabled.
        Run("frames 45");
        Assert.False(Obj("Crane").animation.IsPlaying("idle"));
        Run("wait 0.1");
        Assert.True(Obj("Crane").animation.IsPlaying("idle"));
        Assert.False(Obj("Crane").GetComponent<CraneStartScript>().enabled);
    }

    [Fact]
    public void CraneInstructionsCloseAfterEightSecondsOrOnOk()
    {
        Level("AmazonCrane");
        // Counting from Start, the Obj_OK frame and 7.9 s make 7.92 s, with the instructions still
        // up. 0.2 s more, 8.12 s, and they have closed and the timer shows.
        Run("wait 7.9");
        Assert.True(Active("CraneInstruction"));
        Assert.False(Active("TimerObj"));
        Run("wait 0.2");
        Assert.False(Active("CraneInstruction"));
        Assert.True(Active("TimerObj") && Active("TimerCount"));
        Level("AmazonCrane");
        Run("send CraneInstruction OK_Click");
        Assert.False(Active("CraneInstruction"));
        Assert.True(Active("TimerObj") && Active("TimerCount"));
        // Once OK has closed the instructions, TimerObj, hidden by hand, stays hidden past the
        // eight-second mark.
        Run("set TimerObj active false", "wait 9");
        Assert.False(Active("TimerObj"));
    }

    [Fact]
    public void CraneControlsMoveTheCraneWithinItsLimits()
    {
        Level("AmazonCrane");
        // Out_1 and Out_2 are press and release, and Beep plays only while a control is held.
        Run("send CraneControl Out_1", "frames 100");
        Assert.True(Obj("Beep").audio.isPlaying);
        Assert.InRange(Local("CraneBeam").x, 1.8f, 1.83f);
        Run("send CraneControl Out_2", "send CraneControl In_1", "frames 100", "send CraneControl In_2");
        Assert.False(Obj("Beep").audio.isPlaying);
        Assert.InRange(Local("CraneBeam").x, 0.12f, 0.15f);
        // Rotation runs at 25 degrees a second. RL_1's frame and 9 more are 10 frames, 0.2 s,
        // turning 5 degrees left from 0, which wraps to 355. RR_1's frame and 19 more are 20
        // frames, 0.4 s, turning 10 degrees right, and 365 wraps to 5. A release runs its frame
        // after releasing, so it adds no turn.
        Run("send CraneControl RL_1", "frames 9", "send CraneControl RL_2");
        Assert.Equal(355, Angles("CraneBase").y, 0.01);
        Run("send CraneControl RR_1", "frames 19", "send CraneControl RR_2");
        Assert.Equal(5, Angles("CraneBase").y, 0.01);
        Run("send CraneControl Up_1", "frames 200", "send CraneControl Up_2");
        Assert.InRange(Angles("CraneVertical").z, 10f, 10.08f);
        Run("send CraneControl Down_1", "frames 200", "send CraneControl Down_2");
        Assert.InRange(Angles("CraneVertical").z, 0.42f, 0.5f);
    }

    [Fact]
    public void CraneControlSwapsControlsAndTogglesTheSideCamera()
    {
        Level("AmazonCrane");
        Run("send CraneControl CraneModeSwitch");
        Assert.True(Active("In_UI") && Active("Circle"));
        Assert.False(Active("Race") || Active("Break"));
        Run("send CraneControl CraneModeSwitch");
        Assert.False(Active("In_UI") || Active("Circle"));
        Assert.True(Active("Race") && Active("Break"));
        Run("send CraneControl CamButton");
        Assert.True(Active("SideCam"));
        Run("send CraneControl CamButton");
        Assert.False(Active("SideCam"));
    }

    [Fact]
    public void CraneModeHidesTheDriveControlsAndFreezesTheTruckForTwoSeconds()
    {
        Level("AmazonCrane");
        Run("send CraneMode CraneMode_OnClick");
        Assert.All(DriveControls, c => Assert.False(Active(c)));
        Assert.True(Kinematic("Truck"));
        // The press's frame and 100 more make 2.02 s, past the two seconds of freeze.
        Run("wait 2");
        Assert.False(Kinematic("Truck"));
        Run("send CraneMode CraneMode_OnClick");
        Assert.All(DriveControls, c => Assert.True(Active(c)));
        Run("send CraneMode CamButton");
        Assert.True(Active("SideCam"));
        Assert.False(Active("MC"));
        Run("send CraneMode CamButton");
        Assert.False(Active("SideCam"));
        Assert.True(Active("MC"));
    }

    [Fact]
    public void HookerTouchingTheLogTriggerCarriesTheLogAndHolsters()
    {
        Level("AmazonCrane");
        Run("enter LogTrigger hooker");
        Assert.True(Kinematic("Truck"));
        Assert.False(Active("CraneLog"));
        // The enter's frame and 25 more make 0.52 s, past the half second after which the log
        // shows and the truck is released.
        Run("wait 0.5");
        Assert.True(Active("CraneLog"));
        Assert.False(Kinematic("Truck"));
        Assert.True(Obj("Crane").animation.IsPlaying("holster"));
        Assert.False(Active("LogTrigger"));
    }

    [Fact]
    public void HookSwapsTheLogsAndShowsTheSecondParkingArea()
    {
        Level("AmazonCrane");
        Run("enter PickObj Hook");
        Assert.False(Active("PickLog"));
        // ParkingArea2 starts hidden under PickObj; the hook shows it without completing the
        // level.
        Assert.True(Active("HookLog") && Active("ParkingArea2"));
        Assert.False(Active("LevelSuccessUI"));
    }

    [Fact]
    public void ConveyerTurnsKinematicAfterOneSecondAndMovesAfterTwo()
    {
        Level("AmazonLogTrailer");
        var belt = Obj("ConveyerBelt");
        // Start has already raised the move speed from the stub's default of 1 to 6.
        Assert.Equal(6, belt.animation["move"].speed);
        // Counting from Start, the Obj_OK frame and 48 more make 0.98 s, and the belt is not yet
        // kinematic; two more frames make 1.02 s. It starts moving by 2.02 s.
        Run("frames 48");
        Assert.False(belt.rigidbody.isKinematic);
        Run("frames 2");
        Assert.True(belt.rigidbody.isKinematic);
        Assert.False(belt.animation.IsPlaying("move"));
        Run("wait 1");
        Assert.True(belt.animation.IsPlaying("move"));
    }

    [Fact]
    public void LogIsHeldAtItsSpeedUntilItEntersTheSlowZone()
    {
        Level("AmazonLogTrailer");
        var log = Obj("modelLog").rigidbody;
        log.velocity = new Vector3(1, 1, 1);
        Run("frames 1");
        // The stub has no physics, so a changed velocity means the script wrote it: outside the
        // slow zone the script holds the log at (0, 0, -9).
        Assert.Equal("(0.0, 0.0, -9.0)", log.velocity.ToString());
        Run("enter LogSlow modelLog");
        log.velocity = new Vector3(1, 1, 1);
        Run("frames 1");
        // Inside the slow zone, the velocity is left alone.
        Assert.Equal("(1.0, 1.0, 1.0)", log.velocity.ToString());
    }

    [Fact]
    public void MoveCubeMovesATenthASecondAlongZ()
    {
        Level("AmazonLogTrailer");
        var start = Local("MoveCube").z;
        Run("wait 2");
        // 2 s is 100 frames, and at 0.1 a second that is 0.2 along z.
        Assert.Equal(0.2, Local("MoveCube").z - start, 0.001);
    }

    [Fact]
    public void TrailerTyresFollowTheirWheelsAndRaceSetsTheBrakeTorque()
    {
        Level("AmazonAttach");
        // set runs no frame, so the frame after it does the turning. 60 rpm is 360 degrees a
        // second, or 7.2 degrees in a 0.02 s frame; Wheel1 still has rpm 0.
        Run("set Wheel2 WheelCollider.rpm 60", "frames 1");
        Assert.Equal(7.2, Angles("Tyre2").x, 0.01);
        Assert.Equal(0, Angles("Tyre1").x);
        Run("send GamePlay RaceDown", "send GamePlay BrakeDown");
        // Race and Brake are static on trailer, so they are read without an instance.
        Assert.True(trailer.Race && trailer.Brake);
        // With both pressed, every wheel gets a brake torque of 800; once released, the torque
        // goes back to 0.
        Assert.All(Enumerable.Range(1, 4), i => Assert.Equal(800, Obj("Wheel" + i).GetComponent<WheelCollider>().brakeTorque));
        Run("send GamePlay RaceUp", "send GamePlay BrakeUp");
        Assert.False(trailer.Race || trailer.Brake);
        Assert.Equal(0, Obj("Wheel1").GetComponent<WheelCollider>().brakeTorque);
    }

    [Fact]
    public void RearTyreFollowsTheWorkingTyre()
    {
        Level("AlpsLogTrailer");
        Run("set Wheel1 WheelCollider.rpm 30", "frames 2");
        // 30 rpm is 180 degrees a second, or 3.6 a frame, so two frames take Tyre1 to 7.2.
        // Trailer's angles are 0, so RearTire's world angle equals its local one.
        Assert.Equal(7.2, Obj("RearTire").transform.eulerAngles.x, 0.01);
    }

    [Fact]
    public void ExampleScreenButtons()
    {
        Load("Example");
        // gui clicks the OnGUI button with that label during the next frame, and the stubs print
        // what each ad, purchase and sign-in call was asked.
        Assert.Contains("ads: exit ad shown", Run("gui Show Exit Ad"));
        Assert.Contains("Rewarded Video Ad Shown...", Run("gui Show Rewarded Ad"));
        var purchase = Run("gui Purchase Item");
        // The purchase stub always cancels, so success must never appear.
        Assert.Contains("Purchase Cancelled with SKU::com.pelderix.police.sniper.prison.gaurd.removeads", purchase);
        Assert.DoesNotContain("Purchase Success", purchase);
        Assert.Contains("Google Game Center SIgned in FAIL Client.", Run("gui Login Game Center"));
        Assert.Contains("leaderboard LEADERBOARD_ID_PLACEHOLDER not shown", Run("gui Show Leaderboard"));
        Assert.Contains("ads: screen MainMenu logged", Run("gui Log Event"));
        Assert.Contains("ads: ad 3 shown", Run("gui Show Ad"));
        Assert.Contains("ads: banner hidden", Run("gui Hide Banner"));
        // A click lasts one frame, so a frame with no click prints nothing.
        Assert.Equal("", Run("frames 1"));
    }
}
