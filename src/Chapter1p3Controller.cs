/*
 * Plays a fixed, linear run of dialogue lines in a Unity scene and then loads another scene. Start
 * launches EventStarter, which fades the view in, shows the characters and prints the opening
 * line. Every later line has its own coroutine that hides nextbutton, writes a speaker label and
 * the line into TMP_Text components, and raises TextCreator.runTextPrint. It then waits until
 * textlenght, which Update copies from TextCreator.charCount each frame, equals the line's Length.
 * Each step ends by showing nextbutton and storing the next step number in eventPos, which
 * NextButton reads to start the matching coroutine; at 70, Eventend fades out and loads scene
 * build index 12.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// The only state carried from step to step is eventPos, plus the two lengths compared in every
/// wait. textToSpeak is rewritten by each step but kept as a serialized field, so the Inspector
/// shows the line currently in use.
/// </summary>
public class Chapter1p3Controller : MonoBehaviour
{
    /// <summary>
    /// Deactivated by EventStarter after its first 2 s wait; nothing in this class activates it
    /// again.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Activated in the same frame that fadeScreenIn is hidden, so the character replaces the faded
    /// screen without a gap.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    /// <summary>
    /// Activated by EventStarter about 1.05 s after the first line starts printing, while the wait
    /// for the full line may still be pending.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Must carry a TMP_Text component, because every step writes its line through
    /// GetComponent&lt;TMP_Text&gt;(); the steps after EventStarter also call SetActive(true) on
    /// it.
    /// </summary>
    public GameObject Textbox;
    /// <summary>
    /// Holds the line for the current step; its Length becomes currenttextlenght before the wait,
    /// e.g. "You pause." gives 10.
    /// </summary>
    [SerializeField] string textToSpeak;
    /// <summary>
    /// Target count for the current step's WaitUntil. It is set from textToSpeak.Length right after
    /// the text is assigned and before any yield, so it always matches the line just written.
    /// </summary>
    [SerializeField] int currenttextlenght;
    /// <summary>
    /// Overwritten every frame by Update from TextCreator.charCount, so any value entered in the
    /// Inspector is replaced on the first frame.
    /// </summary>
    [SerializeField] int textlenght;
    /// <summary>
    /// Activated once by EventStarter before the first line is written; no later step touches it.
    /// </summary>
    [SerializeField] GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of each step and shown 0.5 s after the wait ends. Because eventPos only
    /// advances at the end of a step, this is the period during which a NextButton call would start
    /// the running step again.
    /// </summary>
    [SerializeField] GameObject nextbutton;
    /// <summary>
    /// Step counter read by NextButton: 1 to 69 select EventOne to EventSixtyNine, and 70 selects
    /// Eventend. Any other value, such as 0 before EventStarter finishes (if the Inspector leaves
    /// the default), makes NextButton do nothing.
    /// </summary>
    [SerializeField] int eventPos;
    /// <summary>
    /// Needs a TMP_Text component. Steps from EventOne onward set it to "PIP" or "MC", while
    /// EventStarter leaves whatever text it already had.
    /// </summary>
    [SerializeField] GameObject Charname;
    /// <summary>
    /// Activated only by Eventend, 2 s before the scene change.
    /// </summary>
    [SerializeField] GameObject FadeOut;

    /// <summary>
    /// Copies TextCreator.charCount into textlenght once per frame. Unity runs Update before it
    /// resumes yielded coroutines in the same frame, so each WaitUntil check compares against the
    /// value copied in that frame.
    /// </summary>
    void Update()
    {
        textlenght = TextCreator.charCount;
    }

    /// <summary>
    /// The only step that starts without an outside call. eventPos cannot reach 1, and NextButton
    /// cannot do anything, until the opening coroutine has finished.
    /// </summary>
    void Start()
    {
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// The opening sequence runs 2 s, hides the fade and shows charMC1, waits 2 s, then shows the
    /// text and starts printing. After 1.05 s it shows charMC2, waits for the count, waits 0.5 s
    /// and shows the button. That is a fixed 5.55 s plus the print wait. Unlike later steps, it
    /// does not set Charname, activate Textbox or hide nextbutton first.
    /// </summary>
    IEnumerator EventStarter()
    {
        // Holds the faded screen for 2 s before any character appears.
        yield return new WaitForSeconds(2f);
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);
        yield return new WaitForSeconds(2f);
        // The text object is activated before the line is written, so the line and its container
        // appear in the same frame.
        maintextobject.SetActive(true);
        textToSpeak = "The device's screen flickers before lighting up.";
        // The full line is placed in the TMP_Text before runTextPrint is set, and
        // currenttextlenght is fixed before the first yield, so the wait's target is ready before
        // control returns to Unity.
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        // Static flag on TextCreator; this class only ever sets it to true and never clears it.
        TextCreator.runTextPrint = true;
        // The 0.05 s and 1 s waits run back to back, giving a fixed 1.05 s before the length check
        // begins; the count is not examined during that time.
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // charMC2 therefore appears 1.05 s after printing is requested, however far the line has
        // progressed by then.
        charMC2.SetActive(true);
        // Checked once per frame after Update, and it ends only when the copied count equals 48,
        // the length of this line. If the count never lands on exactly 48, the coroutine stays
        // here and the button never appears.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        // A further 0.5 s pause after the count matches, before input is offered.
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Set last, after every yield, so NextButton cannot dispatch EventOne until this whole
        // sequence has run.
        eventPos = 1;
    }

     /// <summary>
     /// The first dialogue step sets the pattern every later step repeats. It hides the button,
     /// reactivates Textbox, sets the speaker and writes the line, then starts printing. It waits
     /// 1.05 s, waits for the count to reach the line length and waits 0.5 s. Finally it shows the
     /// button and advances eventPos. Here the speaker is PIP and the line is 49 characters.
     /// </summary>
     IEnumerator EventOne()
    {
        // Hidden before anything else: eventPos still reads 1 until the end of this step, so a
        // NextButton call now would start EventOne a second time.
        nextbutton.SetActive(false);
        // SetActive(true) on an object that is already active has no effect, so this only matters
        // if Textbox is inactive when the step begins.
        Textbox.SetActive(true);
        // The speaker label and the line are both written before the first yield, so they change
        // together in the same frame.
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "System online. Hello! How may I assist you today?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // The wait below targets 49 for this line.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // The comparison is equality only, so the step moves on in the first frame after the 1.05
        // s delay in which charCount reads 49.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Assigned after the final yield. Because of that, when NextButton starts this coroutine,
        // its branch for 2 later in the same call still sees 1 and does not fire.
        eventPos = 2;
    }

    /// <summary>
    /// Step 2: a 19-character line under the MC label; ends with eventPos at 3.
    /// </summary>
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You nearly drop it.";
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
    /// Step 3, MC. This line is 19 characters like EventTwo's, so if charCount still reads 19 from
    /// that step when the check starts, the wait passes as soon as the 1.05 s delay ends.
    /// </summary>
    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Oh, thank goodness!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // Same 19 target as the previous step; only a change of charCount away from 19 and back
        // would make this wait last longer.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 4;
    }

    /// <summary>
    /// Step 4: 50 characters under MC; leaves eventPos at 5 for EventFive.
    /// </summary>
    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You turn the device around, inspecting its casing.";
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
    /// Step 5, still under MC. A longer line only lengthens the wait on the count; the fixed 1.05 s
    /// and 0.5 s delays stay the same for every step.
    /// </summary>
    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "There are a few scratches, but otherwise, it looks identical to the one you have at home.";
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
    /// Step 6: a 42-character MC line; advances to 7.
    /// </summary>
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "What happened to you? Where have you been?";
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
     /// Step 7 switches the label back to PIP for a 61-character line; the next press runs
     /// EventEight.
     /// </summary>
     IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Apologies. I do not recognize you. Are you a registered user?";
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
    /// Step 8, MC, 10 characters: the wait ends in the first frame after the 1.05 s delay in which
    /// charCount reads 10.
    /// </summary>
    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You pause.";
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
    /// Step 9, MC: the 8-character line "...What?", in which each of the three dots counts as one
    /// character of Length.
    /// </summary>
    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "...What?";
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
    /// Step 10: PIP, 40 characters; sets eventPos to 11.
    /// </summary>
    IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Please provide your user identification.";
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
    /// Step 11: MC, 20 characters; the following press runs EventTwelve.
    /// </summary>
    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "It's me! Your owner!";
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
    /// Step 12: PIP, 39 characters; advances to 13.
    /// </summary>
    IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "I am unable to verify that information.";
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

    /// <summary>
    /// Step 13, MC. The trailing em dash is a single UTF-16 char, so Length counts it once and the
    /// target is 59.
    /// </summary>
    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "What do you mean you're unable to verify it? You were just—";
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
    /// Step 14: MC, 18 characters; advances to 15.
    /// </summary>
    IEnumerator EventFourteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You stop yourself.";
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
    /// Step 15: MC, 41 characters; advances to 16.
    /// </summary>
    IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Something about this PIP feels different.";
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
    /// Step 16, MC, one of the longer lines. Apart from when charCount reaches it, its Length is
    /// the only thing that makes this step take longer than the short ones.
    /// </summary>
    IEnumerator EventSixteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Its voice is familiar, but its responses seem slightly more varied than the ones you're used to.";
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
    /// Step 17: MC, 64 characters; advances to 18.
    /// </summary>
    IEnumerator EventSeventeen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "It tilts its screen toward you, displaying a small loading icon.";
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
    /// Step 18, PIP. The hyphen and digits in the model name count toward Length like any other
    /// char.
    /// </summary>
    IEnumerator EventEighteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "My model identification is PIP-04. I am an assistant unit designed to provide informational and navigational support.";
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
     /// Step 19: MC, 7 characters, the smallest wait target of any line in the sequence.
     /// </summary>
     IEnumerator EventNineteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP-04?";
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
    /// Step 20: PIP, 8 characters; advances to 21.
    /// </summary>
    IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Correct.";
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
    /// Step 21: MC, 24 characters including the three dots; advances to 22.
    /// </summary>
    IEnumerator EventTwentyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "So... you're not my PIP?";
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
    /// Step 22: PIP, 32 characters; leaves eventPos at 23.
    /// </summary>
    IEnumerator EventTwentyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "I cannot confirm that statement.";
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
    /// Step 23, MC. The line is 32 characters, the same as step 22's, so a charCount still at 32
    /// when the check starts satisfies the wait right after the 1.05 s delay.
    /// </summary>
    IEnumerator EventTwentyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You sigh, rubbing your forehead.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // Target 32 again, identical to the previous step's.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 24;
    }

    /// <summary>
    /// Step 24, MC: 48 characters, the same target as the opening line; advances to 25.
    /// </summary>
    IEnumerator EventTwentyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Great. Even the AI doesn't know what's going on.";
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
    /// Step 25: PIP, 60 characters; advances to 26.
    /// </summary>
    IEnumerator EventTwentyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Would you like assistance identifying your current location?";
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
    /// Step 26: MC, 12 characters counting the space and both periods; advances to 27.
    /// </summary>
    IEnumerator EventTwentySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Yes. Please.";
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
    /// Step 27: PIP, 55 characters; advances to 28.
    /// </summary>
    IEnumerator EventTwentySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "You are currently located in the City's lower district.";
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
    /// Step 28: MC, 26 characters; advances to 29.
    /// </summary>
    IEnumerator EventTwentyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The City's lower district?";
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
    /// Step 29: PIP, one of the long lines; advances to 30.
    /// </summary>
    IEnumerator EventTwentyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Correct. This area is designated for the collection, sorting, and temporary storage of obsolete technological equipment.";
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
    /// Step 30: MC, 63 characters; advances to 31.
    /// </summary>
    IEnumerator EventThirty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You glance at the piles of discarded machinery surrounding you.";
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
    /// Step 31: MC, 22 characters; advances to 32.
    /// </summary>
    IEnumerator EventThirtyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "So this is a junkyard?";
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
    /// Step 32: PIP, 33 characters; advances to 33.
    /// </summary>
    IEnumerator EventThirtyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "That is a simplified description.";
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
    /// Step 33, MC. It is also 33 characters, matching step 32, so the equality check is met at
    /// once if charCount has stayed at 33.
    /// </summary>
    IEnumerator EventThirtyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "What's all this stuff doing here?";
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
    /// Step 34: PIP, 66 characters; advances to 35.
    /// </summary>
    IEnumerator EventThirtyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "These are devices and components that are no longer in active use.";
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
    /// Step 35 keeps the PIP label from step 34 for a 78-character line, but it still needs its own
    /// press to start.
    /// </summary>
    IEnumerator EventThirtyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Some are awaiting disposal. Others may be dismantled, recycled, or repurposed.";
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
    /// Step 36: MC, 30 characters; advances to 37.
    /// </summary>
    IEnumerator EventThirtySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "And they just leave them here?";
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
    /// Step 37: PIP, 67 characters; advances to 38.
    /// </summary>
    IEnumerator EventThirtySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "This location serves as one of several designated collection areas.";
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
    /// Step 38: MC, 40 characters; advances to 39.
    /// </summary>
    IEnumerator EventThirtyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You look toward the main district again.";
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
    /// Step 39: MC, 35 characters; advances to 40.
    /// </summary>
    IEnumerator EventThirtyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Then what's all the stuff up there?";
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
    /// Step 40: PIP, 34 characters; advances to 41.
    /// </summary>
    IEnumerator EventForty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "The City's central infrastructure.";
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
    /// Step 41, MC: a single word plus question mark, 15 characters.
    /// </summary>
    IEnumerator EventFortyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Infrastructure?";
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
    /// Step 42: PIP, 62 characters; advances to 43.
    /// </summary>
    IEnumerator EventFortyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "The systems responsible for maintaining the City's operations.";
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
    /// Step 43: PIP again, 90 characters; advances to 44.
    /// </summary>
    IEnumerator EventFortyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "These include power distribution, data storage, cooling systems, and hardware maintenance.";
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
    /// Step 44: MC, 53 characters; advances to 45.
    /// </summary>
    IEnumerator EventFortyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Wait. So this entire place is just... infrastructure?";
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
    /// Step 45: PIP; advances to 46.
    /// </summary>
    IEnumerator EventFortyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Not entirely. However, these systems are essential to the operation of artificial intelligence services.";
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
    /// Step 46: MC, 54 characters; advances to 47.
    /// </summary>
    IEnumerator EventFortySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You look around again, slowly piecing things together.";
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
    /// Step 47: MC, 31 characters; advances to 48.
    /// </summary>
    IEnumerator EventFortySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "So this is where AI comes from?";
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
    /// Step 48: PIP, 56 characters; advances to 49.
    /// </summary>
    IEnumerator EventFortyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "AI services require physical infrastructure to function.";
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
     /// Step 49 keeps PIP as speaker; advances to 50.
     /// </summary>
     IEnumerator EventFortyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "This includes computing hardware, electricity, cooling systems, and network connections.";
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
    /// Step 50: MC, 38 characters; advances to 51.
    /// </summary>
    IEnumerator EventFifty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "I thought it just needed the internet.";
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
    /// Step 51: PIP, 58 characters; advances to 52.
    /// </summary>
    IEnumerator EventFiftyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "An internet connection allows users to access AI services.";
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
    /// Step 52: PIP, 68 characters; advances to 53.
    /// </summary>
    IEnumerator EventFiftyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "It does not account for the infrastructure required to operate them.";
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
    /// Step 53: MC, 29 characters; advances to 54.
    /// </summary>
    IEnumerator EventFiftyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You fall silent for a moment.";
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
    /// Step 54: MC, 77 characters; advances to 55.
    /// </summary>
    IEnumerator EventFiftyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You think about all the times you've opened PIP just to ask a quick question.";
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
    /// Step 55: MC; advances to 56.
    /// </summary>
    IEnumerator EventFiftyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The countless prompts you've sent without giving much thought to what happens after pressing enter.";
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
    /// Step 56: MC, 59 characters; advances to 57.
    /// </summary>
    IEnumerator EventFiftySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You never really considered what went on behind the screen.";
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
    /// Step 57: MC, 37 characters; advances to 58.
    /// </summary>
    IEnumerator EventFiftySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Huh. Never thought about it that way.";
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
    /// Step 58: PIP, 60 characters; advances to 59.
    /// </summary>
    IEnumerator EventFiftyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Would you like to know more about the City's infrastructure?";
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
    /// Step 59: MC, 27 characters counting the three dots; advances to 60.
    /// </summary>
    IEnumerator EventFiftyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "I mean... I guess I should.";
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
    /// Step 60: MC, 86 characters; advances to 61.
    /// </summary>
    IEnumerator EventSixty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP's screen displays a small map of the surrounding area. Two routes are highlighted.";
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
    /// Step 61: PIP; advances to 62.
    /// </summary>
    IEnumerator EventSixtyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "There are two accessible routes from this location. Both provide information about the City's operations.";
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
    /// Step 62: MC, 11 characters; advances to 63.
    /// </summary>
    IEnumerator EventSixtyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Two routes?";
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
    /// Step 63: PIP, 64 characters; advances to 64.
    /// </summary>
    IEnumerator EventSixtyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Correct. One leads toward the City's power distribution network.";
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
    /// Step 64: PIP, 63 characters; advances to 65.
    /// </summary>
    IEnumerator EventSixtyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "The other leads toward its hardware and maintenance facilities.";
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
     /// Step 65: MC, 20 characters; advances to 66.
     /// </summary>
     IEnumerator EventSixtyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You look at the map.";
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
    /// Step 66: MC, 63 characters; advances to 67.
    /// </summary>
    IEnumerator EventSixtySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The first route leads toward the brightly lit central district.";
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
    /// Step 67: MC; advances to 68.
    /// </summary>
    IEnumerator EventSixtySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The second winds deeper into the lower district, where the discarded machines are gathered.";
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
    /// Step 68: MC, 24 characters; advances to 69.
    /// </summary>
    IEnumerator EventSixtyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Well, where do we start?";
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
    /// The last spoken step: PIP, 23 characters.
    /// </summary>
    IEnumerator EventSixtyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "That decision is yours.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Setting 70 routes the next NextButton call to Eventend instead of another line.
        eventPos = 70;
    }

     /// <summary>
     /// The closing step shows FadeOut, waits 2 s and loads the scene at build index 12. LoadScene
     /// called with only an index uses single mode, so the current scene is unloaded.
     /// </summary>
     IEnumerator Eventend()
    {
        // Unlike the other steps, this assignment comes before the first yield. It starts no
        // further branch, because 70 is the value already held and the last one NextButton tests.
        eventPos = 70;
        // The button is hidden and never shown again; the scene load is the only way this step
        // ends.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        // Gives FadeOut 2 s on screen before the load.
        yield return new WaitForSeconds(2f);
        // Index into the build settings scene list, so reordering scenes there changes the
        // destination.
        SceneManager.LoadScene(12);
    }

    /// <summary>
    /// Starts one step per call, chosen by eventPos. The checks are separate ifs rather than
    /// else-ifs, so all of them run in order. Only one matches, because each coroutine runs up to
    /// its first yield inside StartCoroutine, and only Eventend changes eventPos before that yield,
    /// to the 70 it already held. A call while eventPos is outside 1 to 70 does nothing.
    /// </summary>
    public void NextButton()
    {
        // Reached only after EventStarter has set eventPos to 1 at its end.
        if(eventPos == 1)
        {
            StartCoroutine(EventOne());
        }

        if(eventPos == 2)
        {
            StartCoroutine(EventTwo());
        }

        if(eventPos == 3)
        {
            StartCoroutine(EventThree());
        }

        if(eventPos == 4)
        {
            StartCoroutine(EventFour());
        }

        if(eventPos == 5)
        {
            StartCoroutine(EventFive());
        }

        if(eventPos == 6)
        {
            StartCoroutine(EventSix());
        }

        if(eventPos == 7)
        {
            StartCoroutine(EventSeven());
        }

        if(eventPos == 8)
        {
            StartCoroutine(EventEight());
        }

        if(eventPos == 9)
        {
            StartCoroutine(EventNine());
        }

        if(eventPos == 10)
        {
            StartCoroutine(EventTen());
        }

        if(eventPos == 11)
        {
            StartCoroutine(EventEleven());
        }

        if(eventPos == 12)
        {
            StartCoroutine(EventTwelve());
        }

        if(eventPos == 13)
        {
            StartCoroutine(EventThirteen());
        }

        if(eventPos == 14)
        {
            StartCoroutine(EventFourteen());
        }

        if(eventPos == 15)
        {
            StartCoroutine(EventFifteen());
        }

        if(eventPos == 16)
        {
            StartCoroutine(EventSixteen());
        }

        if(eventPos == 17)
        {
            StartCoroutine(EventSeventeen());
        }

        if(eventPos == 18)
        {
            StartCoroutine(EventEighteen());
        }

        if(eventPos == 19)
        {
            StartCoroutine(EventNineteen());
        }

        if(eventPos == 20)
        {
            StartCoroutine(EventTwenty());
        }

        if(eventPos == 21)
        {
            StartCoroutine(EventTwentyOne());
        }

        if(eventPos == 22)
        {
            StartCoroutine(EventTwentyTwo());
        }

        if(eventPos == 23)
        {
            StartCoroutine(EventTwentyThree());
        }

        if(eventPos == 24)
        {
            StartCoroutine(EventTwentyFour());
        }

        if(eventPos == 25)
        {
            StartCoroutine(EventTwentyFive());
        }

        if(eventPos == 26)
        {
            StartCoroutine(EventTwentySix());
        }

        if(eventPos == 27)
        {
            StartCoroutine(EventTwentySeven());
        }

        if(eventPos == 28)
        {
            StartCoroutine(EventTwentyEight());
        }

        if(eventPos == 29)
        {
            StartCoroutine(EventTwentyNine());
        }

        if(eventPos == 30)
        {
            StartCoroutine(EventThirty());
        }

        if(eventPos == 31)
        {
            StartCoroutine(EventThirtyOne());
        }

        if(eventPos == 32)
        {
            StartCoroutine(EventThirtyTwo());
        }

        if(eventPos == 33)
        {
            StartCoroutine(EventThirtyThree());
        }

        if(eventPos == 34)
        {
            StartCoroutine(EventThirtyFour());
        }

        // Steps 34 and 35 both use the PIP label but are separate branches, so each needs its own
        // call.
        if(eventPos == 35)
        {
            StartCoroutine(EventThirtyFive());
        }

        if(eventPos == 36)
        {
            StartCoroutine(EventThirtySix());
        }

        if(eventPos == 37)
        {
            StartCoroutine(EventThirtySeven());
        }

        if(eventPos == 38)
        {
            StartCoroutine(EventThirtyEight());
        }

        if(eventPos == 39)
        {
            StartCoroutine(EventThirtyNine());
        }

        if(eventPos == 40)
        {
            StartCoroutine(EventForty());
        }

        if(eventPos == 41)
        {
            StartCoroutine(EventFortyOne());
        }

        if(eventPos == 42)
        {
            StartCoroutine(EventFortyTwo());
        }

        if(eventPos == 43)
        {
            StartCoroutine(EventFortyThree());
        }

        if(eventPos == 44)
        {
            StartCoroutine(EventFortyFour());
        }

        if(eventPos == 45)
        {
            StartCoroutine(EventFortyFive());
        }

        if(eventPos == 46)
        {
            StartCoroutine(EventFortySix());
        }

        if(eventPos == 47)
        {
            StartCoroutine(EventFortySeven());
        }

        if(eventPos == 48)
        {
            StartCoroutine(EventFortyEight());
        }

        if(eventPos == 49)
        {
            StartCoroutine(EventFortyNine());
        }

        if(eventPos == 50)
        {
            StartCoroutine(EventFifty());
        }

        if(eventPos == 51)
        {
            StartCoroutine(EventFiftyOne());
        }

        if(eventPos == 52)
        {
            StartCoroutine(EventFiftyTwo());
        }

        if(eventPos == 53)
        {
            StartCoroutine(EventFiftyThree());
        }

        if(eventPos == 54)
        {
            StartCoroutine(EventFiftyFour());
        }

        if(eventPos == 55)
        {
            StartCoroutine(EventFiftyFive());
        }

        if(eventPos == 56)
        {
            StartCoroutine(EventFiftySix());
        }

        if(eventPos == 57)
        {
            StartCoroutine(EventFiftySeven());
        }

        if(eventPos == 58)
        {
            StartCoroutine(EventFiftyEight());
        }

        if(eventPos == 59)
        {
            StartCoroutine(EventFiftyNine());
        }

        if(eventPos == 60)
        {
            StartCoroutine(EventSixty());
        }

        if(eventPos == 61)
        {
            StartCoroutine(EventSixtyOne());
        }

        if(eventPos == 62)
        {
            StartCoroutine(EventSixtyTwo());
        }

        if(eventPos == 63)
        {
            StartCoroutine(EventSixtyThree());
        }

        if(eventPos == 64)
        {
            StartCoroutine(EventSixtyFour());
        }

        if(eventPos == 65)
        {
            StartCoroutine(EventSixtyFive());
        }

        if(eventPos == 66)
        {
            StartCoroutine(EventSixtySix());
        }

        if(eventPos == 67)
        {
            StartCoroutine(EventSixtySeven());
        }

        if(eventPos == 68)
        {
            StartCoroutine(EventSixtyEight());
        }

        // EventSixtyNine sets 70, so the call after it reaches the final branch.
        if(eventPos == 69)
        {
            StartCoroutine(EventSixtyNine());
        }

        // Final branch: Eventend's assignment of 70 happens after this test has been made, and no
        // test follows, so one call starts Eventend at most once.
        if(eventPos == 70)
        {
            StartCoroutine(Eventend());
        }

    }
}
