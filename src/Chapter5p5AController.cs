/*
 * Plays a scripted scene as a chain of Unity coroutines. Start runs an opening sequence that
 * reveals characters and prints a first line. After that, each call to NextButton starts the
 * coroutine picked by eventPos, and that coroutine shows one line of dialogue under a speaker
 * name. Every dialogue step hides nextbutton, writes its line into the Textbox's TMP_Text and sets
 * the static TextCreator.runTextPrint flag. It then waits until the character count copied from
 * TextCreator in Update equals the line's length, shows the button again and advances eventPos by
 * one. When eventPos reaches 31, NextButton starts Eventend, which activates a fade-out and loads
 * scene build index 36 two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

/// <summary>
/// All dialogue state lives in this component's fields plus the static TextCreator members it reads
/// and writes. There is one coroutine per step, and the number in each method name matches the
/// eventPos value that makes NextButton start it.
/// </summary>
public class Chapter5p5AController : MonoBehaviour
{
    //object
    //---------------
    public GameObject fadeScreenIn;
    /// <summary>
    /// Shown two seconds after the scene starts, in the same frame the fade-in screen is hidden; no
    /// code here hides it again.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    /// <summary>
    /// Shown about 1.05 seconds after the opening line is flagged for printing, so it can appear
    /// while that line is still being printed.
    /// </summary>
    public GameObject charMC2;
    public GameObject Chngbg;
    /// <summary>
    /// Its TMP_Text receives each line in full before printing is flagged. Every step from EventOne
    /// onward reactivates it; calling SetActive(true) on an object that is already active changes
    /// nothing.
    /// </summary>
    public GameObject Textbox;
    //---------------

    //text
    // Serialized fields to show in the Inspector for debuggin purpose
    // Controls the text to speak
    [SerializeField]
    string textToSpeak;
    //---------------

    [SerializeField]
    int currenttextlenght;
    /// <summary>
    /// Per-frame copy of TextCreator.charCount. Each step compares it with currenttextlenght, the
    /// length of the line just assigned, to decide that the line has finished printing.
    /// </summary>
    [SerializeField]
    int textlenght;
    /// <summary>
    /// Activated only in the opening sequence, just before the first line is assigned.
    /// </summary>
    [SerializeField]
    GameObject maintextobject;
    /// <summary>
    /// Kept inactive while a line prints and reactivated half a second after the line completes, so
    /// it is visible only between lines.
    /// </summary>
    [SerializeField]
    GameObject nextbutton;
    /// <summary>
    /// Step selector read by NextButton. It stays 0 until the opening line finishes, then holds the
    /// number of the next step to run, from 1 to 31. Each step assigns it only after its first
    /// yield.
    /// </summary>
    [SerializeField]
    int eventPos;
    /// <summary>
    /// Speaker label; each step writes its own name into this TMP_Text before its line, so a name
    /// never carries over by default.
    /// </summary>
    [SerializeField]
    GameObject Charname;
    /// <summary>
    /// Activated by Eventend, two seconds before the next scene is loaded.
    /// </summary>
    [SerializeField]
    GameObject FadeOut;


    /// <summary>
    /// Copies the counter every frame; the WaitUntil conditions in the steps read only this copy,
    /// never TextCreator directly.
    /// </summary>
    private void Update()
    {
        textlenght = TextCreator.charCount;
    }

    /// <summary>
    /// Starts the opening sequence; nothing else in this class begins the chain.
    /// </summary>
    private void Start()
    {
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// Timeline from scene start: fade-in hidden and charMC1 shown at 2 s, first line flagged at 4
    /// s, charMC2 shown at about 5.05 s, then a wait for the line to finish. This sequence never
    /// writes Charname, so the label keeps whatever text the scene gives it until EventOne.
    /// </summary>
    IEnumerator EventStarter()
    {
        yield return new WaitForSeconds(2);
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);
        yield return new WaitForSeconds(2);



        maintextobject.SetActive(true);
        // The line is written to the text component and its length is stored before printing is
        // flagged, so the completion check always has the right target.
        textToSpeak = "You land on the floor with a full thud.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Target for the wait below: "You land on the floor with a full thud." is 39 characters,
        // so the check passes when the copied count reaches 39.
        currenttextlenght = textToSpeak.Length;
        // The flag is raised only after the text and target length are in place, so whatever
        // TextCreator does when it sees the flag works on the new line.
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        // Together with the 0.05 s wait above, about 1.05 s pass after the flag is raised before
        // charMC2 appears and the completion check starts.
        yield return new WaitForSeconds(1);
        charMC2.SetActive(true);
        // Only the count is compared, not the content, so the wait ends on the first frame the
        // copied count equals the target.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        // Shown half a second after the line completes, so the button never appears while a line
        // is still printing.
        nextbutton.SetActive(true);

        // Set last, once the button is visible, so the next NextButton call starts EventOne.
        eventPos = 1;
    }

    /// <summary>
    /// Pattern shared by every step up to EventThirty: hide the button, set the speaker and line,
    /// flag printing, wait 1.05 s, wait until the copied count matches, wait 0.5 s, show the
    /// button, then advance eventPos. This step writes the speaker as "MC  " with two trailing
    /// spaces; later steps write "MC" or "PIP".
    /// </summary>
    IEnumerator EventOne()
    {
        // Hidden before anything else, so the button is not visible while this line prints.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC  ";


        textToSpeak = "Your desk is exactly as you left it.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // "Your desk is exactly as you left it." is 36 characters, so the wait below ends when the
        // copied count reaches 36.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        // Unlike the opening sequence, nothing happens during the 1.05 s before this check; the
        // pause only delays when completion is first tested.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        // Assigned after the yields, so when NextButton started this coroutine, its later checks
        // still saw 1 and started nothing else in the same call.
        eventPos = 2;
    }

    /// <summary>
    /// Same flow as EventOne, with the speaker label normalised to "MC".
    /// </summary>
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "The scattered papers, unfinished assignments, textbooks, and empty cups are still there.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 3;
    }

    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "Your computer monitor remains on, displaying the same collection of unfinished tasks.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 4;
    }

    /// <summary>
    /// Same flow; the short line means the wait for completion is brief once printing starts.
    /// </summary>
    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "For a moment, you just sit there.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 5;
    }

    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        // A single ellipsis character, so the target length is 1 and the wait ends as soon as the
        // copied count reaches 1.
        textToSpeak = "…";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 6;
    }

    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "I'm back?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 7;
    }

    IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "You look around, half-expecting the walls to start flickering or another machine to appear out of nowhere.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 8;
    }

    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "Nothing happens.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // "Nothing happens." gives a target length of 16.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 9;
    }

    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "You glance towards your desk. PIP is still there, its screen dark.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 10;
    }

    /// <summary>
    /// Same flow; "You pick it up carefully." gives a target length of 25.
    /// </summary>
    IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "You pick it up carefully.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 11;
    }

    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "Hey. You still working?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 12;
    }

    IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "The screen lights up.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 13;
    }

    /// <summary>
    /// First step with "PIP" as speaker. The next step writes "MC" again, because each step sets
    /// the name itself.
    /// </summary>
    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";


        textToSpeak = "Hello! How may I assist you today?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 14;
    }

    /// <summary>
    /// Back to "MC" after the PIP line, since the label is overwritten every step.
    /// </summary>
    IEnumerator EventFourteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "You stare at it for a moment.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 15;
    }

    IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        // Same single ellipsis character as EventFive, so the target length is 1.
        textToSpeak = "…";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 16;
    }

    IEnumerator EventSixteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "You're back.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // "You're back." gives a target of 12; only the count matters, so the apostrophe counts as
        // one character like any other.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 17;
    }

    /// <summary>
    /// Second of the two steps spoken by "PIP"; all other steps write "MC".
    /// </summary>
    IEnumerator EventSeventeen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";


        textToSpeak = "I am ready to assist with your requests.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 18;
    }

    IEnumerator EventEighteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "You place PIP back on the desk.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 19;
    }

    /// <summary>
    /// Same flow; only the line and the next eventPos value differ from the steps around it.
    /// </summary>
    IEnumerator EventNineteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "Everything seems normal again. Your assignments are still unfinished.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 20;
    }

    IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "Your deadlines haven't changed. And the argument you heard earlier hasn't magically disappeared.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 21;
    }

    IEnumerator EventTwentyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You haven't exactly returned to a better situation.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 22;
    }

    IEnumerator EventTwentyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "But something is different.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // "But something is different." gives a target length of 27.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 23;
    }

    IEnumerator EventTwentyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "You look at the list of tasks on your monitor.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 24;
    }

    IEnumerator EventTwentyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "Before, all you could think about was how quickly you could get everything done.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 25;
    }

    /// <summary>
    /// Same flow; it advances eventPos to 26.
    /// </summary>
    IEnumerator EventTwentyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "Now, you can't help remembering the City and everything that kept it running.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 26;
    }

    IEnumerator EventTwentySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "The electricity powering the servers.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 27;
    }

    IEnumerator EventTwentySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "The water used to cool them.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 28;
    }

    IEnumerator EventTwentyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "The materials needed to produce the hardware. The devices eventually left behind.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 29;
    }

    IEnumerator EventTwentyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "You never saw any of that when you sent a prompt.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        eventPos = 30;
    }

    /// <summary>
    /// Last dialogue step. Setting eventPos to 31 makes the next NextButton call run Eventend
    /// instead of another line.
    /// </summary>
    IEnumerator EventThirty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "But it was there all along.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        nextbutton.SetActive(true);

        // From 31 on, NextButton starts only Eventend.
        eventPos = 31;
    }

    /// <summary>
    /// Closing step: it prints no text and does not flag TextCreator. It shows FadeOut, waits two
    /// seconds, then loads another scene.
    /// </summary>
    IEnumerator Eventend()
    {
        // Already 31 when NextButton starts this coroutine. It is assigned before the first yield,
        // but the value is unchanged and the 31 check is the last one in NextButton, so no other
        // branch fires.
        eventPos = 31;

        // The button stays hidden from here on, since the scene is about to be replaced.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);

        // Gives the FadeOut object two seconds to play before the scene changes.
        yield return new WaitForSeconds(2);
        // SceneManager.LoadScene(int) loads by build index, so the result depends on the scene
        // order in the build settings; the current scene is replaced.
        SceneManager.LoadScene(36);
    }

    /// <summary>
    /// Starts the coroutine for the current eventPos. The checks are separate ifs, not else-if, so
    /// a step that changed eventPos before its first yield would also trigger a later check in the
    /// same call. Every step here changes it only after yielding, so one call starts one step.
    /// While eventPos is 0, during the opening sequence, no branch matches and the call does
    /// nothing.
    /// </summary>
    public void NextButton()
    {
        // eventPos first becomes 1 when EventStarter finishes.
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
        if (eventPos == 27)
        {
            StartCoroutine(EventTwentySeven());
        }
        if (eventPos == 28)
        {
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
        // Reached after EventThirty sets 31; Eventend keeps the value at 31.
        if (eventPos == 31)
        {
            StartCoroutine(Eventend());
        }
    }
}
