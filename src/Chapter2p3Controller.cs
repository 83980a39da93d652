/*
 * Drives a scripted dialogue scene as a chain of coroutines, one per line of text, advanced by a
 * button. Start launches EventStarter. After its opening delays, EventStarter shows the first line
 * and sets eventPos to 1. Each later press calls NextButton, which starts the coroutine that
 * matches eventPos. Every step writes its line and speaker, sets the static
 * TextCreator.runTextPrint flag, and waits until TextCreator.charCount (copied each frame by
 * Update into textlenght) equals the line's length. It then shows the button again and moves
 * eventPos on by one. At position 49, Eventend shows the fade object and loads the scene at build
 * index 18.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

/// <summary>
/// Every GameObject field below must be assigned in the scene. The coroutines call SetActive or
/// GetComponent on them without null checks, so an unassigned one throws when its step runs.
/// </summary>
public class Chapter2p3Controller : MonoBehaviour
{
    //Event-related
    public GameObject fadeScreenIn;
    /// <summary>
    /// Shown in EventStarter together with charMC3, and never hidden again by this class.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    /// <summary>
    /// Stays as the scene set it until EventSix activates it, partway through that step's line.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Shown in EventStarter and hidden again in EventFortySeven, so it is visible from the first
    /// line until that step.
    /// </summary>
    public GameObject charMC3;
    /// <summary>
    /// Activated in EventTen about 1.05 seconds after the line "A graveyard." starts, so the new
    /// background appears while that line is still being counted.
    /// </summary>
    public GameObject Chngbg;
    public GameObject Chngbg2;
    /// <summary>
    /// Receives every line. Each step sets the text through its TMP_Text component and also
    /// re-activates the object. It must carry a TMP_Text component, or GetComponent returns null
    /// and the text assignment throws.
    /// </summary>
    public GameObject Textbox;
    /// <summary>
    /// Holds the line of the current step. Each step overwrites it before use, so a value set in
    /// the Inspector never reaches the screen.
    /// </summary>
    [SerializeField] private string textToSpeak;
    /// <summary>
    /// Target character count for the current step, taken from textToSpeak.Length. The step's wait
    /// ends only when textlenght equals it.
    /// </summary>
    [SerializeField] private int currenttextlenght;
    /// <summary>
    /// Mirror of TextCreator.charCount, refreshed every frame by Update, so any value typed into it
    /// in the Inspector is replaced on the next frame.
    /// </summary>
    [SerializeField] private int textlenght;

    //Text-related
    [SerializeField] private GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of each step and shown only after its waits end. Because an inactive
    /// button cannot be clicked, this is what stops a press from starting another step while one is
    /// still running.
    /// </summary>
    [SerializeField] private GameObject nextbutton;
    [SerializeField] private GameObject PathAbutton;
    [SerializeField] private GameObject Pathbutton;
    /// <summary>
    /// Position in the script, 1 to 49 once EventStarter has finished. NextButton reads it to pick
    /// the next step, and each step writes it only after all of its waits. Until EventStarter sets
    /// it, it holds the serialized value, which is 0 unless set in the Inspector.
    /// </summary>
    [SerializeField] private int eventPos;
    /// <summary>
    /// Speaker label. Each numbered step writes "MC" or "PIP-04" to its TMP_Text, while
    /// EventStarter leaves it as the scene set it.
    /// </summary>
    [SerializeField] private GameObject Charname;

    //WaySwitch
    [SerializeField] private GameObject FadeOut;
    /// <summary>
    /// Keeps textlenght in step with TextCreator.charCount. The WaitUntil checks in the steps
    /// compare against textlenght rather than the static field, so this copy is what lets those
    /// waits end.
    /// </summary>
    private void Update()
    {
        // Unity resumes WaitUntil coroutines after Update within the same frame, so the count a
        // step checks is the one copied here earlier in that frame.
        textlenght = TextCreator.charCount;
    }
    private void Start()
    {
        // Only entry point of the sequence. Nothing is printed, and eventPos keeps its serialized
        // value, until this coroutine runs to its end, about 4 seconds in plus the time the first
        // line takes.
        StartCoroutine(EventStarter());
    }
    /// <summary>
    /// Opening step. Unlike the numbered steps, it does not set Charname or re-activate Textbox; it
    /// activates maintextobject instead. So the first line appears under whatever name the scene
    /// already holds.
    /// </summary>
    IEnumerator EventStarter()
    {
        // Keeps fadeScreenIn on screen for 2 seconds before hiding it.
        yield return new WaitForSeconds(2f);
        fadeScreenIn.SetActive(false);
        // charMC1 and charMC3 appear together as the fade screen goes away; charMC2 is held back
        // until EventSix.
        charMC1.SetActive(true);
        charMC3.SetActive(true);
        // A second 2-second pause, so the first line starts about 4 seconds after this component
        // starts.
        yield return new WaitForSeconds(2f);
        // No later step touches maintextobject again, so it stays in the state set here unless
        // something outside this class changes it.
        maintextobject.SetActive(true);
        textToSpeak = "The path becomes increasingly narrow as you move further from the City.";
        // The whole string goes into the text component at once. The step then sets
        // TextCreator.runTextPrint and relies on TextCreator.charCount reaching the string's
        // length.
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // The target is the C# string length. For "Why?" in EventThirtyTwo that is 4, so that step
        // waits until textlenght reads 4.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        // The 0.05-second and 1-second waits run back to back. At least 1.05 seconds pass before
        // the count is checked at all, even for a three-character line like "...".
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // The test is exact equality, so the step ends only on a frame where the copied count
        // equals the length. Until then, the button stays hidden and the scene does not advance.
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        // After the count matches, another half second passes before the button returns. Each step
        // therefore lasts at least about 1.55 seconds plus however long the count takes.
        yield return new WaitForSeconds(0.5f);
        // The button appears and eventPos changes in the same uninterrupted run of the coroutine,
        // within one frame, so a press cannot land between the two.
        nextbutton.SetActive(true);
        // eventPos moves to 1 only here, so the first press after the button appears starts
        // EventOne.
        eventPos = 1;
    }
    /// <summary>
    /// Every numbered step from here through EventFortyEight follows the same order. It hides the
    /// button, shows Textbox, sets speaker and line, raises runTextPrint, waits 1.05 seconds, waits
    /// for the count, waits 0.5 seconds, shows the button, then stores the next position. EventOne
    /// moves eventPos from 1 to 2.
    /// </summary>
    IEnumerator EventOne()
    {
        // Runs inside the StartCoroutine call from NextButton, before the first yield hands
        // control back, so the button is already inactive when NextButton returns.
        nextbutton.SetActive(false);
        // Textbox is re-activated by each step, so anything that hides it between steps is undone
        // on the next press.
        Textbox.SetActive(true);
        // Each step sets the speaker itself and none inherits it from the last. A new step that
        // left this line out would show the previous step's speaker.
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The leading space counts toward Length, so the target count includes it.
        // TextCreator.charCount has to reach that same total for the wait to end.
        textToSpeak = " The bright lights and constant hum of the data center gradually fade, replaced by the occasional flicker of a dying streetlamp.";
        // The component already holds the whole line when runTextPrint becomes true on the next
        // line.
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        // runTextPrint is a static flag shared with TextCreator; this class only ever sets it to
        // true and never clears it.
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // eventPos is written only after every yield. During the NextButton call that started this
        // step it still holds 1, so none of the later if blocks in NextButton fire on the same
        // press.
        eventPos = 2;
    }
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The figure is still ahead. Every time you think you've caught up, it turns another corner.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 3;
    }
    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Hey! Can you slow down for a second?!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 4;
    }
    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "It doesn't respond.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 5;
    }
    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "...Great. Another machine that doesn't listen.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 6;
    }
    /// <summary>
    /// Switches the speaker to PIP-04 for the first time and brings charMC2 on screen during the
    /// line. It moves eventPos from 6 to 7.
    /// </summary>
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // The speaker name is plain text written per step, so PIP-04 lines and MC lines can
        // alternate freely as long as each step sets its own.
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "It may not be programmed to respond to external requests.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // Runs after the fixed 1.05-second delay but before the count check, so charMC2 appears
        // while the line is still being counted rather than after it is done.
        charMC2.SetActive(true);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 7;
    }
    IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Yeah, I'm starting to notice a pattern here.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 8;
    }
    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You continue following it until the passage opens into a wide clearing.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 9;
    }
    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "And then you see it.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 10;
    }
    IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A graveyard.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // Placed like charMC2 in EventSix: after the fixed delay and before the count wait, so the
        // background changes in the middle of the line.
        Chngbg.SetActive(true);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 11;
    }
    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Not the kind with tombstones or buried remains, but something much worse.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 12;
    }
    IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Mountains of discarded machines stretch across the landscape.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 13;
    }
    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Long lines are held to the same exact-length test as short ones. TextCreator.charCount
        // must reach the full length, spaces and punctuation included, before the button returns.
        textToSpeak = "Broken screens, tangled cables, rusted components, and outdated devices are piled on top of one another. Some are barely recognizable as machines anymore.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 14;
    }
    IEnumerator EventFourteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The air feels heavy. The ground is littered with scraps of metal and plastic, and the occasional spark from a damaged unit briefly illuminates the surrounding piles.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 15;
    }
    IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // A three-character line: the target count is 3. With the fixed waits, the step still
        // takes over 1.5 seconds before the button comes back.
        textToSpeak = "...";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 16;
    }
    IEnumerator EventSixteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "What is this place?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 17;
    }
    IEnumerator EventSeventeen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "An electronic waste disposal site.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 18;
    }
    IEnumerator EventEighteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You mean... all of this is trash?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 19;
    }
    IEnumerator EventNineteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "These are obsolete, damaged, or decommissioned devices. Some may be dismantled for parts, recycled, or processed for disposal.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 20;
    }
    IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You look around. There are far more machines than you can count.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 21;
    }
    IEnumerator EventTwentyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "So this is where everything ends up?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 22;
    }
    IEnumerator EventTwentyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Not necessarily. The destination of discarded electronics depends on their condition and the available recovery or disposal processes.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 23;
    }
    IEnumerator EventTwentyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Still. That's a lot of stuff.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 24;
    }
    IEnumerator EventTwentyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You turn towards the figure you had been following. It stands at the edge of the clearing, motionless.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 25;
    }
    IEnumerator EventTwentyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Hey! You!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 26;
    }
    IEnumerator EventTwentySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The figure's head shifts slightly in your direction. Its screen is cracked, its body covered in dust and scratches.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 27;
    }
    IEnumerator EventTwentySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "For a moment, you think it might respond.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 28;
    }
    IEnumerator EventTwentyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Instead, it turns away and continues walking deeper into the graveyard.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 29;
    }
    IEnumerator EventTwentyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Oh, come on!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 30;
    }
    IEnumerator EventThirty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You take a few steps after it, but PIP-04 stops beside you.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 31;
    }
    IEnumerator EventThirtyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "I advise against proceeding further.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 32;
    }
    IEnumerator EventThirtyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "Why?" gives a target of 4; the step moves eventPos from 32 to 33.
        textToSpeak = "Why?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 33;
    }
    IEnumerator EventThirtyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The area is unstable. There may be damaged components, exposed wiring, and malfunctioning units.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 34;
    }
    IEnumerator EventThirtyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Then we should probably find another way around.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 35;
    }
    IEnumerator EventThirtyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You turn back towards the passage you came from.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 36;
    }
    IEnumerator EventThirtySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Except...";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 37;
    }
    IEnumerator EventThirtySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The entrance is no longer visible.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 38;
    }
    IEnumerator EventThirtyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "...";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 39;
    }
    IEnumerator EventThirtyNine()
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
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 40;
    }
    IEnumerator EventForty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Yes?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 41;
    }
    IEnumerator EventFortyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Where did the entrance go?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 42;
    }
    IEnumerator EventFortyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP-04 scans the surroundings. Its display flickers as it attempts to retrieve a map of the area.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 43;
    }
    IEnumerator EventFortyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Unable to locate the previous route.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 44;
    }
    /// <summary>
    /// Follows EventFortyThree and moves eventPos from 44 to 45. NextButton reaches it through the
    /// eventPos == 44 branch, not through a method named like its neighbours.
    /// </summary>
    IEnumerator Event44()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You're kidding.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 45;
    }
    IEnumerator EventFortyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "I am not.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 46;
    }
    IEnumerator EventFortySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A faint mechanical noise echoes from somewhere within the piles of discarded machines.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 47;
    }
    IEnumerator EventFortySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You look towards the direction the figure disappeared.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // Hides charMC3, visible since EventStarter, 1.05 seconds into this line and before the
        // count wait.
        charMC3.SetActive(false);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 48;
    }
    IEnumerator EventFortyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "...I have a bad feeling about this.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => (textlenght == currenttextlenght));
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Sets 49, the last position, so the next press goes to Eventend instead of another line.
        eventPos = 49;
    }
    /// <summary>
    /// Final step, with no text and no wait on the count. It shows FadeOut, waits 2 seconds, then
    /// replaces the current scene.
    /// </summary>
    IEnumerator Eventend()
    {
        // Reassigns the value it was started with; NextButton only reaches this coroutine when
        // eventPos already holds 49.
        eventPos = 49;
        // The button is hidden here and never shown again, so only one press at position 49 can
        // start this coroutine.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // FadeOut is activated before the wait, so it is on screen for the full 2 seconds before
        // the scene changes.
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2f);
        // Loads by build index rather than by name, so the target depends on the order of scenes
        // in the build settings. LoadScene in its default single mode unloads the current scene,
        // which destroys this object and ends its coroutines.
        SceneManager.LoadScene(18);
    }
    /// <summary>
    /// Public entry point for advancing; nothing in this class calls it, so it must be wired to the
    /// next button or called from elsewhere. The blocks are separate ifs, not else-if. This gives
    /// one step per press only because each step changes eventPos after its first yield. A step
    /// that set eventPos before yielding would make the following if match too and start two steps
    /// on one press.
    /// </summary>
    public void NextButton()
    {
        // Values outside 1 to 49 match no block, so the call does nothing. That is the case before
        // EventStarter finishes if eventPos still holds 0.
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
        if (eventPos == 31)
        {
            StartCoroutine(EventThirtyOne());
        }
        if (eventPos == 32)
        {
            StartCoroutine(EventThirtyTwo());
        }
        if (eventPos == 33)
        {
            StartCoroutine(EventThirtyThree());
        }
        if (eventPos == 34)
        {
            StartCoroutine(EventThirtyFour());
        }
        if (eventPos == 35)
        {
            StartCoroutine(EventThirtyFive());
        }
        if (eventPos == 36)
        {
            StartCoroutine(EventThirtySix());
        }
        if (eventPos == 37)
        {
            StartCoroutine(EventThirtySeven());
        }
        if (eventPos == 38)
        {
            StartCoroutine(EventThirtyEight());
        }
        if (eventPos == 39)
        {
            StartCoroutine(EventThirtyNine());
        }
        if (eventPos == 40)
        {
            StartCoroutine(EventForty());
        }
        if (eventPos == 41)
        {
            StartCoroutine(EventFortyOne());
        }
        if (eventPos == 42)
        {
            StartCoroutine(EventFortyTwo());
        }
        if (eventPos == 43)
        {
            StartCoroutine(EventFortyThree());
        }
        // The one step whose coroutine is named with digits; position 44 still maps to the line
        // after EventFortyThree.
        if (eventPos == 44)
        {
            StartCoroutine(Event44());
        }
        if (eventPos == 45)
        {
            StartCoroutine(EventFortyFive());
        }
        if (eventPos == 46)
        {
            StartCoroutine(EventFortySix());
        }
        if (eventPos == 47)
        {
            StartCoroutine(EventFortySeven());
        }
        if (eventPos == 48)
        {
            StartCoroutine(EventFortyEight());
        }
        // Position 49 is set by EventFortyEight and leads to the scene change; no block exists
        // beyond it.
        if (eventPos == 49)
        {
            StartCoroutine(Eventend());
        }
    }
}
