/*
 * Checks moving between scenes. This covers the splash and loading screens that reset the dance
 * flag and load on a timer, level completion and loss, the briefing that pauses the timer, and the
 * object kept across loads. Scenes.Contents maps a scene name to a builder run when that scene
 * loads, and Loaded returns the last scene name and level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SceneFlowTests : SceneTest
{
    /// <summary>
    /// Counting the 0.1 second first frame, the main menu loads about three seconds after start.
    /// </summary>
    [Fact]
    public void SplashReadiesTheDialogAndLoadsMainMenuThreeSecondsLater()
    {
        RightGfBtn.AskForDance = true;
        Add<SplashScene>();
        Host.Frame(0.1f);
        Assert.False(RightGfBtn.AskForDance);
        LoadsAfter(2.95f, "MainMenu", 1);
    }

    [Fact]
    public void LoadingResumesTimeReadiesTheDialogAndLoadsGamePlayThreeSecondsLater()
    {
        // Time is stopped first so the test shows the loading screen setting timeScale back to 1.
        Time.timeScale = 0;
        RightGfBtn.AskForDance = true;
        Add<LoadingScene>();
        Host.Frame(0.1f);
        Assert.True(Time.timeScale == 1 && !RightGfBtn.AskForDance);
        LoadsAfter(3.05f, "GamePlay", 1);
    }

    [Fact]
    public void LevelCompleteMovesOnThroughLoadingAndAfterTheLastLevelToMainMenu()
    {
        // Completing level 12 loads level 13 through Loading. Completing level 13 goes to
        // MainMenu, with the level staying 13.
        Manager(12);
        Enter(Add<L4Complete>(), Person("Boyfriend"));
        Assert.Equal(("Loading", 13), Loaded());
        Manager(13);
        GameManager.Instance.LevelComplete();
        Assert.Equal(("MainMenu", 13), Loaded());
    }

    [Fact]
    public void AWrongPickTurnsThatGirlToPunchLosesLevelTwoAndTheReplayOffersTheDanceAgain()
    {
        WrongGfDetection wrongGirl = null;
        // Each GamePlay load rebuilds the scene and reassigns wrongGirl, so after the replay the
        // test works on the new instance.
        Scenes.Contents["Loading"] = () => Add<LoadingScene>();
        Scenes.Contents["GamePlay"] = () =>
        {
            DialogBoxes();
            Add<GameManager>();
            wrongGirl = Linked<WrongGfDetection>();
            wrongGirl.gameObject.AddComponent<look>().enabled = false;
            wrongGirl.AskDanceBtn.AddComponent<WrongGfBtn>().PopUpDialogText = "Not with you!";
        };
        Level(2);
        Application.LoadLevel("GamePlay");
        Host.Run(0.1f);
        Enter(wrongGirl, Person("Boyfriend"));
        wrongGirl.AskDanceBtn.GetComponent<WrongGfBtn>().OnClickBtn();
        Assert.True(wrongGirl.GetComponent<look>().enabled && Anim(wrongGirl.gameObject, "Punch"));
        Exit(wrongGirl, Person("Boyfriend"));
        // Losing goes to Loading after about three seconds. Loading returns to GamePlay three
        // seconds later on the same level 2, where the rebuilt girl offers the ask button again.
        Host.Run(3.1f);
        Assert.Equal("Loading", Application.loadedLevelName);
        Host.Run(3.2f);
        Assert.Equal(("GamePlay", 2), (Application.loadedLevelName, Preferences.Instance.Level));
        Enter(wrongGirl, Person("Boyfriend"));
        Assert.True(wrongGirl.AskDanceBtn.activeSelf);
    }

    /// <summary>
    /// Level 2 shows the second mission text. While the briefing is open the timer holds at 299
    /// through 5 seconds; once closed it drops by one each second.
    /// </summary>
    [Fact]
    public void BriefingShowsTheLevelsMissionAndPausesTheGameWhileOpen()
    {
        Level(2);
        MissionUI briefing = Linked<MissionUI>();
        (briefing.txtMission, briefing.missions) = (Add<Text>(), new[] { "Drive", "Ask her to dance", "Dance" });
        TimerScript timer = Add<TimerScript>();
        timer.timerText = Add<Text>();
        Host.Frame(1);
        Assert.True(briefing.panelMission.activeSelf && briefing.txtMission.text == "Ask her to dance");
        briefing.btnCloseBriefing();
        Assert.False(briefing.panelMission.activeSelf);
        briefing.btnOpenBriefing();
        Host.Run(5);
        Assert.True(briefing.panelMission.activeSelf && timer.totalTime == 299);
        briefing.btnCloseBriefing();
        Host.Run(1);
        Assert.Equal(298, timer.totalTime, 3);
    }

    /// <summary>
    /// Starting from 2, the text reads 2 and then 1 in whole seconds. Once the count goes below
    /// zero, level 4 reloads through Loading.
    /// </summary>
    [Fact]
    public void TimerCountsDownInWholeSecondsAndLosesTheLevelBelowZero()
    {
        Manager(4);
        TimerScript timer = Add<TimerScript>();
        (timer.timerText, timer.totalTime) = (Add<Text>(), 2);
        Host.Frame(0.4f);
        Assert.Equal("2", timer.timerText.text);
        Host.Frame(0.4f);
        Assert.Equal("1", timer.timerText.text);
        LoadsAfter(1.2f, "Loading", 4);
    }

    [Fact]
    public void TheFirstKeptObjectSurvivesLoadsAndALaterCopyDestroysItself()
    {
        // The object added first remains after both loads, while the copy added after the first
        // load is gone after the next one.
        GameObject first = Add<DontDestroyOnLoad>().gameObject;
        Application.LoadLevel("Loading");
        Host.Frame(0.1f);
        GameObject copy = Add<DontDestroyOnLoad>().gameObject;
        Application.LoadLevel("GamePlay");
        Host.Frame(0.1f);
        Assert.True(copy == null && first != null);
    }
}
