/*
 * Checks the screens around the stages: the select screen's bests, locks and chibi talk, the scene
 * keys and buttons, the result rating, the bonus heart, the stage gauge slider, and a few
 * components built by hand in an emptied scene. The select and result screens read the score file
 * that each test first writes with Scores.
 */
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : GameTest
{
    [Fact]
    public void SelectShowsTheBestsAndOpensEachStageAtThreeThousand()
    {
        // Each best of at least 3000 opens the next entry: the first opens stage2, the second
        // stage3 and the third the bonus.
        Scores(3000, 2999, 4000, 0);
        Load("select");
        Assert.Equal("最高スコア3000", Get<Text>("best1").text);
        Assert.Equal("最高スコア2999", Get<Text>("best2").text);
        Assert.Equal("最高スコア4000", Get<Text>("best3").text);
        Assert.True(Get<Button>("stage2").interactable);
        Assert.False(Get<Button>("stage3").interactable);
        Assert.True(Get<Button>("bonus").interactable);
        // The stub Button ignores clicks while it is not interactable, so the locked stage3 leaves
        // the scene unchanged.
        Click("stage3");
        Assert.Equal("select", Scene);
        Click("stage2");
        Assert.Equal("stage2", Scene);
    }

    [Fact]
    public void SelectWithAShortOrMissingScoreFileOpensOnlyWhatItHolds()
    {
        // Standard error is captured so that the end of the test can check that loading from a
        // short or missing file wrote no exception text.
        TextWriter stderr = System.Console.Error;
        StringWriter log = new StringWriter();
        System.Console.SetError(log);
        // A single entry of 3000 opens stage2 only.
        Scores(3000);
        Load("select");
        Assert.True(Get<Button>("stage2").interactable);
        Assert.False(Get<Button>("stage3").interactable);
        Assert.False(Get<Button>("bonus").interactable);
        Scores(2999, 3000);
        Load("select");
        Assert.Equal("最高スコア3000", Get<Text>("best2").text);
        Assert.True(Get<Button>("stage3").interactable);
        Assert.False(Get<Button>("bonus").interactable);
        File.Delete("Assets/data.json");
        Load("select");
        // The stream is restored before the asserts, because a failing assert throws and would
        // leave it redirected for later tests.
        System.Console.SetError(stderr);
        Assert.False(Get<Button>("stage2").interactable);
        Assert.DoesNotContain("Exception", log.ToString());
    }

    [Theory]
    [InlineData(3000f, true)]
    [InlineData(2999f, false)]
    public void SixthAndSeventhChibiClicksTypeTheTalkAndOpenTheEvents(float thirdBest, bool event2Open)
    {
        Scores(3000, 3000, thirdBest, 0);
        Load("select");
        seserihu talk = Get<seserihu>("talk");
        // On load the talk shows only the first letter of the first sentence and completes it
        // within 2 seconds.
        Assert.Equal(talk.sentences[0].Substring(0, 1), talk.textField.text);
        Host.Run(2f);
        Assert.Equal(talk.sentences[0], talk.textField.text);
        // The first five clicks leave the talk and the event button as they were.
        for (int click = 1; click <= 5; click++)
        {
            Click("chibi");
        }
        Host.Run(2f);
        Assert.Equal(talk.sentences[0], talk.textField.text);
        Assert.False(Get<Button>("event").interactable);
        Click("chibi");
        Host.Run(2f);
        Assert.Equal(talk.sentences[1], talk.textField.text);
        // The seventh click types the third sentence, sets the chibi flag and opens event. event2
        // opens only when the third best is at least 3000.
        Click("chibi");
        Host.Run(2f);
        Assert.Equal(talk.sentences[2], talk.textField.text);
        Assert.True(Get<Animator>("chibi").GetBool("chibi"));
        Assert.True(Get<Button>("event").interactable);
        Assert.Equal(event2Open, Get<Button>("event2").interactable);
        Click(event2Open ? "event2" : "event");
        Assert.Equal(event2Open ? "bonus2" : "bonus1", Scene);
    }

    [Fact]
    public void HoldingChibiSetsChibi0EachFrameUntilRelease()
    {
        Load("select");
        ButtonController hold = Get<ButtonController>("chibi");
        Animator animator = Get<Animator>("chibi");
        // Holding the chibi sets chibi0 on the next frame, and after release the next frame clears
        // it.
        hold.OnPointerDown(new PointerEventData());
        Host.Frame();
        Assert.True(animator.GetBool("chibi0"));
        hold.OnPointerUp(new PointerEventData());
        Host.Frame();
        Assert.False(animator.GetBool("chibi0"));
    }

    [Fact]
    public void SceneKeysAndButtonsLoadTheirScenes()
    {
        Load("select");
        Press(KeyCode.Space);
        Assert.Equal("stage1", Scene);
        // Releasing the key before the next Load keeps it from being seen as held in that scene's
        // first frame.
        Lift(KeyCode.Space);
        Load("stage2");
        // Z on a stage reloads stage1, while Z on the result screen goes back to select.
        Press(KeyCode.Z);
        Assert.Equal("stage1", Scene);
        Lift(KeyCode.Z);
        Load("gameover1");
        Press(KeyCode.Z);
        Assert.Equal("select", Scene);
        Load("gameover1");
        Click("back");
        Assert.Equal("select", Scene);
        Load("bonus2");
        Click("retry");
        Assert.Equal("bonus1", Scene);
    }

    [Theory]
    [InlineData(6000f, "次は…\nアタシもお願いしますね…")]
    [InlineData(5000f, "5000点超えるなんて…\n達人ですね…")]
    [InlineData(3000f, "すごい!\nもうテクニシャンですねｗ")]
    [InlineData(2000f, "ま、及第点ってトコですね!")]
    [InlineData(1500f, "こんなんじゃ赤点!もう一回!")]
    [InlineData(1499f, "へなちょこ!\nもちろんやり直しますよね?")]
    public void ResultShowsTheLatestScoreAndItsRating(float latest, string rating)
    {
        // Only the fourth entry, the latest score, is shown. The ratings step down at 6000, 5000,
        // 3000, 2000 and 1500, so 1499 gets the lowest.
        Scores(0, 0, 0, latest);
        Load("gameover1");
        Assert.Equal("スコア" + latest, Get<Text>("result").text);
        Assert.Equal(rating, Get<Text>("message").text);
    }

    [Fact]
    public void ResultWithAShortScoreFileShowsNothing()
    {
        // With three entries both texts stay empty, even when the first entry is high.
        Scores(9000, 0, 0);
        Load("gameover1");
        Assert.Equal("", Get<Text>("result").text);
        Assert.Equal("", Get<Text>("message").text);
    }

    [Fact]
    public void BonusHeartScoresOnClickAndAgainStartsTheBurst()
    {
        Load("stage1");
        Get<heart>("heart").buttonon();
        Assert.Equal(0f, Score);

        Load("bonus1");
        // A bonus click scores 5, raises the gauge to 102 and shrinks the heart to 0.65.
        Click("heart");
        Assert.Equal(5f, Score);
        Assert.Equal(102, Gauge);
        Assert.Equal(0.65f, GameObject.Find("heart").transform.localScale.x, 1e-4);
        Click("again");
        Assert.False(Get<Button>("again").interactable);
        Host.Run(4.5f);
        Latackball[] balls = Object.FindObjectsOfType<Latackball>();
        Assert.InRange(balls.Length, 20, 68);
        Assert.Same(GameObject.Find("canvas").transform, balls[0].transform.parent);
        Assert.False(Get<Button>("again").interactable);
        // again stays disabled through 4.5 seconds and is enabled again by 5.1 seconds. The
        // burst's 300 points bring the score to 5 + 300 = 305.
        Host.Run(0.6f);
        Assert.True(Get<Button>("again").interactable);
        Assert.Equal(305f, Score);
    }

    [Fact]
    public void SliderGaugeGrowsByAHundredthAFrameUpToOne()
    {
        Load("stage1");
        Slider slider = Get<Slider>("gauge");
        // The gauge grows 0.01 a frame, so one second brings 0.01 to 0.61, which means
        // Host.Run(1f) is 60 frames. The next second reaches exactly 1, and the stub Slider does
        // not clamp.
        Assert.Equal(0.01f, slider.value, 1e-4);
        Host.Run(1f);
        Assert.Equal(0.61f, slider.value, 1e-4);
        Host.Run(1f);
        Assert.Equal(1f, slider.value);
    }

    [Fact]
    public void Sta4buttonShowsThePressedImageWhileDown()
    {
        // Loading this scene clears the live objects, so the components below are built by hand in
        // an empty scene, and the first frame sets the normal image.
        SceneManager.LoadScene("components");
        GameObject go = new GameObject("sta4");
        Button button = go.AddComponent<Button>();
        button.image = go.AddComponent<Image>();
        sta4button sta = go.AddComponent<sta4button>();
        sta.button = button;
        sta.normalImage = new Sprite();
        sta.pressedImage = new Sprite();
        Host.Frame();
        Assert.Same(sta.normalImage, button.image.sprite);
        sta.OnButtonDown();
        Assert.Same(sta.pressedImage, button.image.sprite);
        sta.OnButtonUp();
        Assert.Same(sta.normalImage, button.image.sprite);
    }

    [Fact]
    public void LExampleMovesItsBodyAtItsSpeedWhileRightIsHeld()
    {
        SceneManager.LoadScene("components");
        GameObject go = new GameObject("mover");
        go.AddComponent<Rigidbody>();
        go.AddComponent<LExample>();
        Input.Hold(KeyCode.RightArrow);
        // With right held for one second, the body moves 5 units along x.
        Host.Run(1f);
        Assert.Equal(5f, go.transform.position.x, 1e-3);
    }

    [Fact]
    public void SimpleBallKicksOffFlipper2AndSetsBounceBySurface()
    {
        SceneManager.LoadScene("components");
        GameObject go = new GameObject("ball");
        Rigidbody2D body = go.AddComponent<Rigidbody2D>();
        PhysicsMaterial2D material = new PhysicsMaterial2D();
        go.AddComponent<Collider2D>().sharedMaterial = material;
        go.AddComponent<ball>();
        GameObject other = new GameObject("other");
        other.tag = "Flipper2";
        Host.Frame();
        Hit("other");
        // A Flipper2 touch sets an upward speed of 1000 that is gone 0.1 seconds later. The tags
        // nomal and wall set the bounciness to 0 and 1.3.
        Assert.Equal(new Vector2(0f, 1000f), body.velocity);
        Host.Run(0.1f);
        Assert.Equal(new Vector2(0f, 0f), body.velocity);
        other.tag = "nomal";
        Hit("other");
        Assert.Equal(0f, material.bounciness);
        other.tag = "wall";
        Hit("other");
        Assert.Equal(1.3f, material.bounciness);
    }
}
