// The start: does the player's part that Unity and the scenes would, with the game's own classes on
// the stand-in. A player who has finished levels 1 and 2 starts the game, waits out the level 3
// cutscene and presses the four dance buttons; the run ends when level 4's mission shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Its static fields pass data from GamePlay, which fills them when the GamePlay scene is built, to
/// Main's loop, which reads and uses them up frame by frame.
/// </summary>
static class Program
{
    /// <summary>
    /// Thirteen mission lines handed to MissionUI.missions in GamePlay; the loop only prints
    /// whatever text MissionUI puts into the watched Text.
    /// </summary>
    static readonly string[] Missions =
    {
        "Read the mail and drive to the club", "Ask the right girl to dance", "Dance with your girlfriend",
        "Buy a gift and bring it to her", "Drive her to the shop", "Take her for a walk", "Serve her tea",
        "Park the cars", "Drop her home and drive on", "Save her in the fight", "Bring her flowers",
        "Buy her an ice cream and kneel", "Fly her home in the helicopter",
    };

    /// <summary>
    /// Set in GamePlay and reset to null once printed, so each GamePlay load prints its mission at
    /// most once.
    /// </summary>
    static Text mission;
    /// <summary>
    /// Both start empty so the dialog and dance checks in Main do nothing until GamePlay builds
    /// level 3; dialogs must never hold more than the two slots of Main's shown array.
    /// </summary>
    static Text[] dialogs = new Text[0];
    static Action[] danceButtons = new Action[0];
    static Image progress;

    /// <summary>
    /// A null parent leaves the object at the root, since parent?.transform is then null; the
    /// active state is set before the component is added, so passing false gives a component on an
    /// inactive object.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent?.transform;
        o.SetActive(active);
        return o.AddComponent<T>();
    }

    static void Main()
    {
        Scenes.Contents["Splash"] = () => Add<SplashScene>("Splash");
        // MainMenu builds nothing, because the loop below plays the menu itself by loading Loading
        // as soon as MainMenu appears.
        Scenes.Contents["MainMenu"] = () => { };
        Scenes.Contents["Loading"] = () => Add<LoadingScene>("Loading");
        Scenes.Contents["GamePlay"] = GamePlay;
        // The saved progress of a player who has finished levels 1 and 2.
        Preferences.Instance.Level = 3;
        Application.LoadLevel("Splash");
        string scene = null;
        // Each dialog's visibility at the last check, so a dialog prints only on the frame it
        // turns visible and not on every frame it stays up.
        bool[] shown = new bool[2];
        while (true)
        {
            Host.Frame(1 / 30f);
            // A scene change is reported and the rest of that pass skipped; the new scene's
            // objects are checked from the next frame on.
            if (Application.loadedLevelName != scene)
            {
                scene = Application.loadedLevelName;
                Console.WriteLine($"Scene loaded: {scene}");
                if (scene == "MainMenu")
                {
                    Console.WriteLine("The player presses play.");
                    Application.LoadLevel("Loading");
                }
                continue;
            }
            // An empty text means MissionUI has not shown the mission yet, so the loop keeps
            // waiting.
            if (mission != null && mission.text != "")
            {
                Console.WriteLine($"Mission: {mission.text}");
                mission = null;
                // The level 3 mission prints and play goes on; the run ends only on a mission
                // printed while the saved level is 4.
                if (Preferences.Instance.Level == 4)
                {
                    return;
                }
            }
            for (int i = 0; i < dialogs.Length; i++)
            {
                bool showing = dialogs[i].gameObject.activeInHierarchy;
                if (showing && !shown[i])
                {
                    Console.WriteLine($"Dialog: {dialogs[i].text}");
                }
                shown[i] = showing;
            }
            // Progress is active in the hierarchy only once its parent DanceCanvas, built
            // inactive, is switched on, so presses wait for the level to open the dance stage.
            if (danceButtons.Length > 0 && progress.gameObject.activeInHierarchy)
            {
                Action press = danceButtons[0];
                danceButtons = danceButtons.Skip(1).ToArray();
                // Once dancing begins the loop stops reading the level 3 dialog texts.
                dialogs = new Text[0];
                press();
                Console.WriteLine($"Dance button pressed, progress {progress.fillAmount:0.00}");
                if (danceButtons.Length == 0)
                {
                    Console.WriteLine($"Level complete: play moves on to level {Preferences.Instance.Level}");
                }
                // A second of game time passes after each press before the next one can come.
                Host.Run(1);
            }
        }
    }

    /// <summary>
    /// The mission and timer objects are built for every level; the hand-wired level 3 objects only
    /// when the saved level is 3.
    /// </summary>
    static void GamePlay()
    {
        Add<GameManager>("GameManager");
        MissionUI briefing = Add<MissionUI>("MissionUI");
        briefing.panelMission = new GameObject("MissionPanel");
        // The chained assignment makes the loop watch the very Text that MissionUI writes.
        briefing.txtMission = mission = Add<Text>("MissionText", briefing.panelMission);
        briefing.missions = Missions;
        Add<TimerScript>("Timer").timerText = Add<Text>("TimerText");
        if (Preferences.Instance.Level != 3)
        {
            return;
        }
        L3 level = Add<L3>("L3");
        level.GirlFriend = Add<Animator>("GirlFriend").gameObject;
        level.BoyFriend = Add<Animator>("BoyFriend").gameObject;
        // Each text sits under its own inactive canvas, and L3 gets that canvas, so a dialog
        // counts as shown when its canvas is switched on.
        dialogs = new[] { Dialog("Boyfriend: Will you dance with me tonight?"), Dialog("Girlfriend: I would love to!") };
        level.CanvasBfDialog = dialogs[0].transform.parent.gameObject;
        level.CanvasGfDialog = dialogs[1].transform.parent.gameObject;
        level.CutSceneCam = Add<Camera>("CutSceneCam").gameObject;
        FollowCamera2 follow = Add<FollowCamera2>("FollowCam", null, false);
        follow.gameObject.AddComponent<Camera>();
        follow.cameraSwitchView = new Transform[0];
        level.FollowCam = follow.gameObject;
        level.cameraPositionCube = new GameObject("CameraPositionCube").transform;
        level.controls = new GameObject("Controls");
        level.canvas = new GameObject("DanceCanvas");
        level.canvas.SetActive(false);
        progress = Add<Image>("Progress", level.canvas);
        progress.fillAmount = 0;
        level.GirlFriend.transform.localPosition = new Vector3(2, 0, 5);
        level.Positon = new Vector3(1, 0, 4);
        level.Positon1 = new Vector3(0.5f, 0, 0);
        level.Rotation1 = new Vector3(0, 270, 0);
        level.Positon2 = new Vector3(-0.5f, 0, 0);
        level.Rotation2 = new Vector3(0, 90, 0);
        // The dances start inactive under the dance canvas, and all four share one boyfriend,
        // girlfriend and progress image; danceButtons presses them d1 to d4.
        Dance1 d1 = Add<Dance1>("d1", level.canvas, false);
        Dance2 d2 = Add<Dance2>("d2", level.canvas, false);
        Dance3 d3 = Add<Dance3>("d3", level.canvas, false);
        Dance4 d4 = Add<Dance4>("d4", level.canvas, false);
        (level.d1, level.d2, level.d3, level.d4) = (d1.gameObject, d2.gameObject, d3.gameObject, d4.gameObject);
        (d1.BoyFriend, d1.Girlfriend, d1.Image) = (level.BoyFriend, level.GirlFriend, progress.gameObject);
        (d2.BoyFriend, d2.Girlfriend, d2.Image) = (level.BoyFriend, level.GirlFriend, progress.gameObject);
        (d3.BoyFriend, d3.Girlfriend, d3.Image) = (level.BoyFriend, level.GirlFriend, progress.gameObject);
        (d4.BoyFriend, d4.Girlfriend, d4.Image) = (level.BoyFriend, level.GirlFriend, progress.gameObject);
        danceButtons = new Action[] { d1.OnButtonClick, d2.OnButtonClick, d3.OnButtonClick, d4.OnButtonClick };
    }

    static Text Dialog(string line)
    {
        Text text = Add<Text>("DialogText", Add<Canvas>("DialogCanvas", null, false).gameObject);
        text.text = line;
        return text;
    }
}
