/*
 * Plays one dialogue scene as a chain of coroutines and loads another scene at the end. Each step
 * puts a speaker name and one line into TMP_Text boxes and raises TextCreator.runTextPrint. It
 * then waits until the count mirrored from TextCreator.charCount equals the line's length, shows
 * the next button and stores the following step's number in eventPos. Pressing next calls
 * NextButton, which starts whichever coroutine matches eventPos. Update is the only writer of
 * textlenght, so every wait depends on Update running each frame. Start runs the opening step,
 * steps 1 to 30 follow in order, and step 31 fades out and loads build index 26.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Holds no branching: eventPos only ever grows by one per step, so the lines always play in the
/// same fixed order.
/// </summary>
public class Chapter4p2AController : MonoBehaviour
{
    //calls in Objects/prefabs
    public GameObject fadeScreenIn;
    /// <summary>
    /// Activated once by EventStarter and never hidden again by this script.
    /// </summary>
    public GameObject charMC1;
    /// <summary>
    /// Not touched anywhere in this script.
    /// </summary>
    public GameObject charaAnim;
    /// <summary>
    /// Activated in EventStarter about one second after the first line starts printing, while that
    /// line is still being printed.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Activated together with charMC1 right after the opening fade screen is hidden.
    /// </summary>
    public GameObject Chngbg;
    /// <summary>
    /// Must carry a TMP_Text component, since every step reads it with GetComponent and writes the
    /// line into it; without one the call returns null and setting the text throws.
    /// </summary>
    public GameObject Textbox;

    //variables for this script
    [SerializeField] private string textToSpeak;
    /// <summary>
    /// Length of the line now showing, set from string.Length; the wait in each step compares
    /// textlenght against it.
    /// </summary>
    [SerializeField] private int currenttextlenght;
    /// <summary>
    /// Mirror of TextCreator.charCount, refreshed each frame by Update; this script never assigns
    /// it anywhere else.
    /// </summary>
    [SerializeField] private int textlenght;
    /// <summary>
    /// Activated only in EventStarter, before the first line is written; the later steps assume it
    /// is already active.
    /// </summary>
    [SerializeField] private GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of every step and shown only after the line has finished, which keeps a
    /// second step from starting while one is still waiting.
    /// </summary>
    [SerializeField] private GameObject nextbutton;
    /// <summary>
    /// Number of the step NextButton should start next: 1 after the opening, N+1 after step N, and
    /// 31 from step 30 on, which maps to EventEnd.
    /// </summary>
    [SerializeField] private int eventPos;
    /// <summary>
    /// Must carry a TMP_Text component; each step writes the speaker label ("MC" or "PIP-04") into
    /// it before the line.
    /// </summary>
    [SerializeField] private GameObject Charname;
    /// <summary>
    /// Activated only by EventEnd, two seconds before the scene change.
    /// </summary>
    [SerializeField] private GameObject FadeOut;

    /// <summary>
    /// Copies the printer's count every frame so the WaitUntil lambdas in the steps see a fresh
    /// value while they are suspended.
    /// </summary>
    private void Update() //checks to see if the text is finished
    {
        textlenght = TextCreator.charCount;
    }

    /// <summary>
    /// Unity calls this once, so the opening step runs exactly once per load of this object.
    /// </summary>
    private void Start()  //starts the first event, when the script gets loaded
    {
        StartCoroutine(EventStarter());
    }

    IEnumerator EventStarter()
    {
        // The first two seconds keep the fade screen up before any character or background
        // appears.
        yield return new WaitForSeconds(2f);
        // Hiding the fade screen and showing the first character and the background happen in the
        // same frame.
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);
        Chngbg.SetActive(true);
        // A second two-second pause separates the scene reveal from the first line of text.
        yield return new WaitForSeconds(2f);
        maintextobject.SetActive(true);
        // The opening line has no speaker assignment, so Charname keeps whatever text it already
        // holds.
        textToSpeak = "The lift stops at a large facility overlooking the City.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Must be set before runTextPrint is raised, because the wait below compares against this
        // value.
        currenttextlenght = textToSpeak.Length;
        // Raising this static flag is the only signal this script sends to TextCreator; the count
        // it later checks comes back through TextCreator.charCount.
        TextCreator.runTextPrint = true;
        // The two waits add up to 1.05 seconds, during which Update keeps refreshing textlenght
        // before the comparison begins.
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // The second character appears 1.05 seconds after printing starts, independent of how far
        // the line has printed.
        charMC2.SetActive(true);
        // Suspends until the mirrored count equals the line length exactly; if the two never
        // match, the coroutine stays suspended and the next button never appears.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        // Half a second after the line completes, the button becomes usable, so a line always
        // takes at least 1.55 seconds from start to button.
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Setting eventPos last means NextButton can only pick step 1 once the opening line has
        // fully played.
        eventPos = 1;
    }

    /// <summary>
    /// Every numbered step follows this same pattern: hide the button, set speaker and line, record
    /// the length, start printing, wait, then reveal the button and advance eventPos by one.
    /// </summary>
    IEnumerator EventOne()
    {
        // Hidden first, synchronously, before the first yield, so the button is gone within the
        // same frame as the press that started this step.
        nextbutton.SetActive(false);
        // Re-activating Textbox each time is harmless when it is already active, and it guarantees
        // the line is visible even if something else hid it.
        Textbox.SetActive(true);
        // Speaker is written before the line, so name and text change together in one frame.
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Unlike the graveyard, this area is filled with organized rows of terminals and monitoring equipment.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Example: for this step the target is the full character count of the sentence,
        // punctuation and spaces included.
        currenttextlenght = textToSpeak.Length;
        // The flag is raised again for every line; this script never lowers it, so resetting it is
        // left to TextCreator.
        TextCreator.runTextPrint = true;
        // Same 1.05-second lead-in as the opening, giving Update frames to refresh textlenght
        // before the check.
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // Because textlenght still holds the previous line's count until Update refreshes it, the
        // check is only reached after the lead-in delay.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        // Button returns only after the wait and the half-second pause, so pressing next cannot
        // skip a line mid-print.
        nextbutton.SetActive(true);
        // eventPos changes after every yield, so NextButton sees the old value for the whole time
        // this step runs.
        eventPos = 2;
    }

    /// <summary>
    /// Step 2, spoken under the "MC" label; ends by setting eventPos to 3.
    /// </summary>
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A large screen displays the City's infrastructure systems.";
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
    /// Step 3, still "MC"; its line is the longest of the opening steps, so its wait lasts until
    /// the full sentence has been counted.
    /// </summary>
    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Electricity, water distribution, data processing, and hardware maintenance are all represented by interconnected diagrams.";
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

    /// <summary>
    /// Step 4: "This looks important." has Length 21 (4+1+5+1+10), so the wait ends when charCount
    /// reaches 21, then eventPos becomes 5.
    /// </summary>
    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "This looks important.";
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
    /// Step 5 is the first line under the "PIP-04" label; the label is written fresh here and
    /// overwritten again by the next step.
    /// </summary>
    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "This facility appears to oversee the City's central operations.";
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
    /// Step 6: "So this is where everything gets managed?" has Length 41, the value the wait
    /// compares textlenght against.
    /// </summary>
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "So this is where everything gets managed?";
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
    /// Step 7 switches the label back to "PIP-04"; labels alternate purely by what each step
    /// writes, not by any stored state.
    /// </summary>
    IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "It monitors resource distribution and operational efficiency across multiple facilities.";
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
    /// Step 8, "MC"; after it completes, eventPos is 9 and the next press starts EventNine.
    /// </summary>
    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You approach the central terminal. A series of calculations fills the screen.";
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
    /// Step 9: the line contains two spaces after the colon, and Length counts both, so charCount
    /// has to include them for the wait to end.
    /// </summary>
    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The system appears to prioritize several objectives:  Maintain continuous operation.";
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
    /// Step 10 sets eventPos to 11; the line's leading period and dash characters all count toward
    /// currenttextlenght.
    /// </summary>
    IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ".- Minimize processing delays.- Maximize output.- Replace inefficient hardware.";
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
    /// Step 11: "- Reduce operational downtime." has Length 30 (1+1+6+1+11+1+9).
    /// </summary>
    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "- Reduce operational downtime.";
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
    /// Step 12: "Huh. It's all about keeping things running." has Length 43, traced word by word as
    /// 4+1+4+1+3+1+5+1+7+1+6+1+8.
    /// </summary>
    IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Huh. It's all about keeping things running.";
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
    /// Step 13, "PIP-04"; eventPos moves to 14 only after this line has fully printed plus the
    /// half-second pause.
    /// </summary>
    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Efficiency is necessary to maintain the City's services.";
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
    /// Step 14, "MC"; the same fixed 1.55 seconds of delays apply regardless of line length, with
    /// print time added on top.
    /// </summary>
    IEnumerator EventFourteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "I get that. But where's the part about what it costs?";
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
    /// Step 15, "MC"; advances eventPos to 16.
    /// </summary>
    IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You scroll through the available information.";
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
    /// Step 16, "MC"; a longer line, so most of this step's time is spent in the WaitUntil rather
    /// than the fixed delays.
    /// </summary>
    IEnumerator EventSixteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The screen displays electricity consumption, water usage, and hardware replacement schedules.";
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
    /// Step 17, "MC"; advances eventPos to 18.
    /// </summary>
    IEnumerator EventSeventeen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "However, these are separated from the City's main performance indicators.";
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
    /// Step 18, "MC"; advances eventPos to 19.
    /// </summary>
    IEnumerator EventEighteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Wait. Why aren't these included in the same calculations?";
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
    /// Step 19, "PIP-04"; advances eventPos to 20.
    /// </summary>
    IEnumerator EventNineteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The system appears to prioritize operational performance.";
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
    /// Step 20, "MC"; one of the longest lines, with three sentences held in one string and counted
    /// as a single length.
    /// </summary>
    IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "But electricity doesn't just come out of nowhere. Neither does water. And all these machines need materials to be made.";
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
    /// Step 21, "PIP-04"; advances eventPos to 22.
    /// </summary>
    IEnumerator EventTwentyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Correct. These resources are required to maintain the City's infrastructure.";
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
    /// Step 22, "MC"; advances eventPos to 23.
    /// </summary>
    IEnumerator EventTwentyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Then shouldn't the system account for what happens when it uses them?";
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
    /// Step 23: "PIP-04 does not immediately respond." has Length 36 and is still shown under the
    /// "MC" label, since that is what this step writes.
    /// </summary>
    IEnumerator EventTwentyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP-04 does not immediately respond.";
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
    /// Step 24, "MC"; the longest line in the scene, so its wait is the longest before the button
    /// returns.
    /// </summary>
    IEnumerator EventTwentyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "It knows how much power it needs, how much water it uses, and when to replace its machines. But does it actually consider what happens outside the City?";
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
    /// Step 25, "PIP-04"; advances eventPos to 26.
    /// </summary>
    IEnumerator EventTwentyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The available records do not indicate that environmental impact is a primary performance measure.";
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
    /// Step 26: "You lean closer to the screen." has Length 30, so the wait ends at a count of 30.
    /// </summary>
    IEnumerator EventTwentySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You lean closer to the screen.";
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
    /// Step 27, "MC"; advances eventPos to 28.
    /// </summary>
    IEnumerator EventTwentySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "So it can calculate how efficiently something works without calculating what it takes from everything else.";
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
    /// Step 28: "That appears to be the case." has Length 28, spoken under "PIP-04".
    /// </summary>
    IEnumerator EventTwentyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "That appears to be the case.";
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
    /// Step 29, "MC"; advances eventPos to 30.
    /// </summary>
    IEnumerator EventTwentyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You look back at the diagrams. Everything is connected, yet the system seems to treat each resource as an isolated requirement.";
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
    /// Step 30: "That's..." counts as 9 characters, so the whole line has Length 21; setting
    /// eventPos to 31 makes the next press run EventEnd.
    /// </summary>
    IEnumerator EventThirty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "That's... convenient.";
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
    /// Final step: shows no text and leaves the scene through the fade object and a scene load.
    /// </summary>
    IEnumerator EventEnd()
    {
        // Re-assigning 31 keeps eventPos pointing at this step; it already holds 31 when
        // NextButton starts it.
        eventPos = 31;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // The fade object is shown while the Textbox is kept active, so the last line stays
        // visible under the fade.
        FadeOut.SetActive(true);
        // Two seconds give the fade time to play before the scene is replaced.
        yield return new WaitForSeconds(2f);
        // Loads by build index, so the target changes if the scene order in the build settings
        // changes; the load is single-scene and unloads this one.
        SceneManager.LoadScene(26);
    }

    #region call on events

    /// <summary>
    /// Public entry for the next press; it does nothing for an eventPos outside 1 to 31, such as
    /// before the opening step finishes.
    /// </summary>
    public void NextButton()
    {
        // The checks are separate ifs, yet only one can match per call: each started coroutine
        // runs synchronously only up to its first yield, and every step changes eventPos after
        // that yield.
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
        // eventPos 31 is reached only from step 30, and starts the fade-out and scene change
        // instead of another line.
        if (eventPos == 31)
        {
            StartCoroutine(EventEnd());
        }
    }    
    #endregion    
}
