/*
 * Plays a straight run of narrated lines, then a two-way choice, then one of two short branches
 * that both end by fading out and loading another scene. Each line is a coroutine that writes a
 * string into the Textbox TMP_Text, records the string's length and raises
 * TextCreator.runTextPrint. It then waits until TextCreator.charCount equals that length; Update
 * copies charCount into textlenght every frame. When the line has printed, the coroutine shows the
 * Next button and stores the number of the following step in eventPos. NextButton reads eventPos
 * and starts the matching coroutine, so eventPos is the only record of progress, while the two
 * path-button methods start the first coroutine of each branch.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// All of the chapter's state lives in these fields, and the GameObject references come from the
/// Inspector. Every step calls SetActive or GetComponent on them without checks, so an unassigned
/// reference throws when its step runs.
/// </summary>
public class Chapter5p6AController : MonoBehaviour
{
    /// <summary>
    /// Covers the screen at start; EventStarter deactivates it two seconds after Start.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Shown together with the removal of the fade screen at the two-second mark.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    /// <summary>
    /// Shown partway through the first line rather than after it.
    /// </summary>
    public GameObject charMC2;

    public GameObject Chngbg;
    /// <summary>
    /// Holds the TMP_Text that every step writes its line into; Event16 hides it and EventA or
    /// EventB turns it back on.
    /// </summary>
    public GameObject Textbox;
    /// <summary>
    /// Line of the current step; each coroutine overwrites it before copying it into Textbox.
    /// </summary>
    [SerializeField] private string textToSpeak;
    /// <summary>
    /// Target character count for the current line, taken from textToSpeak.Length. The print wait
    /// ends when textlenght reaches exactly this value, and it is 0 for Event16's empty line.
    /// </summary>
    [SerializeField] private int currenttextlenght;
    /// <summary>
    /// Per-frame copy of TextCreator.charCount made by Update; the WaitUntil checks compare it with
    /// currenttextlenght.
    /// </summary>
    [SerializeField] private int textlenght;
    /// <summary>
    /// Dialogue object activated before the first line and again at the start of each branch.
    /// </summary>
    [SerializeField] private GameObject maintextobject;
    /// <summary>
    /// Hidden at the top of every step and shown only once the line has finished, so each press of
    /// it can start just one new step.
    /// </summary>
    [SerializeField] private GameObject nextbutton;
    /// <summary>
    /// Choice buttons; Event16 shows both, and both EventA and EventB hide both.
    /// </summary>
    [SerializeField] private GameObject PathAbutton;
    [SerializeField] private GameObject Pathbutton;
    /// <summary>
    /// Step number that NextButton dispatches on. The shared run uses 1 to 16, path A uses 50 to
    /// 55, and path B uses 60 and 62 to 68. At the default 0 NextButton does nothing, and each step
    /// assigns the next number only after its line has printed.
    /// </summary>
    [SerializeField] private int eventPos;

    /// <summary>
    /// Speaker label. Each step after the intro writes a name into its TMP_Text, and the choice
    /// step writes "Choice". EventStarter leaves whatever text it holds at scene start.
    /// </summary>
    [SerializeField] private GameObject Charname;
    /// <summary>
    /// Fade overlay that Eventend turns on two seconds before the scene change.
    /// </summary>
    [SerializeField] private GameObject FadeOut;

    /// <summary>
    /// Unity runs Update before it resumes coroutines waiting on WaitUntil in the same frame, so
    /// every wait below sees this frame's charCount.
    /// </summary>
    void Update()
    {
        textlenght = TextCreator.charCount;
    }
    /// <summary>
    /// Only the intro is started automatically; every later step begins from a button method.
    /// </summary>
    void Start()
    {
        StartCoroutine(EventStarter());
    }
    /// <summary>
    /// Intro timing: the screen stays covered for 2 s, then the fade screen goes and the first
    /// character appears. After 2 s more, the first line starts printing. Unlike the later steps,
    /// this coroutine neither hides nextbutton nor sets Charname, so both keep the state the scene
    /// starts with.
    /// </summary>
    private IEnumerator EventStarter()
    {
        yield return new WaitForSeconds(2);
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);
        yield return new WaitForSeconds(2);
        // The dialogue object is switched on only now, four seconds after Start.
        maintextobject.SetActive(true);
        textToSpeak = "You sit back down at your desk. The cursor blinks in the empty chat window.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Length counts UTF-16 characters, including spaces and punctuation.
        currenttextlenght = textToSpeak.Length;
        // The static flag starts TextCreator printing the text just placed in Textbox; the flag is
        // shared by every step.
        TextCreator.runTextPrint = true;
        // Together with the next line this delays everything after it by 1.05 s from the moment
        // printing was requested.
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        // The second character appears 1.05 s into the line, whether or not printing has finished.
        charMC2.SetActive(true);
        // Checked once per frame. If charCount never equals this exact length, the step stays here
        // and the Next button never returns.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        // The player may advance half a second after the last character.
        nextbutton.SetActive(true);
        // Assigned last, so until the line is done NextButton would still see the previous step
        // number.
        eventPos = 1;
    }
    /// <summary>
    /// Pattern shared by every numbered step: hide Next, make sure Textbox is active, set the
    /// speaker and line, and start printing. It then waits 1.05 s, waits for the count to match,
    /// waits 0.5 s more, shows Next and stores the next step number.
    /// </summary>
    private IEnumerator EventOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // First line spoken by PIP; each later step writes Charname itself, so the speaker never
        // carries over by accident.
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "What would you like me to help you with?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 2;
    }
    /// <summary>
    /// Same flow as EventOne; only the speaker, the line and the next eventPos differ.
    /// </summary>
    private IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "There is still a presentation to finish. A report to write. And a few other assignments that you probably should have started earlier.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 3;
    }
    private IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You could ask PIP to do everything again. It would be easy.";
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
    private IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Or maybe you could try something else.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 5;
    }
    private IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You glance at your phone. A message from your classmate is still sitting in the group chat.";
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
    /// Speaker stays MC for the narration steps from EventTwo to EventNine.
    /// </summary>
    private IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You remember how she used to help you understand difficult lessons, even when you were too embarrassed to ask questions in class.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 7;
    }
    private IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You could ask her for help.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Worked example: "You could ask her for help." is 27 characters, so currenttextlenght
        // becomes 27. The step waits until textlenght reads 27, shows Next 0.5 s later and sets
        // eventPos to 8.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 8;
    }
    private IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Then again, you still have a lot to finish. Maybe it would be easier to just get started now and continue in the morning.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 9;
    }
    private IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP's screen lights up again.";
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
    /// <summary>
    /// PIP speaks again for this single line; EventEleven switches the label back to MC.
    /// </summary>
    private IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Please enter your request.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 11;
    }
    private IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You move your hand towards the keyboard.";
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
    private IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "For the first time, you hesitate.";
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
    private IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Not because you think using AI is wrong. Not because you suddenly have all the answers.";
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
    private IEnumerator EventFourteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You simply know a little more about what happens behind the screen.";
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
    private IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "And maybe that's enough to make you think twice.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // After the last shared line Next leads to the choice step.
        eventPos = 16;
    }
    /// <summary>
    /// Choice step: clears the line and shows both path buttons instead of Next, and it leaves
    /// eventPos at 16. The story continues only through PathAButtonPressed or PathBButtonPressed.
    /// </summary>
    private IEnumerator Event16() // CHOICE
    {
        nextbutton.SetActive(false);
        // Textbox is hidden while the choice is shown and the speaker label stays visible; EventA
        // and EventB turn Textbox back on.
        Textbox.SetActive(false); Charname.SetActive(true);
        nextbutton.SetActive(false);
        Charname.GetComponent<TMP_Text>().text = "Choice";
        // The empty string gives a target of 0, so the wait below ends once charCount reads 0.
        textToSpeak = "";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        // The buttons appear 1.05 s after the step starts, whatever the print counter is doing.
        PathAbutton.SetActive(true);
        Pathbutton.SetActive(true);
        // Nothing follows this wait; once it ends, the coroutine simply finishes.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
    }

    /// <summary>
    /// Public entry for the first choice. It starts path A, which stores 50 in eventPos once its
    /// first line has printed.
    /// </summary>
    public void PathAButtonPressed()
    {
        StartCoroutine(EventA());
    }
    /// <summary>
    /// Opens path A by turning back on the dialogue objects that the choice step hid, then printing
    /// the branch's first line.
    /// </summary>
    private IEnumerator EventA()
    {
        nextbutton.SetActive(false);
        maintextobject.SetActive(true);
        Charname.SetActive(true);
        Textbox.SetActive(true);
        // Both path buttons are hidden before the first yield, and StartCoroutine runs up to that
        // yield immediately. A second click therefore cannot also start the other branch.
        PathAbutton.SetActive(false);
        Pathbutton.SetActive(false);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You open your classmate's conversation.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Path A uses 50 to 55, apart from the shared 1 to 16 and from path B's 60 to 68.
        eventPos = 50;
    }
    /// <summary>
    /// Reached from NextButton when eventPos is 50; it prints a line and then moves to 51.
    /// </summary>
    private IEnumerator EventA2()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "...Maybe she's still awake.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 51;
    }
    /// <summary>
    /// From this step through EventA6, each step adds 2 s after the print wait. Next then appears
    /// 2.5 s after the last character instead of 0.5 s.
    /// </summary>
    private IEnumerator EventA3()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You begin typing a message, asking if she could help you go through the remaining assignments.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        Textbox.SetActive(true);
        // This extra pause only delays the Next button; the line has already finished printing.
        yield return new WaitForSeconds(2);
        nextbutton.SetActive(true);
        eventPos = 52;
    }
    private IEnumerator EventA4()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP remains open on your desk, ready to assist when needed.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        Textbox.SetActive(true);
        yield return new WaitForSeconds(2);
        nextbutton.SetActive(true);
        eventPos = 53;
    }
    private IEnumerator EventA5()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The trailing space counts toward Length, so the printer has to count it too before this
        // wait can end.
        textToSpeak = "You decide to approach the work differently this time ";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        Textbox.SetActive(true);
        yield return new WaitForSeconds(2);
        nextbutton.SetActive(true);
        eventPos = 54;
    }
    private IEnumerator EventA6()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "-using the tools and people available to you rather than relying on a single shortcut for everything.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        Textbox.SetActive(true);
        yield return new WaitForSeconds(2);
        nextbutton.SetActive(true);
        // 55 is path A's last step number; NextButton sends it to Eventend.
        eventPos = 55;
    }
    /// <summary>
    /// Public entry for the second choice; it starts path B, which stores 60 in eventPos once its
    /// first line has printed.
    /// </summary>
    public void PathBButtonPressed()
    {
        StartCoroutine(EventB());
    }
    /// <summary>
    /// Mirrors EventA: it restores the dialogue objects, hides both choice buttons before the first
    /// yield and prints the first line of path B.
    /// </summary>
    private IEnumerator EventB()
    {
        nextbutton.SetActive(false);
        maintextobject.SetActive(true);
        Charname.SetActive(true);
        Textbox.SetActive(true);
        PathAbutton.SetActive(false);
        Pathbutton.SetActive(false);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You turn back towards your unfinished assignments.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Path B begins at 60, and the next step jumps straight to 62; no step uses 61.
        eventPos = 60;
    }
    private IEnumerator EventB2()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Alright. Let's get this over with.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 62;
    }
    /// <summary>
    /// From this step through EventB8, each step adds the same 2 s pause before Next as the later
    /// path A steps.
    /// </summary>
    private IEnumerator EventB3()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The leading space is counted in Length just like any other character.
        textToSpeak = " And if you want to get home, you suppose you'll have to figure out how it works first.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        Textbox.SetActive(true);
        yield return new WaitForSeconds(2);
        nextbutton.SetActive(true);
        eventPos = 63;
    }
    private IEnumerator EventB4()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = " You open the first document and begin working through the instructions.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        Textbox.SetActive(true);
        yield return new WaitForSeconds(2);
        nextbutton.SetActive(true);
        eventPos = 64;
    }
    private IEnumerator EventB5()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "There are still things you can ask PIP to explain, organize, or help you understand.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        Textbox.SetActive(true);
        yield return new WaitForSeconds(2);
        nextbutton.SetActive(true);
        eventPos = 65;
    }
    private IEnumerator EventB6()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "But this time, you decide what you need before sending another request.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        Textbox.SetActive(true);
        yield return new WaitForSeconds(2);
        nextbutton.SetActive(true);
        eventPos = 66;
    }
    private IEnumerator EventB7()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You know you might not finish everything tonight. Maybe you'll have to wake up earlier and continue in the morning.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        Textbox.SetActive(true);
        yield return new WaitForSeconds(2);
        nextbutton.SetActive(true);
        eventPos = 67;
    }
    private IEnumerator EventB8()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "For now, you start with what you can do.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        Textbox.SetActive(true);
        yield return new WaitForSeconds(2);
        nextbutton.SetActive(true);
        // 68 is path B's last step number and leads to the same ending as path A.
        eventPos = 68;
    }
    /// <summary>
    /// Shared ending for both branches: it shows the fade overlay, waits 2 s and then loads the
    /// next scene. It sets no eventPos, so Next stays hidden until the scene is replaced.
    /// </summary>
    private IEnumerator Eventend()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2);
        // An int argument selects a scene by its build-settings index, so the destination depends
        // on the order of the scene list in the build.
        SceneManager.LoadScene(37);
    }
    /// <summary>
    /// Dispatches on eventPos with separate if statements rather than else-if. Only one of them
    /// fires per call, because each coroutine runs synchronously only up to its first yield and
    /// changes eventPos after later yields, when this method has already returned. Values with no
    /// branch, such as 0 or 61, do nothing.
    /// </summary>
    public void NextButton()
    {
        if (eventPos == 1)
        {
            // The intro sets 1, so the first Next press starts the first dialogue step.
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
        // Starts the choice; from here the path buttons, not Next, move the story on.
        if (eventPos == 16) // CHOICE a ro b
        {
            StartCoroutine(Event16());
        }
        // 50 is stored by EventA, so Next from here continues path A with EventA2. EventA itself
        // starts only from PathAButtonPressed.
        if (eventPos == 50) // Path A
        {
            StartCoroutine(EventA2());
        }
        if (eventPos == 51)
        {
            StartCoroutine(EventA3());
        }
        if (eventPos == 52)
        {
            StartCoroutine(EventA4());
        }
        if (eventPos == 53)
        {
            StartCoroutine(EventA5());
        }
        if (eventPos == 54)
        {
            StartCoroutine(EventA6());
        }
        // 60 is stored by EventB, so Next continues path B with EventB2. EventB itself starts only
        // from PathBButtonPressed.
        if (eventPos == 60)
        {
            StartCoroutine(EventB2());
        }
        // 62 follows directly after 60, matching the value EventB2 stores.
        if (eventPos == 62)
        {
            StartCoroutine(EventB3());
        }
        if (eventPos == 63)
        {
            StartCoroutine(EventB4());
        }
        if (eventPos == 64)
        {
            StartCoroutine(EventB5());
        }
        if (eventPos == 65)
        {
            StartCoroutine(EventB6());
        }
        if (eventPos == 66)
        {
            StartCoroutine(EventB7());
        }
        if (eventPos == 67)
        {
            StartCoroutine(EventB8());
        }
        // Path A's last value leads to the ending.
        if (eventPos == 55)
        {
            StartCoroutine(Eventend());
        }
        // Path B's last value leads to the same ending coroutine.
        if (eventPos == 68)
        {
            StartCoroutine(Eventend());
        }
    }
}
