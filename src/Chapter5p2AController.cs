/*
 * Plays a click-through dialogue scene in Unity that opens with a timed fade-in. Each step writes
 * a speaker name and a line into TextMeshPro text objects and raises TextCreator.runTextPrint. It
 * then waits until the character count mirrored from TextCreator.charCount equals the line's
 * length, and only then reveals the next button. The integer eventPos is the only progress state:
 * every step coroutine stores the next index into it as its last action, and NextButton reads it
 * to start the matching coroutine. Start launches the opening step, steps one to thirty-two follow
 * on button presses, and Eventend fades out and loads another scene by build index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Scene controller MonoBehaviour whose inspector references must all be assigned. Every step
/// dereferences them directly, so a missing one throws inside the coroutine and stops the sequence
/// at that step.
/// </summary>
public class Chapter5p2AController : MonoBehaviour
{

    /// <summary>
    /// Covers the screen when the scene starts. EventStarter deactivates it 2 seconds in, in the
    /// same frame that charMC1 appears.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Shown when the fade screen is removed, and left active for the rest of the scene.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    /// <summary>
    /// Appears 1.05 seconds after the opening line starts printing, so it can show up while that
    /// line is still being written out.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Visible only from the start of EventTwentyThree until EventTwentyEight's line has finished
    /// printing.
    /// </summary>
    public GameObject charMC3;
    public GameObject Chngbg;
    public GameObject Chngbg2;
    /// <summary>
    /// Must carry a TMP_Text component. Each step reactivates it and replaces its whole text with
    /// the new line before raising the print flag.
    /// </summary>
    public GameObject Textbox;

    /// <summary>
    /// Line for the current step. Its Length becomes the target that the completion wait compares
    /// against.
    /// </summary>
    [SerializeField] private string textToSpeak;
    /// <summary>
    /// Character count the current line must reach, taken from textToSpeak.Length. For "Fair
    /// enough." this is 12.
    /// </summary>
    [SerializeField] private int currenttextlenght;
    /// <summary>
    /// Per-frame copy of TextCreator.charCount written by Update. The WaitUntil checks compare this
    /// copy, not the static field, so they can run up to a frame behind the printer.
    /// </summary>
    [SerializeField] private int textlenght;
    /// <summary>
    /// Activated once by EventStarter and not hidden again by this class.
    /// </summary>
    [SerializeField] private GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of every step and shown only after the line completes plus 0.5 seconds.
    /// While it is hidden, the player has no button with which to advance mid-step.
    /// </summary>
    [SerializeField] private GameObject nextbutton;
    /// <summary>
    /// Progress index. It keeps its default of 0 until EventStarter finishes, so NextButton does
    /// nothing if called earlier. It then runs from 1 to 33, each value naming the coroutine the
    /// next press starts.
    /// </summary>
    [SerializeField] private int eventPos;
    /// <summary>
    /// Speaker label, rewritten by every numbered step. The opening step leaves it as the scene set
    /// it.
    /// </summary>
    [SerializeField] private GameObject Charname;
    /// <summary>
    /// Activated by Eventend 2 seconds before the next scene is loaded.
    /// </summary>
    [SerializeField] private GameObject FadeOut;





    /// <summary>
    /// Refreshes textlenght every frame so the completion waits can see printing progress. If this
    /// component is disabled while a step waits, Update stops, its coroutines keep waiting, and the
    /// wait can never finish.
    /// </summary>
    void Update()
    {
        textlenght = TextCreator.charCount;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Only the opening step starts by itself. Every later step is started from NextButton.
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// Timeline traced through the waits: at 2 s the fade screen goes and MC1 appears. At 4 s the
    /// text object and first line are shown and printing is flagged. At 5.05 s MC2 appears. After
    /// the print completes plus 0.5 s the button shows and eventPos becomes 1.
    /// </summary>
    IEnumerator EventStarter()
    {
        yield return new WaitForSeconds(2f);
        // Removing the fade screen and showing the character happen in the same frame, with no
        // yield between them.
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);

        yield return new WaitForSeconds(2f);

        // The text object is activated before its text is written, so the line goes into a visible
        // component.
        maintextobject.SetActive(true);
        // No speaker name is written for this line.
        textToSpeak = "With the archived records restored, several of the City's systems begin receiving new information";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Length counts UTF-16 characters. The wait below needs TextCreator.charCount to reach
        // exactly this number for the sequence to continue.
        currenttextlenght = textToSpeak.Length;
        // Raised only after the text and target length are both in place, so the flag never goes
        // up with a stale target.
        TextCreator.runTextPrint = true;
        // Together with the one-second wait that follows, at least 1.05 seconds pass before the
        // completion check is first evaluated.
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        charMC2.SetActive(true);
        // Polled once per frame with exact equality, not greater-or-equal. If the mirrored count
        // skips past or never reaches the target, this never resumes and the button never appears.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        // The button and the new eventPos are set in the same frame with no yield between them, so
        // any later press already sees index 1.
        nextbutton.SetActive(true);
        // Hands control to NextButton. From here on, every step advances only when NextButton is
        // called.
        eventPos = 1;
    }

    /// <summary>
    /// Template for all numbered steps: hide the button, write the speaker and line, set the target
    /// length, raise the print flag, wait for completion, show the button, then store the next
    /// index. eventPos keeps its old value until the last statement, so a call to NextButton during
    /// the step would start this same step again.
    /// </summary>
    IEnumerator EventOne()
    {
        // Hidden first, while eventPos still reads 1, before anything else in the step changes.
        nextbutton.SetActive(false);
        // Reactivated every step. This does nothing if the object is already active, but it
        // restores the object if something hid it.
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "A large display shows the current status of the infrastructure";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Target here is 62, the length of this line, which has no trailing period.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        // Same exact-equality wait as the opening step, so this line must print all 62 characters.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // The next press now routes to EventTwo.
        eventPos = 2;
    }


    IEnumerator EventTwo()
    {
        // The pattern repeats: the button is hidden before the speaker label changes to the next
        // speaker.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "For the first time, the environmental records appear alongside the City's operational data.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Routes the next press to EventThree.
        eventPos = 3;
    }

    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // Speaker labels are literal strings written per step, so a label change needs an edit in
        // each step that uses it.
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The archived information is being integrated into the central system.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 4;
    }

    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Does that mean things are actually going to change?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Routes the next press to EventFive.
        eventPos = 5;
    }

    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The system is receiving additional information. Its future operational decisions remain to be determined.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 6;
    }


    /// <summary>
    /// Short line: the target length traced through this step is 12.
    /// </summary>
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Fair enough.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // "Fair enough." gives 12, so the wait below finishes only when textlenght reads 12.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        // Checked no earlier than 1.05 seconds after the flag is raised. With a 12-character line,
        // the printer may already have reached 12 by then.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 7;
    }

    IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A notification appears on the screen.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 8;
    }

    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // Steps eight to ten use the "SYSTEM" label and upper-case lines.
        Charname.GetComponent<TMP_Text>().text = "SYSTEM";
        textToSpeak = "SYSTEM UPDATE";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // "SYSTEM UPDATE" is 13 characters, the space included, so the target is 13.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 9;
    }


    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "SYSTEM";
        // This line is 33 characters long, which is also the index value that will later route to
        // Eventend; the two numbers are unrelated.
        textToSpeak = "RECOVERABLE COMPONENTS IDENTIFIED";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 10;
    }

    IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "SYSTEM";
        textToSpeak = "POTENTIAL REUSE AND MATERIAL RECOVERY ROUTES AVAILABLE";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Routes the next press to EventEleven.
        eventPos = 11;
    }
    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You watch as several machines in the facility begin moving.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 12;
    }
    IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Conveyor belts redirect discarded components into separate channels.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 13;
    }
    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Longer lines take longer to reach their target, which delays when the button reappears.
        textToSpeak = "Functional parts are sent for inspection and reuse, while recyclable materials are moved towards recovery stations.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 14;
    }
    IEnumerator EventFourteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "Hey, look at that!" gives a target of 18.
        textToSpeak = "Hey, look at that!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 15;
    }
    IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The system is redirecting components according to their recovery potential.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Routes the next press to EventSixteen.
        eventPos = 16;
    }
    IEnumerator EventSixteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "So instead of throwing everything away, it's actually checking what can still be used.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 17;
    }
    IEnumerator EventSeventeen()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Correct. Reuse and material recovery may reduce the need for new resources.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Routes the next press to EventEighteen.
        eventPos = 18;
    }
    IEnumerator EventEighteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Although they do not eliminate the environmental impact of producing or maintaining electronic devices.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 19;
    }
    IEnumerator EventNineteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You watch the machines continue sorting through the discarded components.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Routes the next press to EventTwenty.
        eventPos = 20;
    }
    IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "It's not like everything can be saved, though.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 21;
    }
    IEnumerator EventTwentyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Correct. Some components may be too damaged or unsuitable for recovery.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Routes the next press to EventTwentyTwo.
        eventPos = 22;
    }
    IEnumerator EventTwentyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Still, it's better than treating everything like it's useless.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 23;
    }

    IEnumerator EventTwentyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // The third character appears at the start of this step, before the line starts printing,
        // and stays through EventTwentyEight.
        charMC3.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // At 120 characters, this is among the longest lines in the scene.
        textToSpeak = "You glance towards THE WATCHER. It stands near the processing system, its screen displaying a series of completed records.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Routes the next press to EventTwentyFour.
        eventPos = 24;
    }
    IEnumerator EventTwentyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Looks like it finally got to finish its job.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 25;
    }
    IEnumerator EventTwentyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Its original function involved directing obsolete units towards designated facilities.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Routes the next press to EventTwentySix.
        eventPos = 26;
    }
    IEnumerator EventTwentySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The updated system now includes additional recovery information.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 27;
    }
    IEnumerator EventTwentySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "I guess that's one way to make things a little better.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Routes the next press to EventTwentyEight.
        eventPos = 28;
    }
    IEnumerator EventTwentyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "THE WATCHER turns away from the terminal and begins following its usual route again.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        // Hidden after the line finishes printing but before the 0.5-second pause. The figure
        // therefore disappears about half a second before the button returns.
        charMC3.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Routes the next press to EventTwentyNine.
        eventPos = 29;
    }

    IEnumerator EventTwentyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // This is the longest line in the scene, so this step waits the longest for completion.
        textToSpeak = "This time, the machines along its path are being redirected towards recovery stations rather than simply being left in the graveyard.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 30;
    }
    IEnumerator EventThirty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Target is 21 for "It continues walking."
        textToSpeak = "It continues walking.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 31;
    }
    IEnumerator EventThirtyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Target is 11 for "Same route."
        textToSpeak = "Same route.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 32;
    }
    IEnumerator EventThirtyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Target is 18, the same length as EventFourteen's line. The two steps are not adjacent,
        // so the equal target has no effect on the wait.
        textToSpeak = "Different outcome.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Index 33 sends the next press to Eventend instead of another dialogue step.
        eventPos = 33;
    }



    /// <summary>
    /// Closing step. It prints no line and does not wait on the printer, only a fixed two seconds.
    /// </summary>
    IEnumerator Eventend()
    {
        // Re-stores 33, the value it already holds when reached through NextButton, so further
        // presses would map to this same closing step.
        eventPos = 33;
        // Hiding the button here means the only button the player has is gone during the
        // two-second fade.
        nextbutton.SetActive(false);
        // The text box is left active while the fade-out object is shown on top.
        Textbox.SetActive(true);
        // The fade object is switched on here, 2 seconds before the next scene loads.
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2);
        // Loads build index 32 in single mode, which replaces the current scene and destroys this
        // controller along with any coroutines it still runs. The index must exist in the Build
        // Settings list.
        SceneManager.LoadScene(32);
    }

    /// <summary>
    /// Public dispatcher that starts the coroutine matching eventPos. The checks are independent
    /// ifs, not else-ifs, yet at most one fires per call. StartCoroutine runs a step only up to its
    /// first yield, and every step changes eventPos after that yield, so the value cannot change
    /// between checks. Values of 0 or above 33 match nothing.
    /// </summary>
    public void NextButton()
    {
        // Index 1 is set only by EventStarter, so this branch is the first one any press can
        // reach.
        if (eventPos == 1)
        {
            // EventOne hides the button synchronously inside this call, before its first yield.
            StartCoroutine(EventOne());
        }
        if (eventPos == 2)
        {
            StartCoroutine(EventTwo());
        }
        if (eventPos == 3)
        {
            StartCoroutine(EventThree());
        }

        if (eventPos == 4)
        {
            StartCoroutine(EventFour());
        }
        if (eventPos == 5)
        {
            StartCoroutine(EventFive());
        }

        if (eventPos == 6)
        {
            StartCoroutine(EventSix());
        }
        if (eventPos == 7)
        {
            StartCoroutine(EventSeven());
        }

        if (eventPos == 8)
        {
            StartCoroutine(EventEight());
        }
        if (eventPos == 9)
        {
            StartCoroutine(EventNine());
        }

        if (eventPos == 10)
        {
            StartCoroutine(EventTen());
        }
        if (eventPos == 11)
        {
            StartCoroutine(EventEleven());
        }
        if (eventPos == 12)
        {
            StartCoroutine(EventTwelve());
        }

        if (eventPos == 13)
        {
            StartCoroutine(EventThirteen());
        }
        if (eventPos == 14)
        {
            StartCoroutine(EventFourteen());
        }

        if (eventPos == 15)
        {
            StartCoroutine(EventFifteen());
        }
        if (eventPos == 16)
        {
            StartCoroutine(EventSixteen());
        }

        if (eventPos == 17)
        {
            StartCoroutine(EventSeventeen());
        }
        if (eventPos == 18)
        {
            StartCoroutine(EventEighteen());
        }

        if (eventPos == 19)
        {
            StartCoroutine(EventNineteen());
        }
        if (eventPos == 20)
        {
            StartCoroutine(EventTwenty());
        }

        if (eventPos == 21)
        {
            StartCoroutine(EventTwentyOne());
        }
        if (eventPos == 22)
        {
            // Index 22 reaches the step that follows the last "PIP-04" line before the third
            // character appears.
            StartCoroutine(EventTwentyTwo());
        }

        if (eventPos == 23)
        {
            // Index 23 starts the step that shows charMC3.
            StartCoroutine(EventTwentyThree());
        }
        if (eventPos == 24)
        {
            StartCoroutine(EventTwentyFour());
        }

        if (eventPos == 25)
        {
            StartCoroutine(EventTwentyFive());
        }
        if (eventPos == 26)
        {
            StartCoroutine(EventTwentySix());
        }

        if (eventPos == 27)
        {
            StartCoroutine(EventTwentySeven());
        }
        if (eventPos == 28)
        {
            // Index 28 starts the step that hides charMC3 once its line completes.
            StartCoroutine(EventTwentyEight());
        }

        if (eventPos == 29)
        {
            StartCoroutine(EventTwentyNine());
        }
        if (eventPos == 30)
        {
            StartCoroutine(EventThirty());
        }

        if (eventPos == 31)
        {
            StartCoroutine(EventThirtyOne());
        }
        if (eventPos == 32)
        {
            // Last dialogue step. It leaves eventPos at 33 for the branch below.
            StartCoroutine(EventThirtyTwo());
        }

        // Reached only after EventThirtyTwo completes, or again if NextButton is called after
        // Eventend has already started.
        if (eventPos == 33)
        {
            // Starts the fade-out and scene load. The button stays hidden from here on, because
            // Eventend never shows it again.
            StartCoroutine(Eventend());
        }

    }
}
