/*
 * Covers the dialog pop-ups raised by the mail, boyfriend and girlfriend points and the level 3
 * dance sequence. Tests trigger a point or button and advance Host time. They then check which of
 * the shared dialog boxes is animating, what text it holds and when everything clears.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DialogTests : SceneTest
{
    // The dialog boxes and a mail point that the player has just entered.
    static (MailPointScript, GameObject[], Text[], GameObject) ReadMail()
    {
        (GameObject[] boxes, Text[] texts) = DialogBoxes();
        MailPointScript point = Linked<MailPointScript>();
        point.PopUpDialogText = "A letter from her";
        Show(point.Logo);
        // One frame runs before the player arrives so the point has started.
        Host.Frame(0.1f);
        GameObject player = Person();
        Enter(point, player);
        return (point, boxes, texts, player);
    }

    /// <summary>
    /// Every box hidden and idle, with empty text, is the cleared state both mail tests end in.
    /// </summary>
    static void Cleared(GameObject[] boxes, Text[] texts)
    {
        Assert.True(Hidden(boxes) && boxes.All(box => !Animating(box)));
        Assert.True(texts.All(text => text.text == ""));
    }

    [Fact]
    public void TheMailPointShowsItsTextThenTheNextStepAndHidesOnceThePlayerHasLeft()
    {
        (MailPointScript point, GameObject[] boxes, Text[] texts, GameObject player) = ReadMail();
        Assert.True(Animating(boxes[0]) && texts[0].text == "A letter from her");
        Host.Run(2);
        Exit(point, player);
        // Leaving after reading switches to the third box with the next step and reveals the car
        // stand points.
        Assert.True(Animating(boxes[2]) && point.StandPointsCars.activeSelf && !Marked(point) && texts[2].text == "Pick a car and reach the club");
        Host.Run(3.1f);
        // 3.1 seconds after leaving, the boxes clear and the point hides along with its logo.
        Cleared(boxes, texts);
        Assert.True(Hidden(point.gameObject, point.Logo));
    }

    [Fact]
    public void APlayerWhoReadsForLongerThanFiveSecondsStillGetsTheNextStep()
    {
        (MailPointScript point, GameObject[] boxes, Text[] texts, GameObject player) = ReadMail();
        // Staying past five seconds clears the boxes on its own but keeps the point active. A
        // later exit still gives the next step, and re-entering shows the letter again.
        Host.Run(5.1f);
        Cleared(boxes, texts);
        Assert.True(Active(point.gameObject, point.Logo));
        Exit(point, player);
        Assert.True(Animating(boxes[2]) && point.StandPointsCars.activeSelf && texts[2].text == "Pick a car and reach the club");
        Enter(point, player);
        Assert.True(Animating(boxes[0]) && texts[0].text == "A letter from her");
    }

    /// <summary>
    /// The ask button only appears on level 2; the same entry before Manager(2) leaves it hidden.
    /// After the right pick the wrong girlfriend's point no longer offers the button, and level 3
    /// loads three seconds later.
    /// </summary>
    [Fact]
    public void OnLevelTwoTheRightPickCompletesTheLevelAndNoAskButtonShowsAgain()
    {
        (GameObject[] boxes, Text[] texts) = DialogBoxes();
        BoyFriendDetection right = Linked<BoyFriendDetection>();
        RightGfBtn pick = right.AskDanceBtn.AddComponent<RightGfBtn>();
        pick.PopUpDialogText = "I'd love to!";
        GameObject boyfriend = Person("Boyfriend");
        Enter(right, boyfriend);
        Assert.False(right.AskDanceBtn.activeSelf);
        Manager(2);
        Enter(right, boyfriend);
        Assert.True(right.AskDanceBtn.activeSelf);
        pick.OnClickBtn();
        Assert.True(Animating(boxes[0]) && texts[0].text == "I'd love to!");
        Exit(right, boyfriend);
        WrongGfDetection wrongGirl = Linked<WrongGfDetection>();
        Enter(wrongGirl, boyfriend);
        Assert.False(wrongGirl.AskDanceBtn.activeSelf);
        LoadsAfter(3, "Loading", 3);
    }

    /// <summary>
    /// After the first 0.1 second frame the boyfriend's dialog shows. The girlfriend's dialog
    /// appears between 4.9 and 5.1 seconds. By 7.1 seconds the cutscene camera is off, the follow
    /// camera frames the cube and both dancers stand at their dance spots.
    /// </summary>
    [Fact]
    public void TheDanceLevelPlaysTheCutsceneThenFourDancesFillTheBarAndCompleteIt()
    {
        Manager(3);
        L3 level = Linked<L3>();
        (level.GirlFriend, level.BoyFriend, level.FollowCam) = (Person(), Person("Boyfriend"), FollowCam(false));
        Show(level.CutSceneCam, level.controls);
        (level.Positon, level.Positon1, level.Positon2, level.Rotation2) = (new Vector3(1, 0, 0), new Vector3(2, 0, 0), new Vector3(3, 0, 0), new Vector3(0, 90, 0));
        Image bar = Add<Image>();
        bar.fillAmount = 0;
        // Dance1 to Dance4 are driven through dynamic because they share field and method names
        // but no common type used here.
        Behaviour[] buttons = { level.d1.AddComponent<Dance1>(), level.d2.AddComponent<Dance2>(), level.d3.AddComponent<Dance3>(), level.d4.AddComponent<Dance4>() };
        foreach (dynamic button in buttons)
        {
            (button.BoyFriend, button.Girlfriend, button.Image) = (level.BoyFriend, level.GirlFriend, bar.gameObject);
        }
        Host.Frame(0.1f);
        Placed(level.GirlFriend, level.Positon);
        Assert.True(level.CanvasBfDialog.activeSelf && !level.controls.activeSelf);
        Host.Run(4.8f);
        Assert.False(level.CanvasGfDialog.activeSelf);
        Host.Run(0.2f);
        Assert.True(level.CanvasGfDialog.activeSelf && !level.CanvasBfDialog.activeSelf);
        Host.Run(2);
        Assert.True(Hidden(level.CanvasGfDialog, level.CutSceneCam) && Active(level.FollowCam, level.canvas, level.d1, level.d4));
        Framed(level.FollowCam, level.cameraPositionCube, 0.65f, 1.1f, 11.87f);
        Placed(level.GirlFriend, level.Positon1);
        Placed(level.BoyFriend, level.Positon2, 90);
        // Click i raises the bar to 0.25 × (i + 1) and hides that button. The boyfriend plays
        // Dance(i + 1) while the girlfriend plays Dance(4 - i), so click 0 pairs 1 with 4 and
        // click 3 pairs 4 with 1. Only the fourth click, with the bar full, loads the next scene.
        for (int i = 0; i < 4; i++)
        {
            ((dynamic)buttons[i]).OnButtonClick();
            Assert.Equal(0.25f * (i + 1), bar.fillAmount);
            Assert.False(buttons[i].gameObject.activeSelf);
            for (int dance = 1; dance <= 4; dance++)
            {
                Assert.Equal(dance == i + 1, Anim(level.BoyFriend, "Dance" + dance));
                Assert.Equal(dance == 4 - i, Anim(level.GirlFriend, "Dance" + dance));
            }
            Assert.Equal(i < 3 ? null : "Loading", Loaded().Item1);
        }
    }
}
