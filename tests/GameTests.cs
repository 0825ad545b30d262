/*
 * Tests the Map scene in process by calling controller methods, invoking button listeners, sending
 * messages through Engine and advancing time with Engine.Run, then checking object state. xUnit
 * builds a new GameTests for each test, so the constructor sets the location fix and calls
 * InProcess.Open("Map") before every test. Objects are found by name, and the ball that
 * ThrowController holds is read from its private field mBall. Static state such as the gyro rate
 * is put back afterwards so that later tests are not affected.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        Input.location.SetFix("55.7558,37.6173,8");
        InProcess.Open("Map");
    }

    /// <summary>
    /// Returns the first object in Engine.Objects with that name, inactive ones included, since
    /// unselected balls are inactive yet still found; throws when none match.
    /// </summary>
    static GameObject Object(string name)
    {
        return Engine.Objects.First(o => o.name == name);
    }

    static AnimatedBall Thrown()
    {
        // Reads ThrowController's private field mBall by reflection to see which ball is set up to
        // be thrown, so renaming that field breaks these tests.
        return (AnimatedBall)typeof(ThrowController).GetField("mBall", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ThrowController.GetInstance());
    }

    [Fact]
    public void NextAndPreviousSelectOneBallAndStopAtTheEnds()
    {
        GameObject[] balls = { Object("wool_ball"), Object("silver_ball"), Object("gold_ball") };
        Button prev = Engine.Find("prev_ball").GetComponent<Button>(), next = Engine.Find("next_ball").GetComponent<Button>();
        Assert.Equal(new[] { true, false, false }, balls.Select(b => b.activeInHierarchy));
        Assert.Same(balls[0], Thrown().gameObject);
        // Previous at the first ball keeps wool. Three nexts from wool pass silver and stop at
        // gold, then previous steps back to silver.
        prev.onClick.Invoke();
        Assert.Same(balls[0], Thrown().gameObject);
        next.onClick.Invoke();
        next.onClick.Invoke();
        next.onClick.Invoke();
        Assert.Equal(new[] { false, false, true }, balls.Select(b => b.activeInHierarchy));
        Assert.Same(balls[2], Thrown().gameObject);
        prev.onClick.Invoke();
        Assert.Equal(new[] { false, true, false }, balls.Select(b => b.activeInHierarchy));
        Assert.Same(balls[1], Thrown().gameObject);

        // A scene whose default ball is the silver one starts with it.
        Engine.LoadScene("Map");
        // defaultIndex is set after the reload but before Engine.Run advances the scene, and the
        // balls are looked up again rather than reusing the old references.
        BallsPull.GetInstance().defaultIndex = 1;
        Engine.Run(0.1f);
        balls = new[] { Object("wool_ball"), Object("silver_ball"), Object("gold_ball") };
        Assert.Equal(new[] { false, true, false }, balls.Select(b => b.activeInHierarchy));
        Assert.Same(balls[1], Thrown().gameObject);
        Engine.Find("next_ball").GetComponent<Button>().onClick.Invoke();
        Assert.Same(balls[2], Thrown().gameObject);
    }

    [Fact]
    public void AThrownBallFallsOnTheFloorOrAtTheWallAndComesBackToRest()
    {
        AnimatedBall ball = Engine.Find("wool_ball").GetComponent<AnimatedBall>();
        Rigidbody body = ball.GetComponent<Rigidbody>();
        Vector3 rest = ball.GetPosition();
        int fallen = 0;
        ball.OnFallen += () => fallen++;
        // The ball is thrown by message here and by a direct call below, and both paths count a
        // fall.
        Engine.Send(ball.gameObject, "Throw", new Vector3(0, 2, 10));
        Engine.Run(0.1f);
        Assert.Equal(BallState.FLY, ball.GetState());
        Assert.False(body.isKinematic);
        Assert.NotEqual(rest, ball.GetPosition());
        // Within the next second the ball lands, fires OnFallen once and is put back kinematic at
        // its exact rest position.
        Engine.Run(1f);
        Assert.Equal(1, fallen);
        Assert.Equal(BallState.READY, ball.GetState());
        Assert.True(body.isKinematic);
        Assert.Equal(rest, ball.GetPosition());

        // Thrown hard, it reaches the wall long before the floor.
        ball.Throw(new Vector3(0, 5, 30));
        Engine.Run(0.6f);
        Assert.Equal(2, fallen);
        Assert.Equal(rest, ball.GetPosition());

        // Floor and wall contacts sent to a ball already at rest add no fall.
        Engine.Send(ball.gameObject, "OnCollisionEnter", new Collision { gameObject = Object("floor") });
        Engine.Send(ball.gameObject, "OnTriggerEnter", Object("wall").GetComponent<Collider>());
        Assert.Equal(2, fallen);

        // Hide makes the ball inactive for a while: it is still hidden at 0.1 s and shown again by
        // 0.22 s. Its return counts as a third fall, with the ball READY.
        ball.Hide();
        Engine.Run(0.1f);
        Assert.False(ball.gameObject.activeInHierarchy);
        Engine.Run(0.12f);
        Assert.True(ball.gameObject.activeInHierarchy);
        Assert.Equal(3, fallen);
        Assert.Equal(BallState.READY, ball.GetState());
    }

    [Fact]
    public void TheCatRunsOffTalksAndIsCaught()
    {
        AnimatedCat cat = Engine.Find("game_cat").GetComponent<AnimatedCat>();
        Image image = cat.GetComponent<Image>();
        GameObject speech = Object("cat_speech");
        int escaped = 0, caught = 0;
        cat.OnEscaped += () => escaped++;
        cat.OnCatched += () => caught++;
        // Init(5) picks sprite 5 from StaticData.CatImages; after the catch the sprite becomes the
        // entry at -1.
        cat.Init(5);
        Assert.Same(StaticData.CatImages[5], image.sprite);

        cat.SetPosition(new Vector2(-100, 0));
        Engine.Run(0.1f);
        // x is read right after Escape. The escape fires within 0.5 s, with x unchanged and
        // already left of -100.
        cat.Escape();
        float x = cat.GetPosition().x;
        Engine.Run(0.5f);
        Assert.Equal(1, escaped);
        Assert.Equal(x, cat.GetPosition().x);
        Assert.True(x < -100);
        // Placed right of centre, the cat runs right by itself: there is no escape by 0.2 s, one
        // more by 1.2 s, and it ends at x 360 or more. From -100 it runs left to -360 or below.
        cat.SetPosition(new Vector2(100, 0));
        Engine.Run(0.2f);
        Assert.Equal(1, escaped);
        Engine.Run(1f);
        Assert.Equal(2, escaped);
        Assert.True(cat.GetPosition().x >= 360);
        cat.SetPosition(new Vector2(100, 0));
        Engine.Run(0.1f);
        cat.SetPosition(new Vector2(-100, 0));
        Engine.Run(2f);
        Assert.Equal(3, escaped);
        Assert.True(cat.GetPosition().x <= -360);

        cat.Laugh();
        // Laugh shows one of the localized lines cat_1 to cat_10, and the bubble stays for 1.4 s
        // and is gone by 1.6 s. A miss shows Missed! for between 0.4 and 0.6 s.
        Assert.Contains(speech.GetComponent<Text>().text, Enumerable.Range(1, 10).Select(i => Localizator.GetTextValue("cat_" + i)));
        Engine.Run(1.4f);
        Assert.True(speech.activeInHierarchy);
        Engine.Run(0.2f);
        Assert.False(speech.activeInHierarchy);
        cat.Miss();
        Assert.Equal("Missed!", speech.GetComponent<Text>().text);
        Engine.Run(0.4f);
        Assert.True(speech.activeInHierarchy);
        Engine.Run(0.2f);
        Assert.False(speech.activeInHierarchy);

        // The catch fades the image first, keeping sprite 5. By 1.2 s it swaps the sprite,
        // restores full alpha and fires OnCatched once.
        cat.Catch();
        Engine.Run(0.2f);
        Assert.True(image.color.a < 1f);
        Assert.Same(StaticData.CatImages[5], image.sprite);
        Engine.Run(1f);
        Assert.Same(StaticData.CatImages[-1], image.sprite);
        Assert.Equal(1f, image.color.a);
        Assert.Equal(1, caught);
    }

    [Fact]
    public void TheCircleShowsPulsingAndHides()
    {
        AnimatedCircle circle = Object("circle").GetComponent<AnimatedCircle>();
        circle.Show();
        Assert.True(circle.GetComponent<Image>().enabled);
        // The stub Animator only stores bools, so the pulse is checked through the isPulse flag.
        Assert.True(circle.GetComponent<Animator>().GetBool("isPulse"));
        circle.Hide();
        Assert.False(circle.GetComponent<Image>().enabled);
        Assert.False(circle.GetComponent<Animator>().GetBool("isPulse"));
    }

    [Fact]
    public void TheDetectorFollowsXAndYAndIsActivated()
    {
        BallDetector detector = Engine.Find("detector").GetComponent<BallDetector>();
        float z = detector.transform.position.z;
        // SetPosition takes x and y only: the z that is 50 further is dropped and the old z kept.
        detector.SetPosition(new Vector3(3, 4, z + 50));
        Assert.Equal(new Vector3(3, 4, z), detector.transform.position);
        Assert.False(detector.IsAvailable());
        detector.Activate(true);
        Assert.True(detector.IsAvailable());
    }

    [Fact]
    public void TheGyroTurnsTheGameWhileRunningBeyondTheDeadZone()
    {
        VRController vr = Engine.Find("VRController").GetComponent<VRController>();
        Transform camera = Object("game_camera").transform;
        int changed = 0;
        vr.OnChanged += () => changed++;
        camera.rotation = Quaternion.Euler(10, 20, 0);
        // The x rate of 2 is large enough to turn the camera, while the small y rate of 0.05 is
        // expected to leave y unturned.
        Input.gyro.rotationRate = new Vector3(2, 0.05f, 0);
        try
        {
            // Before Run the controller ignores the gyro and raises no change.
            Engine.Run(0.1f);
            Assert.Equal(0, changed);
            // Run resets the camera to identity. After 0.1 s it has raised OnChanged five times
            // and turned the camera about x only, within four decimals of a -2 degree turn, and
            // GetRotation returns the camera's rotation.
            vr.Run();
            Assert.Equal(Quaternion.identity, camera.rotation);
            Engine.Run(0.1f);
            Assert.Equal(5, changed);
            Assert.Equal(Quaternion.AngleAxis(-2f, Vector3.right).x, camera.rotation.x, 4);
            Assert.Equal(0f, camera.rotation.y, 4);
            Assert.Equal(camera.rotation, vr.GetRotation());
            // After Stop the camera keeps its rotation and raises no more changes.
            vr.Stop();
            Quaternion stopped = camera.rotation;
            Engine.Run(0.1f);
            Assert.Equal(stopped, camera.rotation);
            Assert.Equal(5, changed);
        }
        finally
        {
            // Input.gyro is static, so its rate is reset even when an assertion fails, keeping it
            // out of later tests.
            Input.gyro.rotationRate = Vector3.zero;
        }
    }

    [Fact]
    public void FreeBallsAreSavedAndTheGameGoesOnWithTheBallReady()
    {
        // With play paused and the silver ball thrown, free balls add five wool balls both in the
        // player data and in PlayerPrefs. They also resume play, hide the thrown silver ball and
        // leave a ready, active, kinematic ball to throw.
        StaticData.playing = false;
        Engine.Find("next_ball").GetComponent<Button>().onClick.Invoke();
        AnimatedBall silver = Engine.Find("silver_ball").GetComponent<AnimatedBall>();
        silver.Throw(new Vector3(0, 2, 10));
        int wool = InProcess.Count(StaticData.playerData.playerBalls[BallType.WOOL]);
        ShopController.GetInstance().GetFreeBalls();
        Assert.Equal(wool + 5, InProcess.Count(StaticData.playerData.playerBalls[BallType.WOOL]));
        Assert.Equal(wool + 5, PlayerPrefs.GetInt(_define.woolBallKey));
        Assert.True(StaticData.playing);
        Assert.False(silver.gameObject.activeInHierarchy);
        AnimatedBall ball = Thrown();
        Assert.Equal(BallState.READY, ball.GetState());
        Assert.True(ball.gameObject.activeInHierarchy);
        Assert.True(ball.GetComponent<Rigidbody>().isKinematic);
    }
}
