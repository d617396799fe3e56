/*
 * Builds the scene afresh for each test through Example.Load, drives it with the same words as the
 * command line, and checks the slot texts, shown flags, ball velocities and the saved round file.
 * Press clears the saved file before each round, so each file read holds only what that round
 * wrote. The stub's Frame ignores WaitForSeconds, so one "yes" runs every coroutine to its end
 * before the assertions.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, since the scene is one: each test loads it afresh through the example.
public class SceneTests
{
    const string SavedRound = @"D:\Waveform.txt";

    static void Press(GameManager manager, params string[] words)
    {
        // File.Delete does nothing when the file is absent, so the first round needs no setup.
        File.Delete(SavedRound);
        foreach (string word in words)
            Example.Do(manager, word);
    }

    /// <summary>
    /// The panels are made after LoadScene clears the scene, and spawned ball clones are added
    /// later still. So this look-up, which returns the first active match in scene order, finds the
    /// panel and not a ball with the same tag.
    /// </summary>
    static Text Slot(string tag, int index) =>
        GameObject.FindGameObjectWithTag(tag).transform.GetChild(index).GetComponent<Text>();

    [Fact]
    public void PushesFillTheTargetSlotsAndSaveTheRound()
    {
        GameManager manager = Example.Load();
        Press(manager, "A=1,3", "B=2,2", "C=0,", "yes");

        // The six lines are read as dropdown then count for A, B and C. C's empty field is
        // expected to be saved as 0.
        Assert.Equal(new[] { "1", "3", "2", "2", "0", "0" }, File.ReadAllLines(SavedRound));
        for (int i = 0; i < 3; i++)
            Assert.Equal("AAAAAAAA", Slot("DeviceB", i).text);
        Assert.Equal("", Slot("DeviceB", 3).text);
        Assert.Equal("BBBBBBBB", Slot("DeviceC", 0).text);
        Assert.Equal("BBBBBBBB", Slot("DeviceC", 1).text);
        Assert.Equal(0, manager.dropA.value);
        Assert.Equal(0, manager.dropB.value);
    }

    [Fact]
    public void AFailedSaveOrASecondPressLeavesTheNextRoundWhole()
    {
        GameManager manager = Example.Load();
        // A directory at the file's path makes the first round's write fail. The next round must
        // still save whole.
        Directory.CreateDirectory(SavedRound);
        Example.Do(manager, "A=1,2");
        Example.Do(manager, "yes");
        Directory.Delete(SavedRound);
        Press(manager, "A=2,3", "yes");
        Assert.Equal(new[] { "2", "3", "0", "0", "0", "0" }, File.ReadAllLines(SavedRound));
        Assert.Equal("AAAAAAAA", Slot("DeviceC", 2).text);

        Press(manager, "A=1,3", "B=2,2");
        // One Frame leaves the first press's coroutine mid-run, so the second "yes" starts while
        // it still waits. The file must then hold that round's values once.
        manager.yes();
        MonoBehaviour.Frame();
        Example.Do(manager, "yes");
        Assert.Equal(new[] { "1", "3", "2", "2", "0", "0" }, File.ReadAllLines(SavedRound));
    }

    [Fact]
    public void PullCopiesTheOtherDeviceSlots()
    {
        GameManager manager = Example.Load();
        Slot("DeviceA", 0).text = "first";
        Slot("DeviceA", 1).text = "second";
        Press(manager, "C=3,2", "yes");

        Assert.Equal("first", Slot("DeviceC", 0).text);
        Assert.Equal("second", Slot("DeviceC", 1).text);
        Assert.Equal(new[] { "0", "0", "0", "0", "3", "2" }, File.ReadAllLines(SavedRound));
    }

    [Fact]
    public void CountOverTenSkipsAndEmptyFieldKeepsTheLastCount()
    {
        GameManager manager = Example.Load();
        Press(manager, "A=1,2", "yes", "A=2,", "yes");
        // The empty field in "A=2," is expected to reuse the count 2 from the round before.
        Assert.Equal(new[] { "2", "2", "0", "0", "0", "0" }, File.ReadAllLines(SavedRound));

        Press(manager, "A=1,11", "yes");
        // A count of 11 is expected to save nothing but zeros and to leave dropA at 1.
        Assert.Equal(new[] { "0", "0", "0", "0", "0", "0" }, File.ReadAllLines(SavedRound));
        Assert.Equal(1, manager.dropA.value);
    }

    static void AssertViews(GameManager manager, bool a, bool b, bool c, bool centerDrop)
    {
        // Each device's sprite and all ten of its slots must agree with one flag.
        GameObject[] sprites = { manager.SpriteA, manager.SpriteB, manager.SpriteC };
        bool[] shown = { a, b, c };
        for (int device = 0; device < 3; device++)
        {
            Assert.Equal(shown[device], sprites[device].activeSelf);
            for (int i = 0; i < 10; i++)
                Assert.Equal(shown[device], Slot("Device" + "ABC"[device], i).enabled);
        }
        Assert.Equal(centerDrop, manager.CenterDrop.activeSelf);
    }

    [Fact]
    public void HideTogglesOneDeviceView()
    {
        GameManager manager = Example.Load();
        Press(manager, "HideA");
        AssertViews(manager, true, false, false, false);
        Press(manager, "HideA");
        // The second HideA hides A again, and with no device shown CenterDrop is shown.
        AssertViews(manager, false, false, false, true);
        Press(manager, "HideA", "HideB", "HideA");
        AssertViews(manager, true, false, false, false);
    }

    static Vector3 Turn(GameObject ball, Collider2D trigger)
    {
        ball.SendMessage("OnTriggerEnter2D", trigger);
        // The trigger call must first move the ball onto the trigger; Update then sets the
        // velocity returned.
        Assert.Equal(trigger.transform.position, ball.transform.position);
        ball.SendMessage("Update");
        return ball.GetComponent<Rigidbody2D>().velocity;
    }

    static GameObject Spawn(GameObject prefab, int direct)
    {
        // Instantiate gives the clone shallow copies of the prefab's components, so Direct is set
        // on the clone's own Directions afterwards.
        GameObject ball = (GameObject)GameObject.Instantiate(prefab, new Vector3(0f, -0.62f, 0f), Quaternion.identity);
        ball.GetComponent<Directions>().Direct = direct;
        return ball;
    }

    [Fact]
    public void DirectionsTurnBallsAtTriggersAndCollisionsRemoveThem()
    {
        GameManager manager = Example.Load();
        GameObject trigger = new GameObject("Trigger");
        trigger.transform.position = new Vector3(1f, 2f, 0f);
        Collider2D collider = trigger.AddComponent<Collider2D>();
        Vector3 right = new Vector3(5f, 0f, 0f);
        Vector3 left = new Vector3(-5f, 0f, 0f);

        GameObject red = Spawn(manager.redBall, 0);
        Assert.Equal(right, Turn(red, collider));
        Assert.Equal(new Vector3(0f, -5f, 0f), Turn(red, collider));
        Assert.Equal(left, Turn(Spawn(manager.blueBall, 6), collider));
        Assert.Equal(right, Turn(Spawn(manager.blueBall, 5), collider));
        Assert.Equal(left, Turn(Spawn(manager.greenBall, 0), collider));

        // Collision goes through Object.Destroy, which deactivates the ball and drops it from the
        // scene.
        red.SendMessage("OnCollisionEnter2D", new Collision2D());
        Assert.False(red.activeSelf);
    }

    [Fact]
    public void TextingWritesOneAndTwoAtStart()
    {
        string path = Path.Combine(Application.dataPath, "Waveform.txt");
        // Load sends Start to every component on the holder, including texting. Deleting first
        // means the file read must come from that Load.
        File.Delete(path);
        Example.Load();
        Assert.Equal(new[] { "1", "2" }, File.ReadAllLines(path));
    }
}
