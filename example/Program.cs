// The start: it plays the engine's part. It loads the scene as the editor would have built it,
// starts it, carries out the command-line words as a user does in the window, and prints the devices.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
    public static void Main(string[] words)
    {
        GameManager manager = Load();
        foreach (string word in words)
            Do(manager, word);
        Print(manager);
    }

    /// <summary>
    /// Makes what GameManager's fields and its tag look-ups need, wires the fields as the editor
    /// would, and sends Start. No device is shown at first, as the flags say.
    /// </summary>
    public static GameManager Load()
    {
        // Prefabs are assets: they are made before the scene loads, so no tag look-up finds them.
        GameObject redBall = Ball("redBall", "DeviceA");
        GameObject blueBall = Ball("blueBall", "DeviceB");
        GameObject greenBall = Ball("greenBall", "DeviceC");
        SceneManager.LoadScene("Main");

        foreach (string tag in new[] { "DeviceA", "DeviceB", "DeviceC" })
        {
            GameObject panel = new GameObject(tag) { tag = tag };
            for (int i = 0; i < 10; i++)
            {
                GameObject slot = new GameObject("Slot" + i);
                slot.AddComponent<Text>().enabled = false;
                slot.transform.SetParent(panel.transform);
            }
        }

        GameObject holder = new GameObject("GameManager");
        GameManager manager = holder.AddComponent<GameManager>();
        holder.AddComponent<texting>();
        manager.redBall = redBall;
        manager.blueBall = blueBall;
        manager.greenBall = greenBall;
        manager.SpriteA = Hidden("SpriteA");
        manager.SpriteB = Hidden("SpriteB");
        manager.SpriteC = Hidden("SpriteC");
        manager.CenterDrop = new GameObject("CenterDrop");
        manager.Boarder1 = new GameObject("Boarder1");
        manager.Boarder2 = new GameObject("Boarder2");
        manager.Boarder3 = new GameObject("Boarder3");
        manager.particleA = Hidden("particleA").AddComponent<ParticleSystem>();
        manager.particleB = Hidden("particleB").AddComponent<ParticleSystem>();
        manager.particleC = Hidden("particleC").AddComponent<ParticleSystem>();
        manager.dropA = new GameObject("dropA").AddComponent<Dropdown>();
        manager.dropB = new GameObject("dropB").AddComponent<Dropdown>();
        manager.dropC = new GameObject("dropC").AddComponent<Dropdown>();
        manager.inputA = new GameObject("inputA").AddComponent<InputField>();
        manager.inputB = new GameObject("inputB").AddComponent<InputField>();
        manager.inputC = new GameObject("inputC").AddComponent<InputField>();
        manager.Sound = new GameObject("Sound").AddComponent<AudioSource>();
        manager.Starting = new AudioClip { name = "Starting" };
        manager.Ready = new AudioClip { name = "Ready" };

        holder.SendMessage("Start");
        return manager;
    }

    static GameObject Ball(string name, string tag)
    {
        GameObject ball = new GameObject(name) { tag = tag };
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<Directions>();
        return ball;
    }

    static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    /// <summary>
    /// A=2,5 picks option 2 in device A's dropdown and types 5 into its input field (A=2, leaves
    /// the field empty); yes, HideA, HideB and HideC press that button, and yes waits for the round.
    /// </summary>
    public static void Do(GameManager manager, string word)
    {
        if (word.Length > 1 && word[1] == '=')
        {
            string[] choice = word.Substring(2).Split(',');
            (Dropdown drop, InputField input) = word[0] switch
            {
                'A' => (manager.dropA, manager.inputA),
                'B' => (manager.dropB, manager.inputB),
                'C' => (manager.dropC, manager.inputC),
                _ => throw new ArgumentException("no device " + word[0]),
            };
            drop.value = int.Parse(choice[0]);
            input.text = choice[1];
            return;
        }
        switch (word)
        {
            case "yes":
                manager.yes();
                while (MonoBehaviour.Frame())
                {
                }
                break;
            case "HideA": manager.HideA(); break;
            case "HideB": manager.HideB(); break;
            case "HideC": manager.HideC(); break;
            default: throw new ArgumentException("unknown word " + word);
        }
    }

    static void Print(GameManager manager)
    {
        GameObject[] sprites = { manager.SpriteA, manager.SpriteB, manager.SpriteC };
        for (int device = 0; device < 3; device++)
        {
            string tag = "Device" + "ABC"[device];
            Console.WriteLine(tag + ": sprite " + Shown(sprites[device].activeSelf));
            Transform panel = GameObject.FindGameObjectWithTag(tag).transform;
            for (int i = 0; i < 10; i++)
            {
                Text slot = panel.GetChild(i).GetComponent<Text>();
                Console.WriteLine("  slot " + i + ": \"" + slot.text + "\" " + Shown(slot.enabled));
            }
        }
        Console.WriteLine("CenterDrop: " + Shown(manager.CenterDrop.activeSelf));
    }

    static string Shown(bool shown) => shown ? "shown" : "hidden";
}
