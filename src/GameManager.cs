/*
 * Runs an animated round over three tagged device objects and saves each device's choice to a text
 * file. yes() starts the Transaction coroutine, which reads three counts and then handles devices
 * A, B and C in that order. For each one, a dropdown value picks a move that either writes a mark
 * into another device's labels or copies another device's labels into its own. The move then
 * lights a set of borders, releases one ball per count from the prefab of the device the text
 * comes from (redBall for A, blueBall for B, greenBall for C), and flashes both devices' particle
 * systems. Each move and count goes into a six-entry array that is written out once all three
 * devices are handled, while HideA, HideB and HideC separately switch which device's sprite and
 * labels are visible.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System.IO;

public class GameManager : MonoBehaviour {

    public GameObject CenterDrop;
    /// <summary>
    /// Per-device done flags for the current round; the Transaction loop runs until all three are
    /// true, and all three are cleared together at its end.
    /// </summary>
    private bool wroteA;
    private bool wroteB;
    private bool wroteC;
    /// <summary>
    /// True from early in Transaction until its end; yes() refuses to start a second round while it
    /// is set.
    /// </summary>
    private bool roundRunning;

    /// <summary>
    /// Pairs of lines for the output file: entries 0 and 1 belong to A, 2 and 3 to B, 4 and 5 to C,
    /// each as dropdown value then count, or 0 and 0 when that dropdown was not 1 to 4 or the count
    /// was over 10. Every round overwrites all six.
    /// </summary>
    private string[] Contents = new string[] { "000", "000", "000", "000", "000", "000" };

    /// <summary>
    /// Prefabs for the balls spawned in a round; each needs a Rigidbody2D, and the blue one also a
    /// Directions component, since Transaction reads both.
    /// </summary>
    public GameObject redBall;
    public GameObject blueBall;
    public GameObject greenBall;

    private GameObject Red;
    private GameObject Blue;
    private GameObject Green;

    /// <summary>
    /// Borders switched on before each move's balls are released. The set depends only on source
    /// and target: A to B lights 1 and 2, B to A all three, A to C and C to A lights 1 and 3, B to
    /// C all three, and C to B lights 2 and 3.
    /// </summary>
    public GameObject Boarder1;
    public GameObject Boarder2;
    public GameObject Boarder3;

    /// <summary>
    /// Plays Starting when a round begins and Ready after the file is written.
    /// </summary>
    public AudioSource Sound;
    public AudioClip Starting;
    public AudioClip Ready;



    void CreateTxt(string[] Content)
    {
        // Fixed absolute path on the D: drive; if that drive or folder is missing, the file calls
        // throw and Transaction stops before the Ready sound.
        string path = @"D:\Waveform.txt";

        if (!File.Exists(path))
        {
            File.WriteAllText(path, string.Empty);
        }

        // WriteAllLines replaces the whole file, one entry per line, so after each round the file
        // holds only that round's six lines.
        File.WriteAllLines(path, Content);

    }

    /// <summary>
    /// Plays the start sound, then begins the round. A press while a round runs does nothing.
    /// </summary>
    public void yes()
    {
        if (roundRunning)
            return;
        Sound.clip = Starting;
        Sound.Play();
        // StartCoroutine runs Transaction at once up to its first yield, so roundRunning is
        // already true when this returns and a second press in the same frame is refused.
        StartCoroutine(Transaction());

    }

    /// <summary>
    /// Scratch references shared by Transaction and the Hide methods. Transaction uses them only
    /// before the first yield of each move, so a Hide call made while a round is waiting does not
    /// disturb it.
    /// </summary>
    GameObject Device;
    GameObject CurrentDevice;

    public GameObject SpriteA;
    public GameObject SpriteB;
    public GameObject SpriteC;

    /// <summary>
    /// Visibility toggles for the three devices, each 0 or 1; the Hide methods keep at most one of
    /// them at 1.
    /// </summary>
    int A = 0;
    int B = 0;
    int C = 0;


    /// <summary>
    /// Move pickers for A, B and C; Transaction acts only on values 1 to 4 and sets a picker back
    /// to 0 after its move has run.
    /// </summary>
    public Dropdown dropA;
    public Dropdown dropB;
    public Dropdown dropC;

    /// <summary>
    /// Count fields, parsed into InA, InB and InC at the start of each round.
    /// </summary>
    public InputField inputA;
    public InputField inputB;
    public InputField inputC;

    /// <summary>
    /// Parsed counts. Each keeps the previous round's value when its field is empty, because
    /// Transaction parses only non-empty text.
    /// </summary>
    int InA = 0;
    int InB = 0;
    int InC = 0;

    /// <summary>
    /// Particle systems, lit in pairs for the two devices a move involves and switched off after 3
    /// s.
    /// </summary>
    public ParticleSystem particleA;
    public ParticleSystem particleB;
    public ParticleSystem particleC;

    Transform tex;
    Transform Currenttex;

    IEnumerator Transaction()
    {
        // int.Parse throws on text that is not a whole number. That happens before roundRunning is
        // set, so the round does not start and the flag stays false.
        if (inputA.text.Length >= 1)
            InA = int.Parse(inputA.text);
        if (inputB.text.Length >= 1)
            InB = int.Parse(inputB.text);
        if (inputC.text.Length >= 1)
            InC = int.Parse(inputC.text);
        roundRunning = true;

        // Each pass handles exactly one device, A, then B, then C, because the branches are
        // chained with else-if. The loop therefore makes three passes, and each pass may wait
        // several seconds on its yields.
        while (wroteA == false || wroteB == false || wroteC == false)
        {
            if (wroteA == false)
            {

                // Values 1 to 4 choose a move; 0 or any other value leaves device A idle and
                // records 0 and 0.
                if (dropA.value == 1 || dropA.value == 2 || dropA.value == 3 || dropA.value == 4)
                {
                    // Counts above 10 are refused and recorded as 0 and 0. A count below 1 passes
                    // this check, but the label and spawn loops then run zero times, and the value
                    // is still recorded.
                    if (InA <= 10)
                    {
                        if (dropA.value == 1)
                        {
                            // Move 1 writes A's mark into the first InA labels of the DeviceB
                            // object, which must have at least that many children, each carrying a
                            // Text.
                            Device = GameObject.FindGameObjectWithTag("DeviceB");
                            for (int i = 0; i < InA; i++)
                            {

                                tex = Device.gameObject.transform.GetChild(i);
                                tex.GetComponent<Text>().text = "AAAAAAAA";

                            }

                            Boarder1.SetActive(true);
                            Boarder2.SetActive(true);
                            Boarder3.SetActive(false);
                            for (int i = 0; i < InA; i++)
                            {
                                // One red ball leaves x = -5 every 0.2 s, launched upward at 5
                                // units per second. A count of 10 takes 2 s, and the particles
                                // then run for 3 s, so this move holds the loop on A for about 5
                                // s.
                                Red = (GameObject)Instantiate(redBall, new Vector3(-5f, -0.62f, 0f), Quaternion.identity);
                                Red.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 5f, 0);
                                yield return new WaitForSeconds(0.2f);
                            }

                            particleA.gameObject.SetActive(true);
                            particleB.gameObject.SetActive(true);

                            yield return new WaitForSeconds(3f);
                            particleA.gameObject.SetActive(false);
                            particleB.gameObject.SetActive(false);
                            // Records the move and then the count; for example, move 1 with input
                            // "4" gives the lines "1" and "4".
                            Contents[0] = 1.ToString();
                            Contents[1] = InA.ToString();

                        }
                        else if (dropA.value == 2)
                        {
                            // Same as move 1, but it targets DeviceC and lights the C particles.
                            Device = GameObject.FindGameObjectWithTag("DeviceC");
                            for (int i = 0; i < InA; i++)
                            {

                                tex = Device.gameObject.transform.GetChild(i);
                                tex.GetComponent<Text>().text = "AAAAAAAA";

                            }

                            Boarder1.SetActive(true);
                            Boarder2.SetActive(false);
                            Boarder3.SetActive(true);
                            for (int i = 0; i < InA; i++)
                            {
                                Red = (GameObject)Instantiate(redBall, new Vector3(-5f, -0.62f, 0f), Quaternion.identity);
                                Red.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 5f, 0);
                                yield return new WaitForSeconds(0.2f);
                            }

                            particleA.gameObject.SetActive(true);
                            particleC.gameObject.SetActive(true);

                            yield return new WaitForSeconds(3f);
                            particleA.gameObject.SetActive(false);
                            particleC.gameObject.SetActive(false);
                            Contents[0] = 2.ToString();
                            Contents[1] = InA.ToString();


                        }
                        else if (dropA.value == 3)
                        {

                            // Moves 3 and 4 run the other way: the first InA labels of DeviceA are
                            // overwritten, index by index, with the matching labels of DeviceB
                            // (here) or DeviceC, so both objects need at least InA children.
                            CurrentDevice = GameObject.FindGameObjectWithTag("DeviceA");
                            Device = GameObject.FindGameObjectWithTag("DeviceB");
                            for (int i = 0; i < InA; i++)
                            {
                                Currenttex = CurrentDevice.gameObject.transform.GetChild(i);
                                tex = Device.gameObject.transform.GetChild(i);
                                Currenttex.GetComponent<Text>().text = tex.GetComponent<Text>().text;
                            }

                            Boarder1.SetActive(true);
                            Boarder2.SetActive(true);
                            Boarder3.SetActive(true);
                            for (int i = 0; i < InA; i++)
                            {
                                // Blue balls start at x = 0. Code 6 is not one of the codes that
                                // Directions acts on each frame, so this upward launch is not
                                // overridden until a trigger changes the code.
                                Blue = (GameObject)Instantiate(blueBall, new Vector3(0f, -0.62f, 0f), Quaternion.identity);
                                Blue.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 5f, 0);
                                Blue.GetComponent<Directions>().Direct = 6;
                                yield return new WaitForSeconds(0.2f);
                            }

                            particleA.gameObject.SetActive(true);
                            particleB.gameObject.SetActive(true);

                            yield return new WaitForSeconds(3f);
                            particleA.gameObject.SetActive(false);
                            particleB.gameObject.SetActive(false);
                            Contents[0] = 3.ToString();
                            Contents[1] = InA.ToString();


                        }
                        else
                        {
                            CurrentDevice = GameObject.FindGameObjectWithTag("DeviceA");
                            Device = GameObject.FindGameObjectWithTag("DeviceC");
                            for (int i = 0; i < InA; i++)
                            {
                                Currenttex = CurrentDevice.gameObject.transform.GetChild(i);
                                tex = Device.gameObject.transform.GetChild(i);
                                Currenttex.GetComponent<Text>().text = tex.GetComponent<Text>().text;
                            }

                            Boarder1.SetActive(true);
                            Boarder2.SetActive(false);
                            Boarder3.SetActive(true);

                            for (int i = 0; i < InA; i++)
                            {
                                // Green balls start at x = 5.17; no direction code is set here, so
                                // they keep whatever the prefab holds.
                                Green = (GameObject)Instantiate(greenBall, new Vector3(5.17f, -0.62f, 0f), Quaternion.identity);
                                Green.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 5f, 0);
                                yield return new WaitForSeconds(0.2f);
                            }

                            particleA.gameObject.SetActive(true);
                            particleC.gameObject.SetActive(true);

                            yield return new WaitForSeconds(3f);
                            particleA.gameObject.SetActive(false);
                            particleC.gameObject.SetActive(false);
                            Contents[0] = 4.ToString();
                            Contents[1] = InA.ToString();


                        }
                        // The picker is reset only after a completed move, so a refused count
                        // (over 10) leaves the dropdown as it was for the next press.
                        dropA.value = 0;
                        wroteA = true;
                    }
                    else
                    {
                        Contents[0] = "0";
                        Contents[1] = "0";
                        wroteA = true;
                    }
                }
                else
                {
                    Contents[0] = "0";
                    Contents[1] = "0";
                    wroteA = true;
                }
            }
            else if (wroteB == false)
            {




                // B follows A's structure with its own mapping: 1 marks DeviceA's labels, 2 marks
                // DeviceC's, 3 copies DeviceA's labels into DeviceB's, and 4 copies DeviceC's
                // labels into DeviceB's.
                if (dropB.value == 1 || dropB.value == 2 || dropB.value == 3 || dropB.value == 4)
                {
                    if (InB <= 10)
                    {
                        if (dropB.value == 1)
                        {
                            Device = GameObject.FindGameObjectWithTag("DeviceA");
                            for (int i = 0; i < InB; i++)
                            {

                                tex = Device.gameObject.transform.GetChild(i);
                                tex.GetComponent<Text>().text = "BBBBBBBB";

                            }

                            Boarder1.SetActive(true);
                            Boarder2.SetActive(true);
                            Boarder3.SetActive(true);
                            for (int i = 0; i < InB; i++)
                            {
                                Blue = (GameObject)Instantiate(blueBall, new Vector3(0f, -0.62f, 0f), Quaternion.identity);
                                Blue.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 5f, 0);
                                // Blue balls aimed at A get code 6 and those aimed at C get code 5
                                // (see move 2); for an object tagged DeviceB, Directions turns
                                // code 6 left and code 5 right on the first trigger.
                                Blue.GetComponent<Directions>().Direct = 6;
                                yield return new WaitForSeconds(0.2f);
                            }

                            particleA.gameObject.SetActive(true);
                            particleB.gameObject.SetActive(true);

                            yield return new WaitForSeconds(3f);
                            particleA.gameObject.SetActive(false);
                            particleB.gameObject.SetActive(false);
                            // B's results fill entries 2 and 3, the file's third and fourth lines.
                            Contents[2] = 1.ToString();
                            Contents[3] = InB.ToString();

                        }
                        else if (dropB.value == 2)
                        {
                            Device = GameObject.FindGameObjectWithTag("DeviceC");
                            for (int i = 0; i < InB; i++)
                            {

                                tex = Device.gameObject.transform.GetChild(i);
                                tex.GetComponent<Text>().text = "BBBBBBBB";

                            }

                            Boarder1.SetActive(true);
                            Boarder2.SetActive(true);
                            Boarder3.SetActive(true);
                            for (int i = 0; i < InB; i++)
                            {
                                Blue = (GameObject)Instantiate(blueBall, new Vector3(0f, -0.62f, 0f), Quaternion.identity);
                                Blue.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 5f, 0);
                                Blue.GetComponent<Directions>().Direct = 5;
                                yield return new WaitForSeconds(0.2f);
                            }

                            particleB.gameObject.SetActive(true);
                            particleC.gameObject.SetActive(true);

                            yield return new WaitForSeconds(3f);
                            particleB.gameObject.SetActive(false);
                            particleC.gameObject.SetActive(false);
                            Contents[2] = 2.ToString();
                            Contents[3] = InB.ToString();


                        }
                        else if (dropB.value == 3)
                        {
                            // Move 3 copies DeviceA's labels into DeviceB's, so its balls come
                            // from redBall, as in A's own moves.
                            CurrentDevice = GameObject.FindGameObjectWithTag("DeviceB");
                            Device = GameObject.FindGameObjectWithTag("DeviceA");
                            for (int i = 0; i < InB; i++)
                            {
                                Currenttex = CurrentDevice.gameObject.transform.GetChild(i);
                                tex = Device.gameObject.transform.GetChild(i);
                                Currenttex.GetComponent<Text>().text = tex.GetComponent<Text>().text;
                            }

                            Boarder1.SetActive(true);
                            Boarder2.SetActive(true);
                            Boarder3.SetActive(false);

                            for (int i = 0; i < InB; i++)
                            {
                                Red = (GameObject)Instantiate(redBall, new Vector3(-5f, -0.62f, 0f), Quaternion.identity);
                                Red.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 5f, 0);
                                yield return new WaitForSeconds(0.2f);
                            }


                            particleA.gameObject.SetActive(true);
                            particleB.gameObject.SetActive(true);

                            yield return new WaitForSeconds(3f);
                            particleA.gameObject.SetActive(false);
                            particleB.gameObject.SetActive(false);
                            Contents[2] = 3.ToString();
                            Contents[3] = InB.ToString();

                        }
                        else
                        {
                            // Copying from DeviceC releases greenBall balls from x = 5.17, as in
                            // C's own moves.
                            CurrentDevice = GameObject.FindGameObjectWithTag("DeviceB");
                            Device = GameObject.FindGameObjectWithTag("DeviceC");
                            for (int i = 0; i < InB; i++)
                            {
                                Currenttex = CurrentDevice.gameObject.transform.GetChild(i);
                                tex = Device.gameObject.transform.GetChild(i);
                                Currenttex.GetComponent<Text>().text = tex.GetComponent<Text>().text;
                            }

                            Boarder1.SetActive(false);
                            Boarder2.SetActive(true);
                            Boarder3.SetActive(true);

                            for (int i = 0; i < InB; i++)
                            {
                                Green = (GameObject)Instantiate(greenBall, new Vector3(5.17f, -0.62f, 0f), Quaternion.identity);
                                Green.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 5f, 0);
                                yield return new WaitForSeconds(0.2f);
                            }

                            particleB.gameObject.SetActive(true);
                            particleC.gameObject.SetActive(true);

                            yield return new WaitForSeconds(3f);
                            particleB.gameObject.SetActive(false);
                            particleC.gameObject.SetActive(false);
                            Contents[2] = 4.ToString();
                            Contents[3] = InB.ToString();


                        }
                        dropB.value = 0;
                        wroteB = true;
                    }
                    else
                    {
                        Contents[2] = "0";
                        Contents[3] = "0";
                        wroteB = true;
                    }
                }
                else
                {
                    Contents[2] = "0";
                    Contents[3] = "0";
                    wroteB = true;
                }
            }
            else if (wroteC == false)
            {



                // C's mapping: 1 marks DeviceA's labels, 2 marks DeviceB's, 3 copies DeviceA's
                // labels into DeviceC's, and 4 copies DeviceB's labels into DeviceC's.
                if (dropC.value == 1 || dropC.value == 2 || dropC.value == 3 || dropC.value == 4)
                {
                    if (InC <= 10)
                    {
                        if (dropC.value == 1)
                        {
                            Device = GameObject.FindGameObjectWithTag("DeviceA");
                            for (int i = 0; i < InC; i++)
                            {

                                tex = Device.gameObject.transform.GetChild(i);
                                tex.GetComponent<Text>().text = "CCCCCCCC";
                            }

                            Boarder1.SetActive(true);
                            Boarder2.SetActive(false);
                            Boarder3.SetActive(true);
                            for (int i = 0; i < InC; i++)
                            {
                                Green = (GameObject)Instantiate(greenBall, new Vector3(5.17f, -0.62f, 0f), Quaternion.identity);
                                Green.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 5f, 0);
                                yield return new WaitForSeconds(0.2f);
                            }

                            particleA.gameObject.SetActive(true);
                            particleC.gameObject.SetActive(true);

                            yield return new WaitForSeconds(3f);
                            particleA.gameObject.SetActive(false);
                            particleC.gameObject.SetActive(false);
                            // C's results fill entries 4 and 5, the last two lines of the file.
                            Contents[4] = 1.ToString();
                            Contents[5] = InC.ToString();

                        }
                        else if (dropC.value == 2)
                        {
                            Device = GameObject.FindGameObjectWithTag("DeviceB");
                            for (int i = 0; i < InC; i++)
                            {

                                tex = Device.gameObject.transform.GetChild(i);
                                tex.GetComponent<Text>().text = "CCCCCCCC";

                            }

                            Boarder1.SetActive(false);
                            Boarder2.SetActive(true);
                            Boarder3.SetActive(true);
                            for (int i = 0; i < InC; i++)
                            {
                                Green = (GameObject)Instantiate(greenBall, new Vector3(5.17f, -0.62f, 0f), Quaternion.identity);
                                Green.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 5f, 0);
                                yield return new WaitForSeconds(0.2f);
                            }

                            particleB.gameObject.SetActive(true);
                            particleC.gameObject.SetActive(true);

                            yield return new WaitForSeconds(3f);
                            particleB.gameObject.SetActive(false);
                            particleC.gameObject.SetActive(false);
                            Contents[4] = 2.ToString();
                            Contents[5] = InC.ToString();


                        }
                        else if (dropC.value == 3)
                        {
                            CurrentDevice = GameObject.FindGameObjectWithTag("DeviceC");
                            Device = GameObject.FindGameObjectWithTag("DeviceA");
                            for (int i = 0; i < InC; i++)
                            {
                                Currenttex = CurrentDevice.gameObject.transform.GetChild(i);
                                tex = Device.gameObject.transform.GetChild(i);
                                Currenttex.GetComponent<Text>().text = tex.GetComponent<Text>().text;
                            }

                            Boarder1.SetActive(true);
                            Boarder2.SetActive(false);
                            Boarder3.SetActive(true);

                            for (int i = 0; i < InC; i++)
                            {
                                Red = (GameObject)Instantiate(redBall, new Vector3(-5f, -0.62f, 0f), Quaternion.identity);
                                Red.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 5f, 0);
                                yield return new WaitForSeconds(0.2f);
                            }

                            particleA.gameObject.SetActive(true);
                            particleC.gameObject.SetActive(true);

                            yield return new WaitForSeconds(3f);
                            particleA.gameObject.SetActive(false);
                            particleC.gameObject.SetActive(false);
                            Contents[4] = 3.ToString();
                            Contents[5] = InC.ToString();

                        }
                        else
                        {
                            CurrentDevice = GameObject.FindGameObjectWithTag("DeviceC");
                            Device = GameObject.FindGameObjectWithTag("DeviceB");
                            for (int i = 0; i < InC; i++)
                            {
                                Currenttex = CurrentDevice.gameObject.transform.GetChild(i);
                                tex = Device.gameObject.transform.GetChild(i);
                                Currenttex.GetComponent<Text>().text = tex.GetComponent<Text>().text;
                            }

                            Boarder1.SetActive(true);
                            Boarder2.SetActive(true);
                            Boarder3.SetActive(true);
                            for (int i = 0; i < InC; i++)
                            {
                                Blue = (GameObject)Instantiate(blueBall, new Vector3(0f, -0.62f, 0f), Quaternion.identity);
                                Blue.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 5f, 0);
                                // Code 5 again, as in B's move 2, because these blue balls also go
                                // from B to C.
                                Blue.GetComponent<Directions>().Direct = 5;
                                yield return new WaitForSeconds(0.2f);
                            }

                            particleB.gameObject.SetActive(true);
                            particleC.gameObject.SetActive(true);

                            yield return new WaitForSeconds(3f);
                            particleB.gameObject.SetActive(false);
                            particleC.gameObject.SetActive(false);
                            Contents[4] = 4.ToString();
                            Contents[5] = InC.ToString();


                        }
                        dropC.value = 0;
                        wroteC = true;
                    }
                    else
                    {
                        Contents[4] = "0";
                        Contents[5] = "0";
                        wroteC = true;
                    }
                }
                else
                {
                    Contents[4] = "0";
                    Contents[5] = "0";
                    wroteC = true;
                }
            }
        }
        // Writes only after all three devices are handled. Clearing the flags first lets the next
        // yes() run a full round even when the write fails.
        wroteA = false;
        wroteB = false;
        wroteC = false;
        roundRunning = false;
        // Writes all six entries; a device that was idle or refused shows as 0 and 0.
        CreateTxt(Contents);
        // Ready plays only after the write has returned.
        Sound.clip = Ready;
        Sound.Play();
    }

    /// <summary>
    /// Toggles device A's view, with A as its shown flag. When A is shown, it hides SpriteA and A's
    /// first 10 labels and shows CenterDrop. Otherwise it shows A's sprite and labels, hides B's
    /// and C's, hides CenterDrop and marks A as the one shown. Each device object needs at least 10
    /// Text children.
    /// </summary>
    public void HideA()
    {
        if (A == 1)
        {
            Device = GameObject.FindGameObjectWithTag("DeviceA");

            SpriteA.gameObject.SetActive(false);
            for (int i = 0; i < 10; i++)
            {
                tex = Device.gameObject.transform.GetChild(i);
                // Only Text.enabled changes, so text written during a round is kept while the
                // labels are hidden.
                tex.GetComponent<Text>().enabled = false;
            }
            // Every show branch hides CenterDrop, so after any Hide call it is visible only if
            // that call hid a device.
            CenterDrop.gameObject.SetActive(true);
            A = 0;
        }
        else
        {


            // B and C are hidden as well, because an earlier HideB or HideC may have left theirs
            // visible.
            Device = GameObject.FindGameObjectWithTag("DeviceA");
            SpriteA.gameObject.SetActive(true);
            SpriteB.gameObject.SetActive(false);
            SpriteC.gameObject.SetActive(false);
            for (int i = 0; i < 10; i++)
            {
                tex = Device.gameObject.transform.GetChild(i);
                tex.GetComponent<Text>().enabled = true;
            }
            Device = GameObject.FindGameObjectWithTag("DeviceB");
            for (int i = 0; i < 10; i++)
            {
                tex = Device.gameObject.transform.GetChild(i);
                tex.GetComponent<Text>().enabled = false;
            }
            Device = GameObject.FindGameObjectWithTag("DeviceC");
            for (int i = 0; i < 10; i++)
            {
                tex = Device.gameObject.transform.GetChild(i);
                tex.GetComponent<Text>().enabled = false;
            }
            CenterDrop.gameObject.SetActive(false);
            // Clearing B and C keeps at most one toggle at 1, so a following HideB shows B instead
            // of hiding it.
            B = 0; C = 0;
            A = 1;
        }

    }
    /// <summary>
    /// Mirror of HideA for device B. Example: after HideA has shown A, this call disables A's
    /// labels and SpriteA, shows B's, and leaves A = 0 and B = 1; a second call hides B and brings
    /// CenterDrop back.
    /// </summary>
    public void HideB()
    {
        if (B == 1)
        {

            Device = GameObject.FindGameObjectWithTag("DeviceB");
            SpriteB.gameObject.SetActive(false);
            for (int i = 0; i < 10; i++)
            {
                tex = Device.gameObject.transform.GetChild(i);
                tex.GetComponent<Text>().enabled = false;
            }
            CenterDrop.gameObject.SetActive(true);
            B = 0;
        }
        else
        {

            Device = GameObject.FindGameObjectWithTag("DeviceB");
            SpriteB.gameObject.SetActive(true);
            SpriteA.gameObject.SetActive(false);
            SpriteC.gameObject.SetActive(false);
            for (int i = 0; i < 10; i++)
            {
                tex = Device.gameObject.transform.GetChild(i);
                tex.GetComponent<Text>().enabled = true;
            }
            Device = GameObject.FindGameObjectWithTag("DeviceA");
            for (int i = 0; i < 10; i++)
            {
                tex = Device.gameObject.transform.GetChild(i);
                tex.GetComponent<Text>().enabled = false;
            }
            Device = GameObject.FindGameObjectWithTag("DeviceC");
            for (int i = 0; i < 10; i++)
            {
                tex = Device.gameObject.transform.GetChild(i);
                tex.GetComponent<Text>().enabled = false;
            }
            CenterDrop.gameObject.SetActive(false);
            A = 0; C = 0;
            B = 1;
        }
    }
    /// <summary>
    /// Mirror of HideA for device C; showing C clears A and B and hides their sprites and labels.
    /// </summary>
    public void HideC()
    {
        if (C == 1)
        {

            Device = GameObject.FindGameObjectWithTag("DeviceC");
            SpriteC.gameObject.SetActive(false);
            for (int i = 0; i < 10; i++)
            {
                tex = Device.gameObject.transform.GetChild(i);
                tex.GetComponent<Text>().enabled = false;
            }
            CenterDrop.gameObject.SetActive(true);
            C = 0;
        }
        else
        {


            Device = GameObject.FindGameObjectWithTag("DeviceC");
            SpriteC.gameObject.SetActive(true);
            SpriteA.gameObject.SetActive(false);
            SpriteB.gameObject.SetActive(false);
            for (int i = 0; i < 10; i++)
            {
                tex = Device.gameObject.transform.GetChild(i);
                tex.GetComponent<Text>().enabled = true;
            }
            Device = GameObject.FindGameObjectWithTag("DeviceA");
            for (int i = 0; i < 10; i++)
            {
                tex = Device.gameObject.transform.GetChild(i);
                tex.GetComponent<Text>().enabled = false;
            }
            Device = GameObject.FindGameObjectWithTag("DeviceB");
            for (int i = 0; i < 10; i++)
            {
                tex = Device.gameObject.transform.GetChild(i);
                tex.GetComponent<Text>().enabled = false;
            }
            CenterDrop.gameObject.SetActive(false);
            A = 0; B = 0;
            C = 1;
        }
    }


}
