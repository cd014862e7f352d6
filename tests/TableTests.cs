/*
 * Drives a loaded stage1 through its keys, buttons and touches and checks the flippers, the
 * launches, the speed cap, scoring on the pai, bumpers and heart, the moving switch, the
 * attack-ball burst and the loss of the last ball. Score and Gauge read the score and hscore
 * components, and Hit makes the ball touch a named object without running a frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TableTests : GameTest
{
    public TableTests()
    {
        Load("stage1");
    }

    [Fact]
    public void KeyFlippersDriveTheirHingesAndTagTheirDummies()
    {
        HingeJoint2D left = Get<HingeJoint2D>("Lflipper");
        HingeJoint2D right = Get<HingeJoint2D>("Rflipper");
        // A drives the left hinge at -500 and tags Ldummy Flipper for less than 0.35 seconds.
        // Release reverses the motor to 500.
        Press(KeyCode.A);
        Assert.Equal(-500f, left.motor.motorSpeed);
        Assert.Equal("Flipper", GameObject.Find("Ldummy").tag);
        Host.Run(0.35f);
        Assert.Equal("nomal", GameObject.Find("Ldummy").tag);
        Lift(KeyCode.A);
        Assert.Equal(500f, left.motor.motorSpeed);

        // The right flipper mirrors this at 600, and Rdummy keeps Flipper2 for as long as L is
        // held.
        Press(KeyCode.L);
        Assert.Equal(600f, right.motor.motorSpeed);
        Assert.Equal("Flipper2", GameObject.Find("Rdummy").tag);
        Lift(KeyCode.L);
        Assert.Equal("nomal", GameObject.Find("Rdummy").tag);
        Assert.True(right.useMotor);
        Assert.Equal(-600f, right.motor.motorSpeed);
    }

    [Fact]
    public void FlippersAndUpperLaunchTheBall()
    {
        Rigidbody2D ball = Get<Rigidbody2D>("ball");
        Press(KeyCode.A);
        // A dummy touched while its key is held launches the ball at 1500 upward and 600 toward
        // the other side.
        Hit("Ldummy");
        Assert.Equal(new Vector2(600f, 1500f), ball.velocity);
        Lift(KeyCode.A);
        Press(KeyCode.L);
        Hit("Rdummy");
        Assert.Equal(new Vector2(-600f, 1500f), ball.velocity);
        Lift(KeyCode.L);

        // B tags the upper up. A ball touching it goes straight up at 1500, and the upper becomes
        // a trigger.
        Press(KeyCode.B);
        Assert.Equal("up", GameObject.Find("upper").tag);
        Hit("upper");
        Assert.Equal(new Vector2(0f, 1500f), ball.velocity);
        Assert.True(Get<Collider2D>("upper").isTrigger);
    }

    [Fact]
    public void BeforeAnyLaunchTheBallCapsItsSpeedAndOnlyACappedBallTakesAPunch()
    {
        Rigidbody2D ball = Get<Rigidbody2D>("ball");
        PhysicsMaterial2D material = Get<Collider2D>("ball").sharedMaterial;
        ball.velocity = new Vector2(0f, 1300f);
        // One frame brings 1300 down to the cap of 900, with bounciness 0.2.
        Host.Frame();
        Assert.Equal(900f, ball.velocity.magnitude, 1e-3);
        Assert.Equal(0.2f, material.bounciness);
        // A punch adds 1/80 to the speed, so 900 becomes 900.0125, and it sets bounciness 0.8. A
        // second punch, on a ball no longer at the cap, adds nothing.
        Hit("punch");
        Assert.Equal(900f + 1f / 80f, ball.velocity.magnitude, 1e-3);
        Assert.Equal(0.8f, material.bounciness);
        Hit("punch");
        Assert.Equal(900f + 1f / 80f, ball.velocity.magnitude, 1e-3);

        // A slower ball gets bounciness 3 on the next frame.
        ball.velocity = new Vector2(500f, 0f);
        Host.Frame();
        Assert.Equal(3f, material.bounciness);
    }

    [Fact]
    public void FlipperPaiScoresOncePerSwingOnlyAfterTheSwitch()
    {
        Animator lpai = Get<Animator>("Lpai");
        // Before the switch is hit the pai scores nothing. Afterwards a hit gives 35 points and 3
        // gauge once per swing, and Lmove goes to 1, then to 2.
        Hit("Lpai");
        Assert.Equal(0f, Score);
        Hit("switch");
        Hit("Lpai");
        Assert.Equal(35f, Score);
        Assert.Equal(103, Gauge);
        Assert.Equal(1, lpai.GetInteger("Lmove"));
        Hit("Lpai");
        Assert.Equal(35f, Score);
        Host.Run(0.25f);
        Assert.Equal(2, lpai.GetInteger("Lmove"));
        Hit("Rpai");
        Assert.Equal(70f, Score);
    }

    [Fact]
    public void FlipperButtonsScoreAndAutoSwingsBothWithoutScore()
    {
        // Each flipper button scores 35, both scores 70, and the three swings lift the gauge to
        // 112.
        Click("Lbutton");
        Click("Rbutton");
        Assert.Equal(70f, Score);
        Host.Run(0.25f);
        Click("both");
        Assert.Equal(140f, Score);
        Assert.Equal(112, Gauge);
        Host.Run(0.25f);

        // auto swings both pai without points and raises the gauge by 4. After a second click the
        // gauge stays put and both pai end at 2.
        Click("auto");
        Host.Run(0.9f);
        Assert.Equal(140f, Score);
        Assert.Equal(116, Gauge);
        Assert.Equal(1, Get<Animator>("Lpai").GetInteger("Lmove"));
        Assert.Equal(1, Get<Animator>("Rpai").GetInteger("Rmove"));
        Click("auto");
        Host.Run(1f);
        Assert.Equal(116, Gauge);
        Assert.Equal(2, Get<Animator>("Lpai").GetInteger("Lmove"));
        Assert.Equal(2, Get<Animator>("Rpai").GetInteger("Rmove"));
    }

    [Fact]
    public void BumpersStepTheirStateAndMatchingStatesFireBothFlippers()
    {
        // Each bumper touch is worth 10 and steps its state, and once the three are hit the next
        // frame brings the score to 130.
        Hit("maru1");
        Assert.Equal(10f, Score);
        Assert.Equal(1, Get<Animator>("maru1").GetInteger("maru"));
        Hit("maru2");
        Hit("maru3");
        Host.Frame();
        Assert.Equal(130f, Score);
        // Two more touches leave maru1 at state 0 and add 20 points.
        Hit("maru1");
        Hit("maru1");
        Host.Frame();
        Assert.Equal(0, Get<Animator>("maru1").GetInteger("maru"));
        Assert.Equal(150f, Score);
        Hit("maru4");
        Assert.Equal(160f, Score);
    }

    [Fact]
    public void HeartShrinksAndScoresOnPartingOnlyWhileSolid()
    {
        // The heart scores only after Atrick. countUp measures one frame of the count-up, and the
        // heart touch adds that much again plus 5.
        Hit("heart");
        Assert.Equal(0f, Score);
        Hit("Atrick");
        float countUp = Score;
        Host.Frame();
        countUp = Score - countUp;
        float before = Score;
        Hit("heart");
        Assert.Equal(0.65f, GameObject.Find("heart").transform.localScale.x, 1e-4);
        Assert.Equal(before + countUp + 5f, Score);
        Assert.Equal(102, Gauge);
    }

    [Fact]
    public void SwitchMovesBetweenItsBoundsAndMakesThePaiSolidForTenSeconds()
    {
        // The switch slides 5 units a second toward negative x and turns back past -570 and 390.
        Transform move = GameObject.Find("switch").transform;
        float x = move.position.x;
        Host.Run(1f);
        Assert.Equal(x - 5f, move.position.x, 1e-2);
        move.position = new Vector3(-570f, 0f, 0f);
        Host.Frame();
        Assert.True(move.position.x > -570f);
        move.position = new Vector3(390f, 0f, 0f);
        Host.Frame();
        Assert.True(move.position.x < 390f);

        // myCollideroff is called first so that the heart's return to a trigger after ten seconds
        // can be seen.
        Get<heart>("heart").myCollideroff();
        Hit("switch");
        Assert.False(Get<Collider2D>("Lpai").isTrigger);
        Assert.False(Get<Collider2D>("Rpai").isTrigger);
        Assert.True(Get<Animator>("switch").GetBool("A"));
        Assert.True(Get<Collider2D>("switch").isTrigger);
        Host.Run(10f);
        Assert.True(Get<Collider2D>("Lpai").isTrigger);
        Assert.True(Get<Collider2D>("Rpai").isTrigger);
        Assert.True(Get<Collider2D>("heart").isTrigger);
        Assert.False(Get<Animator>("switch").GetBool("A"));
        Assert.False(Get<Collider2D>("switch").isTrigger);
    }

    [Fact]
    public void TrickBurstCountsUpLocksUpperAndFiresAttackBallsAtTheHeart()
    {
        GameObject ball = GameObject.Find("ball");
        // From the origin, Atrick sends the ball to teleportPosition and makes the heart and the
        // upper solid, and during the burst B leaves the upper nomal.
        ball.transform.position = new Vector3(0f, 0f, 0f);
        Hit("Atrick");
        Assert.Equal(ball.GetComponent<ball2>().teleportPosition, ball.transform.position);
        Assert.False(Get<Collider2D>("heart").isTrigger);
        Assert.False(Get<Collider2D>("upper").isTrigger);
        Press(KeyCode.B);
        Assert.Equal("nomal", GameObject.Find("upper").tag);

        // Half a second in, the first attack ball sits under the canvas, kinematic, flying at 860
        // toward the heart.
        Host.Run(0.5f);
        Latackball first = Object.FindObjectOfType<Latackball>();
        Rigidbody2D flight = first.GetComponent<Rigidbody2D>();
        Vector3 toHeart = (GameObject.Find("heart").transform.position - first.transform.position).normalized * 860f;
        Assert.Same(GameObject.Find("canvas").transform, first.transform.parent);
        Assert.True(flight.isKinematic);
        Assert.Equal(toHeart.x, flight.velocity.x, 1e-2);
        Assert.Equal(toHeart.y, flight.velocity.y, 1e-2);

        // By 4.5 seconds there are 20 to 68 balls and they move freely. A second later no more
        // have spawned, the heart is a trigger again and the burst has scored 300.
        Host.Run(4f);
        int spawned = Object.FindObjectsOfType<Latackball>().Length;
        Assert.InRange(spawned, 20, 68);
        Assert.False(flight.isKinematic);
        Assert.Equal("up", GameObject.Find("upper").tag);
        Host.Run(1f);
        Assert.Equal(spawned, Object.FindObjectsOfType<Latackball>().Length);
        Assert.True(Get<Collider2D>("heart").isTrigger);
        Assert.Equal(300f, Score);

        // An attack ball that touches outside is destroyed.
        Host.Touch(first.gameObject, GameObject.Find("outside"));
        Assert.Equal(spawned - 1, Object.FindObjectsOfType<Latackball>().Length);
    }

    [Fact]
    public void LosingTheFourthBallSavesTheScoreAndEndsTheGame()
    {
        // The stage1 best is 50, so the saved 10 leaves it and only the latest entry changes.
        Scores(50, 7, 8, 0);
        GameObject ball = GameObject.Find("ball");
        Hit("maru4");
        ball.transform.position = new Vector3(0f, 0f, 0f);
        // Each loss shows the lives left and teleports the ball, and the fourth loss ends the game
        // and saves the score.
        Hit("outside");
        Assert.Equal("◯× 2", Get<Text>("zanki").text);
        Assert.Equal(ball.GetComponent<ball2>().teleportPosition, ball.transform.position);
        Hit("outside");
        Hit("outside");
        Assert.Equal("stage1", Scene);
        Hit("outside");
        Assert.Equal("gameover1", Scene);
        Assert.Equal(new float[] { 50, 7, 8, 10 }, Saved());
    }

    [Fact]
    public void ScoreTextShowsThePointsAfterEachChange()
    {
        // The score text changes on the touch itself, with no frame run.
        Text shown = Get<Text>("score");
        Assert.Equal("0", shown.text);
        Hit("maru1");
        Assert.Equal("10", shown.text);
    }
}
