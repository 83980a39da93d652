/*
 * Plays a fixed run of narration and dialogue lines, one line per button press, and then loads
 * another scene. Start launches EventStarter, which clears the fade-in screen, shows the first
 * line and sets eventPos to 1. Each later press goes through NextButton, which starts the
 * coroutine that matches eventPos. Each line coroutine writes its text into the Textbox label,
 * raises the static TextCreator.runTextPrint flag and waits until the count that Update copies
 * from TextCreator.charCount equals the line's Length. It then shows the next button and raises
 * eventPos by one. The run ends at Event91, which shows the fade-out object and loads scene build
 * index 9.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// eventPos is the only routing state. It names the coroutine the next press will start, and each
/// coroutine raises it by one only after its text has finished and its button is back, so presses
/// and coroutines stay in step without any queue.
/// </summary>
public class PrologueFinalPart2 : MonoBehaviour
{
    /// <summary>
    /// Fade-in overlay that EventStarter hides 2 seconds after Start. Nothing in this class turns
    /// it back on.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Enabled by EventThree in the same frame that charaAnim is disabled, so one object replaces
    /// the other partway through that line.
    /// </summary>
    public GameObject charMC1;
    /// <summary>
    /// Disabled in EventThree about 2.05 s after the press that started it, whether or not that
    /// line has finished printing.
    /// </summary>
    public GameObject charaAnim;
    /// <summary>
    /// Enabled at the end of EventOne and disabled again at the start of EventFortySix, where
    /// charaAnim2 takes its place.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Turned on only in EventFortySix, in the same frame charMC2 is turned off and before that
    /// line's text is assigned.
    /// </summary>
    public GameObject charaAnim2;
    /// <summary>
    /// Holds the TMP_Text that each line is written into. Every line coroutine re-activates it
    /// before writing, so a line still shows if the object was inactive when the press came.
    /// </summary>
    public GameObject Textbox;
    /// <summary>
    /// The line currently being printed. It is serialized, so it shows in the Inspector, but every
    /// line coroutine overwrites it before it is read.
    /// </summary>
    [SerializeField] private string textToSpeak;
    /// <summary>
    /// Target count for the current line: the Length of textToSpeak in UTF-16 units. Each em dash
    /// counts as one, so "Reque—" gives 6.
    /// </summary>
    [SerializeField] private int currenttextlenght;
    /// <summary>
    /// Per-frame copy of TextCreator.charCount made in Update. The waits compare this copy, so any
    /// Inspector edit to it is replaced within a frame.
    /// </summary>
    [SerializeField] private int textlenght;
    /// <summary>
    /// Enabled by EventStarter 4 seconds after Start, before the first line is written. No
    /// coroutine here disables it.
    /// </summary>
    [SerializeField] private GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of every line and shown again in the same frame that eventPos is raised.
    /// This stops a second press from starting the same line while it is still printing.
    /// </summary>
    [SerializeField] private GameObject nextbutton;
    /// <summary>
    /// Selects the coroutine for the next press: 1 to 91 pick EventOne through Event91. Any other
    /// value, including the default 0 before EventStarter finishes, makes a press do nothing but
    /// log.
    /// </summary>
    [SerializeField] private int eventPos;
    /// <summary>
    /// Speaker label. Each line coroutine sets it to "MC" or "PIP", while EventStarter leaves
    /// whatever text the scene gave it.
    /// </summary>
    [SerializeField] private GameObject Charname;
    /// <summary>
    /// Enabled only by Event91, 2 seconds before the scene change.
    /// </summary>
    [SerializeField] private GameObject FadeOut;

    /// <summary>
    /// In Unity's frame loop, Update runs before WaitUntil predicates are checked, so the waits
    /// below see a count taken in the current frame.
    /// </summary>
    private void Update()
    {
        textlenght = TextCreator.charCount;
    }

    /// <summary>
    /// Launches the opening sequence as a coroutine so its timed waits run across frames instead of
    /// blocking.
    /// </summary>
    void Start()
    {
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// Opening line. The button can appear no sooner than 5.55 s after Start (2 + 2 + 0.05 + 1 +
    /// 0.5), and later if printing takes longer than the fixed waits.
    /// </summary>
    IEnumerator EventStarter()
    {
        yield return new WaitForSeconds(2f);
        // The fade-in is removed first, and the second 2-second pause keeps the text box hidden
        // until the screen has had time to clear.
        fadeScreenIn.SetActive(false);
        yield return new WaitForSeconds(2f);

        // The speaker label is not set here, unlike every later line, so it keeps its scene value
        // for this first line.
        maintextobject.SetActive(true);
        //first text           
        textToSpeak = "Just as you're about to rest your head against your desk, a sudden flicker catches your attention.";
        // The text is assigned in full before printing starts. currenttextlenght is taken from the
        // same string, here 98 characters, which is the count the wait below needs
        // TextCreator.charCount to reach.
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        // This static flag is the only signal sent to TextCreator. It is raised after the text and
        // its length are in place, so both are ready when the flag is next read.
        TextCreator.runTextPrint = true;
        // The 0.05 s and 1 s waits run back to back, so at least 1.05 s passes before the count is
        // checked, whatever the line's length.
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        // The match must be exact, not at-least: if TextCreator.charCount never equals 98, this
        // coroutine stays suspended and the next button never appears.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        // The button is shown in the same frame that eventPos becomes 1, so no press can arrive
        // between the two.
        nextbutton.SetActive(true);
        eventPos = 1;
    }

    /// <summary>
    /// Runs when a press comes with eventPos at 1. It prints a 24-character line, and on completion
    /// it also enables charMC2, which stays on until EventFortySix.
    /// </summary>
    IEnumerator EventOne()
    {
        // Hiding the button first blocks repeat presses for the whole line. eventPos is still 1
        // until the end, so a second press before then would start this same line again.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Your monitor goes black.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Recomputed for each line because the wait compares against the string actually assigned,
        // here 24.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        // This first yield keeps NextButton's chain of ifs to one match. eventPos changes only
        // after it, and StartCoroutine returns to the caller here, so no later branch in the same
        // call can fire.
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        // Enabled in the same frame as the button, so it appears together with the prompt to
        // continue rather than during printing.
        charMC2.SetActive(true);

        eventPos = 2;
    }

    /// <summary>
    /// At eventPos 2 this prints "...Huh?", which is 7 characters, so the count must reach exactly
    /// 7. If printing ends before the fixed waits do, a short line like this takes about 1.55 s
    /// from press to button.
    /// </summary>
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "...Huh?";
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

    /// <summary>
    /// The only line besides EventFortySix that switches scene objects, and the only one that does
    /// it while printing. After 2.05 s it swaps charaAnim for charMC1, then waits for the count as
    /// usual before setting eventPos to 4.
    /// </summary>
    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You lift your head. The lights on your computer blink erratically before returning to normal. PIP's screen, however, has gone completely dark.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        // An extra second beyond the usual 1 s, so the swap below happens 2.05 s after the press.
        yield return new WaitForSeconds(1f);
        charaAnim.SetActive(false);
        charMC1.SetActive(true);
        // If printing has already finished by the swap, this passes at once and the button follows
        // 0.5 s later, for a minimum of 2.55 s on this line.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 4;
    }

    /// <summary>
    /// At eventPos 4 this prints "PIP?", 4 characters, under the "MC" label, and leaves eventPos at
    /// 5.
    /// </summary>
    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP?";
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

    /// <summary>
    /// At eventPos 5 this prints "No response.", 12 characters including the space and full stop,
    /// and sets eventPos to 6.
    /// </summary>
    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "No response.";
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

    /// <summary>
    /// At eventPos 6 this prints a 74-character line. A longer line can hold the button back past
    /// the 1.55 s floor, because the count check waits for the whole line to print.
    /// </summary>
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You wait a moment, expecting the usual little greeting to appear. Nothing.";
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

    /// <summary>
    /// At eventPos 7 this prints a 31-character line. The apostrophe counts as one character like
    /// any other.
    /// </summary>
    IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Hey. Don't tell me you crashed.";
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

    /// <summary>
    /// At eventPos 8 this prints "You tap the top of the device.", 30 characters, and sets eventPos
    /// to 9.
    /// </summary>
    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You tap the top of the device.";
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

    /// <summary>
    /// At eventPos 9 this prints "Come on. Not now.", 17 characters: two 8-character sentences plus
    /// the space between them.
    /// </summary>
    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Come on. Not now.";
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

    /// <summary>
    /// At eventPos 10 this prints a 129-character line, one of the longer ones, so its pace is set
    /// mostly by how fast TextCreator's count climbs to 129.
    /// </summary>
    IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A faint buzzing sound comes from within PIP. Its screen briefly lights up, displaying a distorted version of its usual interface.";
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

    /// <summary>
    /// First line under the "PIP" label, at eventPos 11. "Reque— reque— request pro—" is 26
    /// characters, with each em dash counted as one.
    /// </summary>
    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // The label is set before the text, so the speaker name changes in the same frame that the
        // new line is assigned.
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Reque— reque— request pro—";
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

    /// <summary>
    /// At eventPos 12 the label goes back to "MC" for "The screen glitches again.", which is 26
    /// characters, the same length as the line before.
    /// </summary>
    IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The screen glitches again.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        // The previous line was also 26 characters, so this match can tell the two prints apart
        // only if TextCreator.charCount has moved off 26 by the time the 1.05 s of waits ends.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 13;
    }

    /// <summary>
    /// At eventPos 13 this prints "What?", 5 characters, and sets eventPos to 14.
    /// </summary>
    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "What?";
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

    /// <summary>
    /// At eventPos 14 this prints a 59-character line made of two sentences, and sets eventPos to
    /// 15.
    /// </summary>
    IEnumerator EventFourteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You unplug its charging cable and plug it back in. Nothing.";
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

    /// <summary>
    /// At eventPos 15 this prints "Seriously?", 10 characters.
    /// </summary>
    IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Seriously?";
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

    /// <summary>
    /// At eventPos 16 this prints "You press the power button.", 27 characters, and sets eventPos
    /// to 17.
    /// </summary>
    IEnumerator EventSixteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You press the power button.";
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

    /// <summary>
    /// At eventPos 17 this prints "Nothing.", 8 characters.
    /// </summary>
    IEnumerator EventSeventeen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Nothing.";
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

    /// <summary>
    /// At eventPos 18 this prints "You try again.", 14 characters.
    /// </summary>
    IEnumerator EventEighteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You try again.";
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

    /// <summary>
    /// At eventPos 19 this prints "Still nothing.", 14 characters, the same as the line before, so
    /// the exact-match wait again depends on TextCreator.charCount having left 14 before it is
    /// checked.
    /// </summary>
    IEnumerator EventNineteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Still nothing.";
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

    /// <summary>
    /// At eventPos 20 this prints a 70-character line and sets eventPos to 21.
    /// </summary>
    IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You stare at the little device, almost expecting it to explain itself.";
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

    /// <summary>
    /// At eventPos 21 this prints another 70-character line. As with the other equal-length pairs,
    /// the exact-match wait relies on the count having changed from 70 during the 1.05 s of fixed
    /// waits.
    /// </summary>
    IEnumerator EventTwentyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Of all the things that could've gone wrong tonight, it had to be this.";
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

    /// <summary>
    /// At eventPos 22 this prints "Oh, you've got to be kidding me.", 32 characters.
    /// </summary>
    IEnumerator EventTwentyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Oh, you've got to be kidding me.";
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

    /// <summary>
    /// At eventPos 23 this prints a four-sentence line. However long it is, the count must match
    /// its full Length before the button returns.
    /// </summary>
    IEnumerator EventTwentyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You turn the device over, inspecting its battery compartment. Perhaps it's just a loose connection. Maybe it overheated. Maybe it needs a restart.";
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

    /// <summary>
    /// At eventPos 24 this prints a 45-character line and sets eventPos to 25.
    /// </summary>
    IEnumerator EventTwentyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Whatever it is, you don't have time for this.";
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

    /// <summary>
    /// At eventPos 25 this prints a two-sentence line. The button waits for the whole string, not
    /// for the first sentence.
    /// </summary>
    IEnumerator EventTwentyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Your eyes dart toward the clock. The minutes keep passing, and the assignments on your screen remain unfinished.";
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

    /// <summary>
    /// At eventPos 26 this prints one sentence and sets eventPos to 27.
    /// </summary>
    IEnumerator EventTwentySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You can practically hear your parents' conversation replaying in your head.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 27;
    }

    /// <summary>
    /// At eventPos 27 this prints "Private school money doesn't grow on trees.", 43 characters.
    /// </summary>
    IEnumerator EventTwentySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Private school money doesn't grow on trees.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 28;
    }

    /// <summary>
    /// At eventPos 28 this prints "You press the power button again.", 33 characters: the
    /// 27-character line from EventSixteen without its full stop, plus " again.".
    /// </summary>
    IEnumerator EventTwentyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You press the power button again.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 29;
    }

    /// <summary>
    /// At eventPos 29 this prints "Come on. Just work.", 19 characters.
    /// </summary>
    IEnumerator EventTwentyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Come on. Just work.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 30;
    }

    /// <summary>
    /// At eventPos 30 this prints one of the longest lines, four sentences. Its minimum time is
    /// still 1.55 s only if printing ends within the fixed waits.
    /// </summary>
    IEnumerator EventThirty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You check the charging cable. Wiggle it around. Try another outlet. You even take out the batteries and put them back in, hoping that something as simple as that will fix the problem.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 31;
    }

    /// <summary>
    /// At eventPos 31 this prints one sentence and sets eventPos to 32.
    /// </summary>
    IEnumerator EventThirtyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "It's almost embarrassing how much you're relying on a little plastic box right now.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 32;
    }

    /// <summary>
    /// At eventPos 32 this prints a 56-character line.
    /// </summary>
    IEnumerator EventThirtyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "But then again, it's not like you have much of a choice.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 33;
    }

    /// <summary>
    /// At eventPos 33 this prints "PIP? Hello?", 11 characters. This is the "MC" speaker, not the
    /// PIP label.
    /// </summary>
    IEnumerator EventThirtyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP? Hello?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 34;
    }

    /// <summary>
    /// At eventPos 34 this prints "A faint light flickers beneath its screen.", 42 characters.
    /// </summary>
    IEnumerator EventThirtyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A faint light flickers beneath its screen.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 35;
    }

    /// <summary>
    /// At eventPos 35 this prints "There you go. Come on.", 22 characters.
    /// </summary>
    IEnumerator EventThirtyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "There you go. Come on.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 36;
    }

    /// <summary>
    /// At eventPos 36 this prints "The light disappears.", 21 characters.
    /// </summary>
    IEnumerator EventThirtySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The light disappears.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 37;
    }

    /// <summary>
    /// At eventPos 37 this prints "You stare at it.", 16 characters.
    /// </summary>
    IEnumerator EventThirtySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You stare at it.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 38;
    }

    /// <summary>
    /// At eventPos 38 this prints ". . .", 5 characters, because the spaces count. The same string
    /// is used again at eventPos 84 and 90.
    /// </summary>
    IEnumerator EventThirtyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ". . .";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 39;
    }

    /// <summary>
    /// At eventPos 39 this prints "You slam it against the desk.", 29 characters.
    /// </summary>
    IEnumerator EventThirtyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You slam it against the desk.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 40;
    }

    /// <summary>
    /// At eventPos 40 this prints "JUST WORK!", 10 characters. Case does not affect Length.
    /// </summary>
    IEnumerator EventForty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "JUST WORK!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 41;
    }

    /// <summary>
    /// At eventPos 41 this prints "A sharp spark bursts from its casing.", 37 characters.
    /// </summary>
    IEnumerator EventFortyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A sharp spark bursts from its casing.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 42;
    }

    /// <summary>
    /// At eventPos 42 this prints "You immediately recoil.", 23 characters.
    /// </summary>
    IEnumerator EventFortyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You immediately recoil.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 43;
    }

    /// <summary>
    /// At eventPos 43 this prints "Oh...no", 7 characters. The three dots are separate characters,
    /// with no trailing punctuation.
    /// </summary>
    IEnumerator EventFortyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Oh...no";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 44;
    }

    /// <summary>
    /// At eventPos 44 this prints "For a moment, nothing happens.", 30 characters.
    /// </summary>
    IEnumerator EventFortyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "For a moment, nothing happens.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 45;
    }

    /// <summary>
    /// At eventPos 45 this prints a 51-character line and sets eventPos to 46.
    /// </summary>
    IEnumerator EventFortyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Then, a low mechanical hum begins to fill the room.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 46;
    }

    /// <summary>
    /// At eventPos 46 this swaps charMC2 for charaAnim2 before assigning the 35-character text, so
    /// the new object is visible for the whole line rather than appearing after it.
    /// </summary>
    IEnumerator EventFortySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP's screen flickers back to life.";
        // The two activations sit between the text field and the label write, but no yield comes
        // before them, so both land in the same frame as the new text.
        charMC2.SetActive(false);
        charaAnim2.SetActive(true);
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 47;
    }

    /// <summary>
    /// Second "PIP" line, at eventPos 47. "Reque—" is 6 characters, counting the em dash as one.
    /// </summary>
    IEnumerator EventFortySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Reque—";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 48;
    }

    /// <summary>
    /// At eventPos 48 the label returns to "MC" for a long two-sentence line. It sets eventPos to
    /// 49.
    /// </summary>
    IEnumerator EventFortyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Its familiar face appears, except something is terribly wrong. Its features stretch and distort, its eyes replaced by two spinning rings of static.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 49;
    }

    /// <summary>
    /// At eventPos 49 this prints "PIP...?", 7 characters, under the "MC" label.
    /// </summary>
    IEnumerator EventFortyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP...?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 50;
    }

    /// <summary>
    /// At eventPos 50 this prints a 61-character line.
    /// </summary>
    IEnumerator EventFifty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You lean closer, unsure whether to reach for it or back away.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 51;
    }

    /// <summary>
    /// At eventPos 51 this prints a one-sentence line with commas, and sets eventPos to 52.
    /// </summary>
    IEnumerator EventFiftyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The device emits another buzz. Its screen flashes white, then black, then white again.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 52;
    }

    /// <summary>
    /// Third "PIP" line, at eventPos 52: "Request accepted.", 17 characters.
    /// </summary>
    IEnumerator EventFiftyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Request accepted.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 53;
    }

    /// <summary>
    /// At eventPos 53 the label is back to "MC" for a two-sentence line, and eventPos moves to 54.
    /// </summary>
    IEnumerator EventFiftyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The computer monitor behind it begins to flicker. Every open document starts displaying the same line of text.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 54;
    }

    /// <summary>
    /// At eventPos 54 this prints one long sentence.
    /// </summary>
    IEnumerator EventFiftyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "One after another, the windows multiply, overlapping until the entire screen is filled.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 55;
    }

    /// <summary>
    /// At eventPos 55 this prints "The words repeat.", 17 characters.
    /// </summary>
    IEnumerator EventFiftyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The words repeat.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 56;
    }

    /// <summary>
    /// At eventPos 56 this prints "Again.", 6 characters.
    /// </summary>
    IEnumerator EventFiftySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Again.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 57;
    }

    /// <summary>
    /// At eventPos 57 this prints "And again.", 10 characters.
    /// </summary>
    IEnumerator EventFiftySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "And again.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 58;
    }

    /// <summary>
    /// Same string as EventFiftySeven, at eventPos 58. Both are 10 characters, so the wait here
    /// only separates the two prints if TextCreator.charCount has dropped below 10 before the
    /// check. On success it sets eventPos to 59.
    /// </summary>
    IEnumerator EventFiftyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "And again.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 59;
    }

    /// <summary>
    /// At eventPos 59 this prints "OBJECTIVE: Finish your homework.", 32 characters.
    /// </summary>
    IEnumerator EventFiftyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "OBJECTIVE: Finish your homework.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 60;
    }

    /// <summary>
    /// At eventPos 60 this prints a 61-character line. The closing parenthesis after the full stop
    /// is counted too.
    /// </summary>
    IEnumerator EventSixty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "OBJECTIVE: Finish your homework (through any means possible.)";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 61;
    }

    /// <summary>
    /// At eventPos 61 this prints the longest repeated line: 11 characters for "OBJECTIVE: ", then
    /// seven 21-character copies of "Finish your homework." with six spaces between them, 11 + 147
    /// + 6 = 164.
    /// </summary>
    IEnumerator EventSixtyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "OBJECTIVE: Finish your homework. Finish your homework. Finish your homework. Finish your homework. Finish your homework. Finish your homework. Finish your homework.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 62;
    }

    /// <summary>
    /// At eventPos 62 this prints "What the hell?!", 15 characters.
    /// </summary>
    IEnumerator EventSixtyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "What the hell?!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 63;
    }
    /// <summary>
    /// At eventPos 63 this prints a two-sentence line and sets eventPos to 64.
    /// </summary>
    IEnumerator EventSixtyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The desk lamp flickers. The air begins to vibrate, and loose sheets of paper slide across the desk toward PIP.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 64;
    }

    /// <summary>
    /// At eventPos 64 this prints one long sentence.
    /// </summary>
    IEnumerator EventSixtyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You push yourself away from the table, but the chair catches against the edge of your bed.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 65;
    }

    /// <summary>
    /// At eventPos 65 this prints "Something is wrong. Terribly wrong.", 35 characters.
    /// </summary>
    IEnumerator EventSixtyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Something is wrong. Terribly wrong.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 66;
    }

    /// <summary>
    /// At eventPos 66 this prints a two-sentence line and sets eventPos to 67.
    /// </summary>
    IEnumerator EventSixtySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The light coming from PIP's screen grows brighter, but its center remains impossibly dark. It almost looks like a hole cut into the room itself.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 67;
    }

    /// <summary>
    /// At eventPos 67 this prints "PIP! Shut down!", 15 characters, as the "MC" speaker.
    /// </summary>
    IEnumerator EventSixtySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP! Shut down!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 68;
    }

    /// <summary>
    /// Fourth and last "PIP" line, at eventPos 68: "Processing.", 11 characters.
    /// </summary>
    IEnumerator EventSixtyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Processing.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 69;
    }

    /// <summary>
    /// At eventPos 69 the label returns to "MC" for a two-sentence line.
    /// </summary>
    IEnumerator EventSixtyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Its screen expands into a dark, spiraling void. The light from your monitor bends toward it, as if something is pulling the entire room inward.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 70;
    }

    /// <summary>
    /// At eventPos 70 this prints one sentence and sets eventPos to 71.
    /// </summary>
    IEnumerator EventSeventy()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Your notebooks, pens, and scattered papers begin to disappear into the distortion.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 71;
    }

    /// <summary>
    /// At eventPos 71 this prints one sentence and sets eventPos to 72.
    /// </summary>
    IEnumerator EventSeventyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You reach for the edge of your desk, trying to keep yourself from being dragged along.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 72;
    }

    /// <summary>
    /// At eventPos 72 this prints one long sentence.
    /// </summary>
    IEnumerator EventSeventyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "For a split second, you wonder if this is what happens when technology finally decides it's had enough of you.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 73;
    }

    /// <summary>
    /// At eventPos 73 this prints "A ridiculous thought.", 21 characters.
    /// </summary>
    IEnumerator EventSeventyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A ridiculous thought.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 74;
    }

    /// <summary>
    /// At eventPos 74 this prints "But then your chair slides forward.", 35 characters.
    /// </summary>
    IEnumerator EventSeventyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "But then your chair slides forward.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 75;
    }

    /// <summary>
    /// At eventPos 75 this prints "NO, NO, NO—", 11 characters: three 2-letter words, two commas,
    /// two spaces and one em dash.
    /// </summary>
    IEnumerator EventSeventyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "NO, NO, NO—";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 76;
    }

    /// <summary>
    /// At eventPos 76 this prints a two-sentence line.
    /// </summary>
    IEnumerator EventSeventySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You grab the edge of your desk with both hands. Your fingers slip against the smooth surface.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 77;
    }

    /// <summary>
    /// At eventPos 77 this prints a line whose em dash is one character in the 1:1 count that
    /// TextCreator.charCount must match.
    /// </summary>
    IEnumerator EventSeventySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The room stretches around you. The familiar walls, the desk lamp, the pile of laundry you've been meaning to put away—all of it begins to distort.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 78;
    }

    /// <summary>
    /// At eventPos 78 this prints one sentence and sets eventPos to 79.
    /// </summary>
    IEnumerator EventSeventyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You try to call for help, but your voice gets swallowed by the mechanical noise.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 79;
    }

    /// <summary>
    /// At eventPos 79 this prints one sentence and sets eventPos to 80.
    /// </summary>
    IEnumerator EventSeventyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "And just like that, everything you've been trying so hard to finish is pulled away from you.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 80;
    }

    /// <summary>
    /// At eventPos 80 this prints one sentence and sets eventPos to 81.
    /// </summary>
    IEnumerator EventEighty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The last thing you see is your computer monitor, its screen displaying one final message.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 81;
    }

    /// <summary>
    /// At eventPos 81 this prints "OBJECTIVE: FINISH YOUR HOMEWORK.", 32 characters, the same
    /// Length as the mixed-case line at eventPos 59.
    /// </summary>
    IEnumerator EventEightyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "OBJECTIVE: FINISH YOUR HOMEWORK.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 82;
    }

    /// <summary>
    /// At eventPos 82 this prints "And then—", 9 characters, ending in an em dash.
    /// </summary>
    IEnumerator EventEightyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "And then—";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 83;
    }

    /// <summary>
    /// At eventPos 83 this prints "Everything goes dark.", 21 characters.
    /// </summary>
    IEnumerator EventEightyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Everything goes dark.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 84;
    }

    /// <summary>
    /// At eventPos 84 this prints ". . .", 5 characters.
    /// </summary>
    IEnumerator EventEightyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ". . .";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 85;
    }

    /// <summary>
    /// At eventPos 85 this prints a two-part line and sets eventPos to 86.
    /// </summary>
    IEnumerator EventEightyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "For a while, there is nothing. No sound, no light, no familiar hum of your computer.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 86;
    }

    /// <summary>
    /// At eventPos 86 this prints two sentences and sets eventPos to 87.
    /// </summary>
    IEnumerator EventEightySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You can't tell whether your eyes are open or closed. You can't even tell if you're still sitting in your room.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 87;
    }

    /// <summary>
    /// At eventPos 87 this prints one sentence and sets eventPos to 88.
    /// </summary>
    IEnumerator EventEightySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Then, somewhere in the distance, a mechanical hum begins to return.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 88;
    }

    /// <summary>
    /// At eventPos 88 this prints "Something is powering on.", 25 characters.
    /// </summary>
    IEnumerator EventEightyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Something is powering on.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 89;
    }

    /// <summary>
    /// At eventPos 89 this prints "Something is waiting for a request.", 35 characters.
    /// </summary>
    IEnumerator EventEightyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Something is waiting for a request.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 90;
    }

    /// <summary>
    /// Last printed line, at eventPos 90: ". . .", 5 characters. It leaves eventPos at 91, so the
    /// next press goes to Event91.
    /// </summary>
    IEnumerator EventNinety()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ". . .";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 91;
    }

    /// <summary>
    /// Final step. It writes no text and does not wait on TextCreator: it hides the button, shows
    /// FadeOut and changes scene after a fixed delay.
    /// </summary>
    IEnumerator Event91()
    {
      eventPos = 91;
      nextbutton.SetActive(false);
      Textbox.SetActive(true);
      // FadeOut is shown first so that the 2-second wait below gives it time to play before the
      // scene is replaced.
      FadeOut.SetActive(true);

      // The delay is fixed and does not depend on the fade object's own timing.
      yield return new WaitForSeconds(2);

      // Loads by build index, so the target depends on the scene order in the build settings. The
      // default Single mode unloads the current scene, and this component with it.
      SceneManager.LoadScene(9);
    }



    /// <summary>
    /// Public dispatcher that starts the coroutine chosen by eventPos. Nothing in this class calls
    /// it. Events after the opening line start only through it.
    /// </summary>
    public void NextButton()
    {
        // Logs the position before dispatch, so the log shows which line each press asked for.
        Debug.Log("NEXT BUTTON PRESSED: " + eventPos);

        // The tests are separate ifs, not else-ifs. Each call still starts at most one coroutine,
        // because no line coroutine changes eventPos before its first yield, where StartCoroutine
        // returns control here.
        if (eventPos == 1)
            StartCoroutine(EventOne());

        // Branch N is reachable only after the coroutine that sets eventPos to N has passed its
        // count check and its 0.5 s pause.
        if (eventPos == 2)
            StartCoroutine(EventTwo());
        if (eventPos == 3)
            StartCoroutine(EventThree());
        if (eventPos == 4)
            StartCoroutine(EventFour());
        if (eventPos == 5)
            StartCoroutine(EventFive());
        if (eventPos == 6)
            StartCoroutine(EventSix());
        if (eventPos == 7)
            StartCoroutine(EventSeven());
        if (eventPos == 8)
            StartCoroutine(EventEight());
        if (eventPos == 9)
            StartCoroutine(EventNine());
        if (eventPos == 10)
            StartCoroutine(EventTen());
        if (eventPos == 11)
            StartCoroutine(EventEleven());
        if (eventPos == 12)
            StartCoroutine(EventTwelve());
        if (eventPos == 13)
            StartCoroutine(EventThirteen());
        if (eventPos == 14)
            StartCoroutine(EventFourteen());
        if (eventPos == 15)
            StartCoroutine(EventFifteen());
        if (eventPos == 16)
            StartCoroutine(EventSixteen());
        if (eventPos == 17)
            StartCoroutine(EventSeventeen());
        if (eventPos == 18)
            StartCoroutine(EventEighteen());
        if (eventPos == 19)
            StartCoroutine(EventNineteen());
        if (eventPos == 20)
            StartCoroutine(EventTwenty());
        if (eventPos == 21)
            StartCoroutine(EventTwentyOne());
        if (eventPos == 22)
            StartCoroutine(EventTwentyTwo());
        if (eventPos == 23)
            StartCoroutine(EventTwentyThree());
        if (eventPos == 24)
            StartCoroutine(EventTwentyFour());
        if (eventPos == 25)
            StartCoroutine(EventTwentyFive());
        if (eventPos == 26)
            StartCoroutine(EventTwentySix());
        if (eventPos == 27)
            StartCoroutine(EventTwentySeven());
        if (eventPos == 28)
            StartCoroutine(EventTwentyEight());
        if (eventPos == 29)
            StartCoroutine(EventTwentyNine());
        if (eventPos == 30)
            StartCoroutine(EventThirty());
        // The branches follow the same order as the coroutines. Adding a line in the middle means
        // renumbering every eventPos assignment after it, as well as these tests.
        if (eventPos == 31)
            StartCoroutine(EventThirtyOne());
        if(eventPos == 32)
            StartCoroutine(EventThirtyTwo());
        if(eventPos == 33)
            StartCoroutine(EventThirtyThree());
        if(eventPos == 34)
            StartCoroutine(EventThirtyFour());
        if(eventPos == 35)
            StartCoroutine(EventThirtyFive());
        if(eventPos == 36)
            StartCoroutine(EventThirtySix());
        if(eventPos == 37)
            StartCoroutine(EventThirtySeven());
        if(eventPos == 38)
            StartCoroutine(EventThirtyEight());
        if(eventPos == 39)
            StartCoroutine(EventThirtyNine());
        if(eventPos == 40)
            StartCoroutine(EventForty());
        if(eventPos == 41)
            StartCoroutine(EventFortyOne());
        if(eventPos == 42)
            StartCoroutine (EventFortyTwo());
        if(eventPos == 43)
            StartCoroutine(EventFortyThree());
        if(eventPos == 44)
            StartCoroutine(EventFortyFour());
        if(eventPos == 45)
            StartCoroutine(EventFortyFive());
        if(eventPos == 46)
            StartCoroutine(EventFortySix());
        if(eventPos == 47)
            StartCoroutine(EventFortySeven());
        if(eventPos == 48)
            StartCoroutine(EventFortyEight());
        if(eventPos == 49)
            StartCoroutine(EventFortyNine());
        if(eventPos == 50)
            StartCoroutine(EventFifty());
        if(eventPos == 51)
            StartCoroutine(EventFiftyOne());
        if(eventPos == 52)
            StartCoroutine(EventFiftyTwo());
        if(eventPos == 53)
            StartCoroutine(EventFiftyThree());
        if(eventPos == 54)
            StartCoroutine(EventFiftyFour());
        if(eventPos == 55)
            StartCoroutine(EventFiftyFive());
        if(eventPos == 56)
            StartCoroutine(EventFiftySix());
        if(eventPos == 57)
            StartCoroutine(EventFiftySeven());
        if(eventPos == 58)
            StartCoroutine(EventFiftyEight());
        if(eventPos == 59)
            StartCoroutine(EventFiftyNine());
        if(eventPos == 60)
            StartCoroutine(EventSixty());
        if(eventPos == 61)
            StartCoroutine(EventSixtyOne());
        if(eventPos == 62)
            StartCoroutine(EventSixtyTwo());
        if(eventPos == 63)
            StartCoroutine(EventSixtyThree());
        if(eventPos == 64)
            StartCoroutine(EventSixtyFour());
        if(eventPos == 65)
            StartCoroutine(EventSixtyFive());
        // A value that no branch tests, such as one set by hand in the Inspector, leaves the press
        // with no effect besides the log.
        if (eventPos == 66)
            StartCoroutine(EventSixtySix());
        if(eventPos == 67)
            StartCoroutine(EventSixtySeven());
        if(eventPos == 68)
            StartCoroutine(EventSixtyEight());
        if(eventPos == 69)
            StartCoroutine(EventSixtyNine());
        if(eventPos == 70)
            StartCoroutine(EventSeventy());
        if(eventPos == 71)
            StartCoroutine(EventSeventyOne());
        if(eventPos == 72)
            StartCoroutine(EventSeventyTwo());
        if(eventPos == 73)
            StartCoroutine(EventSeventyThree());
        if(eventPos == 74)
            StartCoroutine(EventSeventyFour());
        if(eventPos == 75)
            StartCoroutine(EventSeventyFive());
        if(eventPos == 76)
            StartCoroutine(EventSeventySix());
        if(eventPos == 77)
            StartCoroutine(EventSeventySeven());
        if(eventPos == 78)
            StartCoroutine(EventSeventyEight());
        if(eventPos == 79)
            StartCoroutine(EventSeventyNine());
        if(eventPos == 80)
            StartCoroutine(EventEighty());
        if(eventPos == 81)
            StartCoroutine(EventEightyOne());
        if(eventPos == 82)
            StartCoroutine(EventEightyTwo());
        if(eventPos == 83)
            StartCoroutine(EventEightyThree());
        if(eventPos == 84)
            StartCoroutine(EventEightyFour());
        if(eventPos == 85)
            StartCoroutine(EventEightyFive());
        if(eventPos == 86)
            StartCoroutine(EventEightySix());
        if(eventPos == 87)
            StartCoroutine(EventEightySeven());
        if(eventPos == 88)
            StartCoroutine(EventEightyEight());
        if(eventPos == 89)
            StartCoroutine(EventEightyNine());
        if(eventPos == 90)
            StartCoroutine(EventNinety());
        // Event91 is the last branch. It hides the button before its 2-second wait, so no further
        // press can reach it again before the scene loads.
        if(eventPos == 91)
            StartCoroutine(Event91());
    }
}
