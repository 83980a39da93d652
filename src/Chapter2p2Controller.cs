/*
 * Plays a fixed, linear dialogue scene of 44 lines and then loads another scene. Start launches an
 * intro coroutine, and each later line has its own coroutine. Each one writes the speaker name and
 * text into TMP_Text components and raises TextCreator.runTextPrint. It then waits until the
 * character count that Update copies from TextCreator.charCount equals the line's length, shows
 * the next button and stores the next step number in eventPos. NextButton reads eventPos to start
 * the matching coroutine, so the scene advances one line per call and only after the current line
 * has finished, ending with a fade and a load of the scene at build index 17.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Each line coroutine keeps one order: hide the button, fill the text, store its length, start
/// printing, pause 1.05 s, wait for the count to match, pause 0.5 s, show the button, then write
/// the next eventPos. Adding a line means copying that pattern, giving it the next number and
/// adding a matching branch to NextButton.
/// </summary>
public class Chapter2p2Controller : MonoBehaviour
{
    /// <summary>
    /// Deactivated two seconds after Start to reveal the scene; nothing here turns it back on.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Shown together with the removal of fadeScreenIn, two seconds before the first line appears.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    /// <summary>
    /// Shown about 1.05 s into the intro line, while that line is still being printed.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Shown only during EventThirtyFive, partway through that step's line.
    /// </summary>
    public GameObject charMC3;

    /// <summary>
    /// Receives every line's text; the event coroutines re-activate it before writing, while the
    /// intro activates maintextobject instead.
    /// </summary>
    public GameObject Textbox;
    /// <summary>
    /// Holds only the line currently on screen; each step overwrites it, and its Length is the
    /// target the wait condition compares against.
    /// </summary>
    [SerializeField]private string textToSpeak;
    /// <summary>
    /// Target count for the current line, taken from textToSpeak.Length just before printing is
    /// requested; for "A hippo?" it is 8.
    /// </summary>
    [SerializeField]private int currenttextlenght;
    /// <summary>
    /// Written every frame by Update and only read by the coroutines, inside their WaitUntil
    /// conditions.
    /// </summary>
    [SerializeField]private int textlenght;
    [SerializeField]private GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of each step and shown only after the line is complete, so the step
    /// cannot be advanced through this button mid-line.
    /// </summary>
    [SerializeField]private GameObject nextbutton;
    /// <summary>
    /// Step counter read by NextButton: 0 until the intro ends, then 1 to 44, with each coroutine
    /// writing its successor only after all its waits.
    /// </summary>
    [SerializeField]private int eventPos;
    /// <summary>
    /// Speaker label; the intro never sets it, so the first line shows whatever text the label
    /// already holds.
    /// </summary>
    [SerializeField]private GameObject Charname;
    /// <summary>
    /// Activated only by Eventend, two seconds before the scene change.
    /// </summary>
    [SerializeField]private GameObject FadeOut;


    // Update is called once per frame
    void Update()
    {
        // The WaitUntil lambdas read this copy rather than the static field, so if this component
        // is disabled its Update stops, the copy freezes, and a running wait can stall even though
        // the coroutine itself keeps running.
        textlenght = TextCreator.charCount;
    }
    void Start()
    {
        // Only the intro starts on its own; every later step needs a NextButton call.
        StartCoroutine(EventStarter());
    }
    /// <summary>
    /// Intro step: 2 s with the fade screen up, then 2 s with charMC1 showing, then the first line
    /// is printed, with the button appearing half a second after the count matches.
    /// </summary>
    IEnumerator EventStarter()
    {
        //Start fade
        yield return new WaitForSeconds(2f);
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);
        yield return new WaitForSeconds(2f);
        // The intro enables the main text object instead of calling Textbox.SetActive, which every
        // later step does itself.
        maintextobject.SetActive(true);
        textToSpeak = "The pipes lead you to an enormous cooling structure.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // The target length is stored before runTextPrint is raised, so the condition below
        // already has the right value when printing begins.
        currenttextlenght = textToSpeak.Length;
        // This static flag is the only signal sent to TextCreator from here; the resulting count
        // comes back through Update into textlenght.
        TextCreator.runTextPrint = true;
        // The 0.05 s and 1 s waits add up to 1.05 s before the count is checked; if charCount
        // still held the previous line's count and the lengths happened to be equal, checking at
        // once could end the wait before the new text was typed.
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        // Appears while printing is still under way, not after it.
        charMC2.SetActive(true);
        // Ends only on an exact match; if the mirrored count never equals this length, this wait
        // never returns and the button never appears.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        // A half-second gap between the last character and the button showing.
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        // Written only after every wait, so until the intro line is fully printed NextButton
        // matches no branch and does nothing.
        eventPos = 1;
    }
    /// <summary>
    /// First line started by NextButton, and the first step that sets the speaker label.
    /// </summary>
    IEnumerator EventOne()
    {
        // Hidden first so the button cannot be used while this line prints; it returns only after
        // the closing pause.
        nextbutton.SetActive(false);
        // Activated again in every step; calling SetActive(true) on an already active object has
        // no effect, so this is harmless when it is showing.
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Water rushes through its chambers, flowing in and out of a network of pipes. ";
        // Assigning the whole string replaces the previous line immediately in the component's
        // text.
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        // Moves the scene to step 2; a NextButton call before this line runs still sees 1 and
        // would start EventOne again, but the button is hidden until then.
        eventPos = 2;
    }
    /// <summary>
    /// Same pattern with a longer line; the wait simply lasts longer, since it ends on the count
    /// rather than after a fixed time.
    /// </summary>
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Some of it is circulated back into the system, while more water continues to enter through separate channels.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 3;
    }
    /// <summary>
    /// Each step takes at least 1.55 s (0.05 s, 1 s, then 0.5 s) plus however long the count takes
    /// to reach the line's length.
    /// </summary>
    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You stare at the machinery for a moment.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 4;
    }
    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Length counts every UTF-16 char, spaces and punctuation included, so the target is the
        // full string length, not a word count.
        textToSpeak = "Good grief. How much water does this thing drink?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 5;
    }
    /// <summary>
    /// Changing the speaker needs only a different string here; the label is not tied to any other
    /// field.
    /// </summary>
    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Cooling systems require water to regulate the temperature of certain data centers.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 6;
    }
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Depending on the system, water may be circulated, evaporated, or discharged.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 7;
    }
    IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The apostrophe counts toward the target length like any other character.
        textToSpeak = "So it's basically a giant hippo.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 8;
    }
    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // Here currenttextlenght becomes 8: "A", space, five letters and "?".
        textToSpeak = "A hippo?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 9;
    }
    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Long lines only lengthen the count wait; the fixed pauses around it stay at 1.05 s and
        // 0.5 s.
        textToSpeak = "You know. Big, constantly drinking water. Except this one has a bunch of pipes instead of a mouth.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 10;
    }
    IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP-04 pauses. Its screen flickers briefly before displaying a small loading symbol.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 11;
    }
    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "I do not see the resemblance.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 12;
    }
    IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Target is 11: "Never", a space and "mind.".
        textToSpeak = "Never mind.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 13;
    }
    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Text is assigned in full before printing starts, so the length is known even for this
        // longest kind of line.
        textToSpeak = "You walk alongside the pipes, following their direction. The amount of water moving through them is almost ridiculous.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 14;
    }
    IEnumerator EventFourteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The question mark is part of the length the wait must see.
        textToSpeak = "Where does all this water even come from?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 15;
    }
    IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Water may be sourced from nearby bodies of water, municipal supplies, or other designated sources.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 16;
    }
    IEnumerator EventSixteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The cooling process may also require additional water depending on the facility's design.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 17;
    }
    IEnumerator EventSeventeen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The button stays hidden until this question has been fully counted.
        textToSpeak = "And all of this is just to keep the servers running?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 18;
    }
    IEnumerator EventEighteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "It is one of several requirements for maintaining their operation.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 19;
    }
    IEnumerator EventNineteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Doesn't that put a strain on wherever they're getting the water from?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 20;
    }
    IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Resource consumption varies depending on the facility, its cooling technology, and the surrounding environment.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 21;
    }
    IEnumerator EventTwentyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Target is 28: "That's" (6), "not" (3), "really" (6), "an" (2), "answer." (7) and four
        // spaces.
        textToSpeak = "That's not really an answer.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 22;
    }
    IEnumerator EventTwentyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You look back at the machinery. The water keeps moving, seemingly without end.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 23;
    }

    IEnumerator EventTwentyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "I mean, what happens if they keep taking water from the same place? What if the area is already running low?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 24;
    }
    IEnumerator EventTwentyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // Target is 3, one of the shortest lines, yet the step still takes at least 1.55 s because
        // of the fixed waits.
        textToSpeak = "...";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        // The next call starts EventTwentyFive; the step numbers in eventPos always run one ahead
        // of the coroutine that wrote them.
        eventPos = 25;
    }
    IEnumerator EventTwentyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Is there a way to know if they're using too much?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 26;
    }
    IEnumerator EventTwentySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Resource efficiency is determined through operational data and environmental assessments.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 27;
    }
    IEnumerator EventTwentySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "And who's checking whether those resources are actually being used responsibly?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 28;
    }
    IEnumerator EventTwentyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP-04 remains silent. Its screen returns to its usual display.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 29;
    }
    IEnumerator EventTwentyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Target is 9: "You", a space and "sigh.".
        textToSpeak = "You sigh.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 30;
    }
    IEnumerator EventThirty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Target is 17: "Right." (6), a space, "Of" (2), a space and "course." (7).
        textToSpeak = "Right. Of course.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 31;
    }
    IEnumerator EventThirtyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Speaker label "MC" is written again even though the previous step already set it.
        textToSpeak = "You turn away from the pipes, only to notice something moving in the distance.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 32;
    }
    IEnumerator EventThirtyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A small figure stands near the end of the facility. Its frame is worn, its movements stiff and deliberate.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 33;
    }
    IEnumerator EventThirtyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Unlike the other machines, it doesn't seem to be doing anything in particular.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 34;
    }
    IEnumerator EventThirtyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Target is 20: "..." (3), "Hey." (4), a space, "What's" (6), a space and "that?" (5).
        textToSpeak = "...Hey. What's that?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 35;
    }
    IEnumerator EventThirtyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // Target is 21: "An" (2), "unidentified" (12), "unit." (5) and two spaces.
        textToSpeak = "An unidentified unit.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        // Shown 1.05 s into this line, before the count wait, so charMC3 appears while the text is
        // still printing.
        charMC3.SetActive(true);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 36;
    }
    IEnumerator EventThirtySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Target is 23: "You" (3), "don't" (5), "recognize" (9), "it?" (3) and three spaces.
        textToSpeak = "You don't recognize it?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 37;
    }
    IEnumerator EventThirtySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "I do not have sufficient information to identify it.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 38;
    }
    IEnumerator EventThirtyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The figure begins moving again. Slowly, it disappears behind the facility's outer wall.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 39;
    }
    IEnumerator EventThirtyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Target is 24: "Wait!" (5), "Where" (5), "is" (2), "it" (2), "going?" (6) and four
        // spaces.
        textToSpeak = "Wait! Where is it going?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 40;
    }
    IEnumerator EventForty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Target is 23: "You" (3), "start" (5), "following" (9), "it." (3) and three spaces.
        textToSpeak = "You start following it.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 41;
    }
    IEnumerator EventFortyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "There is no confirmed reason to pursue that unit.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 42;
    }
    IEnumerator EventFortyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Well, standing here isn't getting us anywhere either.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        eventPos = 43;
    }
    IEnumerator EventFortyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Target is 26: "PIP-04" (6), "follows" (7), "behind" (6), "you." (4) and three spaces.
        textToSpeak = "PIP-04 follows behind you.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(.5f);
        //next textbox
        nextbutton.SetActive(true);
        // Value 44 sends the next call to Eventend instead of another line, and no later step
        // writes a new value.
        eventPos = 44;
    }
    /// <summary>
    /// Final step: prints no line and skips the count wait, showing the fade and changing scene
    /// after a fixed 2 s.
    /// </summary>
    IEnumerator Eventend()
    {
        // Writes the value NextButton already matched, so eventPos stays at 44 and any further
        // call would start Eventend again.
        eventPos = 44;
        // Hiding the button here keeps the fade from being started a second time through it during
        // the 2 s wait.
        nextbutton.SetActive(false);
        // Textbox is left active behind the fade.
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2f);
        // An int argument selects the scene by its build-settings index; in the default single
        // mode the current scene is unloaded.
        SceneManager.LoadScene(17);
    }
    /// <summary>
    /// Public so it can be bound from the scene; each call starts at most one coroutine, chosen by
    /// eventPos, and does nothing when eventPos is 0 or outside 1 to 44.
    /// </summary>
    public void NextButton()
    {   
        // These ifs are not chained with else, yet only one matches per call. StartCoroutine runs
        // the chosen coroutine up to its first yield, and each line coroutine changes eventPos
        // only after its waits, so the later checks still see the same value. For eventPos 5,
        // EventFive runs to its 0.05 s wait, eventPos stays 5, and the branches for 6 to 44 are
        // skipped.
        if (eventPos == 1)
        {
            // Only reachable once the intro has written 1, after its line is fully printed.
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
        // Steps run strictly in order; there is no branch here that skips or repeats a number.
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
        // The one step that also reveals charMC3.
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
        // The only path to the scene change; Eventend sets eventPos to 44 before its first yield,
        // but no branch follows this one to react to it.
        if (eventPos == 44)
        {
            StartCoroutine(Eventend());
        }

    }
}
