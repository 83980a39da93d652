/*
 * Plays a scripted dialogue scene as a chain of Unity coroutines, one per line of text. Start
 * launches EventStarter; each step writes its line into Textbox's TMP_Text, sets the static
 * TextCreator.runTextPrint flag, and waits until textlenght, which Update copies from
 * TextCreator.charCount every frame, equals the line's length. Only then does the step show the
 * next button and store the number of the following step in eventPos. NextButton reads eventPos to
 * start that step, so EventOne through EventTwentySix run strictly in order, and value 27 starts
 * Eventend, which fades out and loads another scene. The state shared across steps is eventPos,
 * the two length fields and TextCreator's static members.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// The coroutines call SetActive and GetComponent on these references with no null checks, so every
/// reference a step touches must be assigned in the Inspector before Start runs.
/// </summary>
public class Chapter4p5Controller : MonoBehaviour
{
    /// <summary>
    /// Deactivated by EventStarter after its first two-second wait; no other step touches it.
    /// </summary>
    public GameObject fadeScreenIn;

    /// <summary>
    /// charMC1 and charMC2 are switched on during EventStarter; charMC3 is switched on in EventTwo
    /// and off again in EventEighteen.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    public GameObject charMC2;
    public GameObject charMC3;
    public GameObject Chngbg;
    public GameObject Chngbg2;
    /// <summary>
    /// Holds the TMP_Text that receives each line; every step after EventStarter reactivates it and
    /// overwrites its text before printing is requested.
    /// </summary>
    public GameObject Textbox;

    [SerializeField]
    private string textToSpeak;
    [SerializeField]
    private int currenttextlenght;
    [SerializeField]
    private int textlenght;

    [SerializeField]
    private GameObject maintextobject;
    /// <summary>
    /// Shown only after a line has fully printed plus 0.5 s, and hidden at the start of every
    /// following step, Eventend included.
    /// </summary>
    [SerializeField]
    private GameObject nextbutton;

    [SerializeField]
    private GameObject PathAbutton;
    [SerializeField]
    private GameObject Pathbutton;

    /// <summary>
    /// Number of the step NextButton will start next. Each step sets it only after its line has
    /// finished and the button is visible; values run from 1 to 27, and 27 leads to Eventend.
    /// </summary>
    [SerializeField]
    private int eventPos;

    /// <summary>
    /// Speaker label; every step after EventStarter writes either "MC" or "PIP-04" into its
    /// TMP_Text.
    /// </summary>
    [SerializeField]
    private GameObject Charname;

    /// <summary>
    /// Enabled by Eventend two seconds before the scene is replaced.
    /// </summary>
    [SerializeField]
    private GameObject FadeOut;


    void Update()
    {
        // Unity resumes waiting coroutines after Update within the same frame, so each WaitUntil
        // compares against the count copied in that frame.
        textlenght = TextCreator.charCount;
    }

    void Start()
    {
        // Only the opening sequence runs by itself; every later step waits for a NextButton call.
        StartCoroutine(EventStarter());
    }

    IEnumerator EventStarter()
    {
        // Timeline from Start: at 2 s the fade screen is turned off and charMC1 appears, at 4 s
        // the first line is set and printing requested, and at about 5.05 s charMC2 appears.
        yield return new WaitForSeconds(2f);
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);

        yield return new WaitForSeconds(2f);
        // maintextobject is activated only here; later steps reactivate Textbox instead.
        maintextobject.SetActive(true);
        textToSpeak = "The path ahead is lined with old machines, some of which appear to have been collected and arranged in separate piles.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        // Setting this static flag is the only signal the shown code gives TextCreator; the text
        // and target length are already in place when it is set.
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // charMC2 appears on a fixed timer, whether or not printing of the first line has
        // finished.
        charMC2.SetActive(true);        

        // Exact equality: if the copied count never equals the line's length, this coroutine keeps
        // waiting, the button never appears and eventPos is not advanced.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        // Half-second pause between the last character and the button appearing; every step
        // repeats it.
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        // Written last, so NextButton can start EventOne only after the opening line is done and
        // the button is visible.
        eventPos = 1;
    }

    IEnumerator EventOne()
    {
        // Hiding the button first stops further clicks while this line prints; eventPos still
        // holds 1 until this step ends, so another NextButton call in that time would start
        // EventOne a second time.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);       
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "You notice that the components here are more carefully sorted than those in the outer sections.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        // The 1.05 s of waits run before the length check. textlenght still holds the previous
        // line's count until Update copies a new one, so if the previous line had the same length
        // a check made at once would pass before printing began.
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        // Assigned after every yield. StartCoroutine runs a step only up to its first yield before
        // returning to NextButton, so this assignment cannot make a later if in that same call
        // match; moved above the first yield, it would start EventTwo immediately as well.
        eventPos = 2;
    }

    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // charMC3 enters with this line and stays active until EventEighteen turns it off.
        charMC3.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "THE WATCHER stands at the end of the path, facing another terminal.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 3;
    }

    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        // Example: this line is 18 characters, so currenttextlenght becomes 18 and the button
        // returns 0.5 s after the copied count reaches 18.
        textToSpeak = "There it is again.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 4;
    }

    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // Speaker changes are made only through this label text; no character object is toggled
        // with them here.
        Charname.GetComponent<TMP_Text>().text = "PIP-04";

        textToSpeak = "It appears to be accessing an archived system.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 5;
    }

    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "Can we use that terminal to find our way out?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 6;
    }

    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";

        textToSpeak = "Possibly. We should inspect it.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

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

        textToSpeak = "As you approach, THE WATCHER moves aside, continuing its slow, repetitive route.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 8;
    }

    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "The terminal displays a map of the graveyard. Several routes are marked, including one leading towards an old transportation lift.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 9;
    }

    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "There! That's our way out!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 10;
    }

    IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";

        textToSpeak = "The route appears to lead towards a former processing exit.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 11;
    }

    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        // "Former?" gives a target of 7, yet the button still cannot appear sooner than 1.55 s
        // after this step starts, because the 1.05 s and 0.5 s waits are fixed whatever the line
        // length.
        textToSpeak = "Former?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 12;
    }

    IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";

        textToSpeak = "The system has not confirmed whether the exit remains operational.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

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

        textToSpeak = "Well, it's better than nothing.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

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

        textToSpeak = "You examine the map more closely. A series of disconnected pathways stand between you and the exit.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 15;
    }

    IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "Some are blocked by piles of discarded components, while others require power to operate.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 16;
    }

    IEnumerator EventSixteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "Looks like we're not getting out that easily.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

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

        textToSpeak = "The route will require further inspection.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 18;
    }

    IEnumerator EventEighteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // charMC3 is hidden here, ending the span that began in EventTwo; no later step shows it
        // again.
        charMC3.SetActive(false);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "You look towards THE WATCHER one last time. It has already begun walking away, following another familiar path.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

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

        textToSpeak = "Hey. Thanks, I guess.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 20;
    }

    IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "The machine does not respond.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 21;
    }

    IEnumerator EventTwentyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "You turn back towards the map.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 22;
    }

    IEnumerator EventTwentyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "Maybe THE WATCHER was never trying to tell you anything. Maybe it was simply doing what it had always been programmed to do.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 23;
    }

    IEnumerator EventTwentyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "Still, you can't help thinking about how easily something can become obsolete when the system around it moves on.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 24;
    }

    IEnumerator EventTwentyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "You and PIP-04 begin making your way towards the transportation lift.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 25;
    }

    IEnumerator EventTwentyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "The City's machines have life cycles of their own. They are built from resources, used for a purpose, replaced when outdated, and eventually dismantled or discarded.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        eventPos = 26;
    }

    IEnumerator EventTwentySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "But not everything that gets discarded disappears. Some of it remains, buried beneath the systems that have already moved on.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        // 27 is the value that makes NextButton start Eventend instead of another line.
        eventPos = 27;
    }

    /// <summary>
    /// Closing step: hides the button, shows FadeOut, waits two seconds and replaces the scene.
    /// </summary>
    IEnumerator Eventend()
    {
        // Writing 27 again leaves eventPos unchanged, so a NextButton call during the two-second
        // wait would start Eventend a second time; the button is already hidden by then.
        eventPos = 27;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2f);
        // Loads the scene at build index 24 of the Build Settings list in the default single mode,
        // which unloads this scene together with this controller and any coroutine still running
        // on it.
        SceneManager.LoadScene(24);
    }

    /// <summary>
    /// Public and parameterless, the form a UI Button's OnClick can call. Each if tests eventPos on
    /// its own rather than as else-if; only one matches per call because every step changes
    /// eventPos only after its first yield, when this method has already returned.
    /// </summary>
    public void NextButton()
    {
        // Any value outside 1 to 27, including 0 before EventStarter finishes, matches no branch
        // and the call does nothing.
        if (eventPos == 1)
        {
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
            StartCoroutine(EventTwentyTwo());
        }
        if (eventPos == 23)
        {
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
        // 27 is the last value ever written, by both EventTwentySix and Eventend.
        if (eventPos == 27)
        {
            StartCoroutine(Eventend());
        }
    }
}
