/*
 * Plays a fixed, linear dialogue scene and then loads another scene. Start launches EventStarter,
 * which fades in, shows the characters and the first line. Every later line is its own coroutine,
 * started by NextButton according to the shared cursor eventPos, which each coroutine advances
 * only at its very end. Each line follows one pattern: set the speaker and text, store the text
 * length, raise TextCreator.runTextPrint, then wait until the per-frame copy of
 * TextCreator.charCount equals that length before showing nextbutton again. Step 28 fades out and
 * loads build index 25.
 */
using System.Collections;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

/// <summary>
/// Every coroutine here is started on this component, so deactivating its GameObject stops the
/// running step partway through, and eventPos keeps whatever value it last held.
/// </summary>
public class Chapter4p1Controller : MonoBehaviour
{
    /// <summary>
    /// Scene objects toggled by the coroutines. fadeScreenIn is hidden 2 s after start, charMC1 and
    /// charMC2 appear during the opening, Chngbg appears at step 27, and Textbox carries the
    /// TMP_Text that receives every line.
    /// </summary>
    public GameObject fadeScreenIn, charMC1, charaAnim, charMC2, Chngbg, Chngbg2, Textbox;
    /// <summary>
    /// Holds the current line only so its Length can be read. EventStarter overwrites it before any
    /// read, so a value typed in the inspector is never used.
    /// </summary>
    [SerializeField] private string textToSpeak;
    /// <summary>
    /// Target count for the current line, taken from string.Length in UTF-16 code units. A curly
    /// apostrophe or an ellipsis character counts as one unit.
    /// </summary>
    [SerializeField] private int currenttextlenght;
    /// <summary>
    /// Copy of TextCreator.charCount, refreshed by Update. The WaitUntil lambdas read this field
    /// instead of the static.
    /// </summary>
    [SerializeField] private int textlenght;
    [SerializeField] private GameObject maintextobject;
    [SerializeField] private GameObject nextbutton;
    /// <summary>
    /// Cursor naming the step the next NextButton call will start. It keeps its serialized value
    /// until EventStarter sets it to 1. At 0, or at any value outside 1 to 28, NextButton starts
    /// nothing.
    /// </summary>
    [SerializeField] private int eventPos;
    [SerializeField] private GameObject Charname;
    /// <summary>
    /// Activated only by Eventend, two seconds before the scene load.
    /// </summary>
    [SerializeField] private GameObject FadeOut;

    /// <summary>
    /// Runs every frame, so the copy can trail charCount by up to one frame. A step's WaitUntil
    /// therefore sees a match no earlier than the frame in which it is copied.
    /// </summary>
    void Update()
    {
        textlenght = TextCreator.charCount;
    }

    void Start()
    {
        // This is the only call that begins the sequence. No step can be triggered until
        // EventStarter ends and sets eventPos to 1.
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// Opening step, run once from Start. The earliest the button can appear is 2 + 2 + 0.05 + 1 +
    /// 0.5 = 5.55 s after start, plus however long the count takes to match.
    /// </summary>
    IEnumerator EventStarter()
    {
       
        // The fade screen stays on for two seconds before it is removed and the first character is
        // shown.
        yield return new WaitForSeconds(2);
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);
        yield return new WaitForSeconds(2);
        maintextobject.SetActive(true);
        // No speaker name is written for this line, so Charname shows whatever text its object
        // already carries.
        textToSpeak = "The map from the old terminal leads you towards a large mechanical lift.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // The text and its target length are in place before runTextPrint is raised.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // charMC2 appears 1.05 s after printing is requested. The length wait comes after this
        // line, so the character can appear while the line is still incomplete.
        charMC2.SetActive(true);
        // For this line the target is 72, so the wait ends only on a frame where the copied count
        // is exactly 72.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        // Set last, after the button is shown, so NextButton dispatches to EventOne only once the
        // opening has fully finished.
        eventPos = 1;
    }

    /// <summary>
    /// Template that every numbered step repeats with a different speaker and line. It hides the
    /// button, writes the name and text, requests printing, waits for the count to match, shows the
    /// button, then advances eventPos by one.
    /// </summary>
    IEnumerator EventOne()
    {
        // Hiding the button first keeps it off screen for the whole time the new line is being
        // printed.
        nextbutton.SetActive(false);
        // Re-activating an already active object has no effect, so this only matters if Textbox
        // was turned off elsewhere.
        Textbox.SetActive(true);
        // Every step writes the speaker label itself. A step never inherits the previous speaker,
        // even when the name is unchanged.
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Unfortunately, the path is blocked by a pile of discarded components and several inactive machines.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        // Together with the line above, this is a 1.05 s delay before polling starts. If the count
        // already equals the target at that point, the wait below passes on its first check.
        yield return new WaitForSeconds(1f);
        // This is an exact equality. If charCount skips past the target or never reaches it, the
        // step waits indefinitely and eventPos stays unchanged.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        // Half a second passes between the line completing and the button returning.
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        // NextButton reads this value on the next press, so EventTwo is started from there and not
        // from here.
        eventPos = 2;
    }
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You’ve got to be kidding me.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // "You’ve got to be kidding me." gives a length of 28: the curly apostrophe is a single
        // char, so it adds 1, not 3.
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
        // First line spoken by PIP-04. The label switches back and forth purely by which string
        // each step writes.
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The transportation lift appears to be the most direct route out of this area.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "And it’s blocked.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // "And it’s blocked." has a length of 17, so the button returns only after the copied
        // count reads exactly 17.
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
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Correct.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // The target here is 8. A reading of 9 or more would never satisfy the equality, and the
        // step would not finish.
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Narration lines still write "MC" as the speaker label. The name field does not
        // distinguish narration from speech.
        textToSpeak = "You look around, searching for another way through. A nearby control panel catches your attention.";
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
        textToSpeak = "Its display is dim, but a few indicators remain active.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        // Each step hands over to the next number. This one passes control to EventEight.
        eventPos = 8;
    }
    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Can we get this thing working?";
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
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // The same 1.05 s delay and 0.5 s pause apply to long lines. Only the time spent reaching
        // the count varies with line length.
        textToSpeak = "The panel appears to control the lift’s power supply. It may be possible to restore its operation.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Great. What do we need?";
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
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The power distribution system must be reconnected.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The longest lines give the largest targets. The equality wait works the same at any
        // length.
        textToSpeak = "You inspect the panel. Several cables have been disconnected, and the remaining connections are poorly labeled.";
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
        textToSpeak = "Alright. This shouldn’t be too hard.";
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
        textToSpeak = "You begin sorting through the cables, matching their labels to the corresponding connections.";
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
        textToSpeak = "After a few attempts, the panel lights up. The lift gives a low mechanical groan, but it doesn’t move.";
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
        textToSpeak = "…Now what?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // "…Now what?" gives 10: the leading ellipsis is one char, not three dots.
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
        textToSpeak = "The system requires additional power.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "Of course it does." has a target of 18.
        textToSpeak = "Of course it does.";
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
        textToSpeak = "You glance towards the surrounding machinery.";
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
        textToSpeak = "Several old power cells are scattered nearby, though only a few appear to be functional.";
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
        // Like every step, the button stays hidden for at least 1.55 s after this step starts,
        // however quickly the count matches.
        textToSpeak = "You collect the usable ones and arrange them in the panel, balancing the available power with the lift’s requirements.";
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
        textToSpeak = "The indicators finally turn green.";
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
        // Narration only; nothing in the scene moves here. Scene objects change only at the
        // opening, at step 27 and at the end.
        textToSpeak = "The lift begins moving, clearing the path ahead.";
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
        textToSpeak = "Finally. See? We make a pretty good team.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        // After this assignment the next press starts EventTwentyFive.
        eventPos = 25;
    }
    IEnumerator EventTwentyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The task was completed through successful power distribution.";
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
        textToSpeak = "You really know how to take the fun out of things.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        // The next press starts the final spoken step, EventTwentySeven.
        eventPos = 27;
    }
    IEnumerator EventTwentySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // The background object is turned on before the line is written, so it is visible for the
        // whole line. No code in this class turns it off again.
        Chngbg.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You step into the lift. As it begins its ascent, the surrounding walls gradually reveal another section of the City.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        // 28 is the only value that routes NextButton to Eventend.
        eventPos = 28;
    }
    /// <summary>
    /// Final step: no text is printed and eventPos is not advanced, so it remains 28.
    /// </summary>
    IEnumerator Eventend()
    {
       
        // Reassigns the value the cursor already holds, so eventPos stays 28.
        eventPos = 28;
        // The button is hidden before the fade, so it is not shown during the two-second wait.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // FadeOut gets two seconds to play before the load.
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2);
        // Loads by build index in the default single mode, which replaces the current scene and
        // destroys this object along with any coroutines still running on it.
        SceneManager.LoadScene(25);
    }

    /// <summary>
    /// Public entry point that advances the dialogue by one step per call. Each step is guarded by
    /// a separate if, not else if.
    /// </summary>
    public void NextButton()
    {
        // Only one branch runs per call. StartCoroutine runs a coroutine synchronously up to its
        // first yield, and every step updates eventPos only after its waits. For example, with
        // eventPos at 3, EventThree starts and pauses on its 0.05 s wait with eventPos still 3, so
        // the checks for 4 to 28 all fail.
        if(eventPos == 1)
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
        // Eventend changes eventPos before its first yield, but only to 28, the value already
        // tested here. No later check exists for it to match.
        if (eventPos == 28)
        {
            StartCoroutine(Eventend());
        }
    }
}
