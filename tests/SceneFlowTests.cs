using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SceneFlowTests : SceneTest
{
    [Fact]
    public void SplashReadiesTheDialogAndLoadsMainMenuThreeSecondsLater()
    {
        RightGfBtn.AskForDance = true;
        Add<SplashScene>();
        Host.Frame(0.1f);
        Assert.False(RightGfBtn.AskForDance);
        Host.Run(2.8f);
        Assert.Null(Application.loadedLevelName);
        Host.Run(0.3f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingResumesTimeReadiesTheDialogAndLoadsGamePlayThreeSecondsLater()
    {
        Time.timeScale = 0;
        RightGfBtn.AskForDance = true;
        Add<LoadingScene>();
        Host.Frame(0.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(RightGfBtn.AskForDance);
        Host.Run(2.9f);
        Assert.Null(Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("GamePlay", Application.loadedLevelName);
    }

    [Fact]
    public void LevelCompleteMovesOnThroughLoadingAndAfterTheLastLevelToMainMenu()
    {
        Preferences.Instance.Level = 12;
        Manager();
        Enter(Add<L4Complete>(), Person("Boyfriend"));
        Assert.Equal(("Loading", 13), Loaded());
        Manager();
        GameManager.Instance.LevelComplete();
        Assert.Equal(("MainMenu", 13), Loaded());
    }

    [Fact]
    public void GameOverPlaysTheSameLevelAgainThroughLoading()
    {
        Preferences.Instance.Level = 6;
        Manager();
        GameManager.Instance.GameOver();
        Assert.Equal(("Loading", 6), Loaded());
    }

    [Fact]
    public void LevelTwoLostByAWrongPickOffersTheDanceAgainWhenReplayed()
    {
        Preferences.Instance.Level = 2;
        GameObject askButton = null;
        BoyFriendDetection detection = null;
        WrongGfDetection wrongGirl = null;
        WrongGfBtn wrongPick = null;
        Scenes.Contents["Loading"] = () => Add<LoadingScene>();
        Scenes.Contents["GamePlay"] = () =>
        {
            DialogBoxes();
            Add<GameManager>();
            detection = Add<BoyFriendDetection>();
            detection.AskDanceBtn = askButton = Obj(active: false);
            wrongGirl = Add<WrongGfDetection>();
            wrongGirl.gameObject.AddComponent<Animator>();
            wrongGirl.gameObject.AddComponent<look>().enabled = false;
            wrongGirl.AskDanceBtn = Obj(active: false);
            wrongPick = Add<WrongGfBtn>();
            wrongPick.PopUpDialogText = "Not with you!";
        };
        Application.LoadLevel("GamePlay");
        Host.Frame(0.1f);
        GameObject boyfriend = Person("Boyfriend");
        Enter(wrongGirl, boyfriend);
        wrongPick.OnClickBtn();
        Host.Run(3.1f);
        Assert.Equal("Loading", Application.loadedLevelName);
        Host.Run(3.2f);
        Assert.Equal(("GamePlay", 2), (Application.loadedLevelName, Preferences.Instance.Level));
        Enter(detection, Person("Boyfriend"));
        Assert.True(askButton.activeSelf);
    }

    [Fact]
    public void BriefingShowsTheLevelsMissionAndPausesTheGameWhileOpen()
    {
        Preferences.Instance.Level = 2;
        MissionUI briefing = Add<MissionUI>();
        briefing.panelMission = Obj(active: false);
        briefing.txtMission = Add<Text>();
        briefing.missions = new[] { "Drive to the club", "Ask her to dance", "Dance" };
        TimerScript timer = Add<TimerScript>();
        timer.timerText = Add<Text>();
        Host.Frame(1);
        Assert.True(briefing.panelMission.activeSelf);
        Assert.Equal("Ask her to dance", briefing.txtMission.text);
        briefing.btnCloseBriefing();
        Assert.False(briefing.panelMission.activeSelf);
        briefing.btnOpenBriefing();
        Host.Run(5);
        Assert.True(briefing.panelMission.activeSelf);
        Assert.Equal(299, timer.totalTime, 3);
        briefing.btnCloseBriefing();
        Host.Run(1);
        Assert.Equal(298, timer.totalTime, 3);
    }

    [Fact]
    public void TimerCountsDownInWholeSecondsAndLosesTheLevelBelowZero()
    {
        Preferences.Instance.Level = 4;
        Manager();
        TimerScript timer = Add<TimerScript>();
        timer.timerText = Add<Text>();
        timer.totalTime = 2;
        Host.Frame(0.4f);
        Assert.Equal("2", timer.timerText.text);
        Host.Frame(0.4f);
        Assert.Equal("1", timer.timerText.text);
        Host.Run(1.1f);
        Assert.Null(Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal(("Loading", 4), (Application.loadedLevelName, Preferences.Instance.Level));
    }

    [Fact]
    public void TheFirstKeptObjectSurvivesLoadsAndALaterCopyDestroysItself()
    {
        GameObject first = Add<DontDestroyOnLoad>().gameObject;
        GameObject other = Obj();
        Application.LoadLevel("Loading");
        Host.Frame(0.1f);
        Assert.True(other == null);
        GameObject copy = Add<DontDestroyOnLoad>().gameObject;
        Application.LoadLevel("GamePlay");
        Host.Frame(0.1f);
        Assert.True(copy == null);
        Assert.False(first == null);
    }
}
