/*
 * Plays a fixed, linear dialogue scene. A timed intro shows the opening line, then each press of
 * the next button runs one coroutine that writes a line into a TextMeshPro box, sets
 * TextCreator.runTextPrint and waits until TextCreator.charCount equals that line's length. Update
 * copies charCount into textlenght every frame. The integer eventPos is the shared cursor: a step
 * hides the button while it runs, shows it again once the count matches, and sets eventPos to one
 * more than its own step. NextButton maps eventPos 1 to 39 to the matching line and 40 to
 * Eventend, which fades out and loads another scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class Chapter3p4Controller : MonoBehaviour
{
    /// <summary>
    /// Covers the view when the scene opens; EventStarter deactivates it 2 seconds after Start, and
    /// no code below turns it back on.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Activated by EventStarter at the same moment fadeScreenIn is hidden, 2 seconds after Start.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    /// <summary>
    /// Activated by EventStarter about 1.05 seconds after the first line starts printing, so it
    /// appears while that line is still being written out.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Activated at the start of step 11 and deactivated at the start of step 34, so it stays
    /// visible for the lines of steps 11 through 33.
    /// </summary>
    public GameObject charMC3;
    public GameObject Chngbg;
    public GameObject Chngbg2;
    /// <summary>
    /// Must carry a TMP_Text component, because each step writes its whole line into it through
    /// GetComponent&lt;TMP_Text&gt;(). Each line step also re-activates it, so an earlier
    /// deactivation elsewhere does not hide a new line.
    /// </summary>
    public GameObject Textbox;

    /// <summary>
    /// Holds the line currently on screen; its Length becomes the target count for the wait that
    /// follows.
    /// </summary>
    [SerializeField] string textToSpeak;
    /// <summary>
    /// Target count for the current line. For "Right." it is 6, for "…" it is 1, since the ellipsis
    /// is a single UTF-16 character.
    /// </summary>
    [SerializeField] int currenttextlenght;
    /// <summary>
    /// Mirror of TextCreator.charCount, refreshed by Update each frame. It is only compared with
    /// currenttextlenght inside the WaitUntil lambdas.
    /// </summary>
    [SerializeField] int textlenght;
    /// <summary>
    /// Activated once, in EventStarter, about 4 seconds after Start; no line step touches it
    /// afterwards.
    /// </summary>
    [SerializeField] GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of every step and shown again only at its end, so the player cannot
    /// trigger the next step while a line is still printing.
    /// </summary>
    [SerializeField] GameObject nextbutton;
    [SerializeField] GameObject PathAbutton;
    [SerializeField] GameObject Pathbutton;
    /// <summary>
    /// Step cursor that NextButton reads. EventStarter sets it to 1 and each line step N sets it to
    /// N + 1 just after re-showing the button. A value outside 1 to 40 makes NextButton start
    /// nothing.
    /// </summary>
    [SerializeField] int eventPos;

    /// <summary>
    /// Speaker label. It is set to "PIP-04" for that character's lines and to "MC" for everything
    /// else, including narration such as "You pause.".
    /// </summary>
    [SerializeField] GameObject Charname;

    /// <summary>
    /// Activated by Eventend 2 seconds before the scene change.
    /// </summary>
    [SerializeField] GameObject FadeOut;



    /// <summary>
    /// Unity resumes coroutines after Update in each frame, so every WaitUntil check below sees the
    /// count copied in that same frame.
    /// </summary>
    void Update()
    {
        textlenght = TextCreator.charCount;

    }

    /// <summary>
    /// Runs once when the component starts; the whole scene is driven from the coroutine it
    /// launches.
    /// </summary>
    void Start()
    {
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// Opening sequence with no button press. At 2 s the cover is removed and charMC1 shown, at 4 s
    /// the first line starts, at about 5.05 s charMC2 appears, and the button shows 0.5 s after the
    /// count matches.
    /// </summary>
    IEnumerator EventStarter()
    {
        yield return new WaitForSeconds(2);
        // Hiding the cover and showing the first character happen in the same frame, so no gap
        // with neither is visible.
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);

        yield return new WaitForSeconds(2);
        // The text object is switched on before the text is written so the line is already in
        // place when printing begins.
        maintextobject.SetActive(true);
        textToSpeak = "You continue browsing through the terminal’s archived records.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // The first line is 62 characters long, so the later wait ends only once textlenght reads
        // 62.
        currenttextlenght = textToSpeak.Length;
        // Raised only after the text and target length are stored, so the later comparison always
        // refers to this line.
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        // Together with the 0.05 s wait above, charMC2 appears about 1.05 seconds after printing
        // was requested, independent of how far the text has got.
        yield return new WaitForSeconds(1);
        charMC2.SetActive(true);

        // Holds the sequence until the mirrored count equals this line's length; if the count
        // never reaches it, the button never appears and the scene cannot advance.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Set last, after the button is visible, so NextButton's first real press starts step 1.
        eventPos = 1;


    }

    /// <summary>
    /// Template for every line step. It hides the button, writes speaker and text, stores the
    /// target length, sets the print flag, waits 1.05 s, waits for the count to match, waits 0.5 s
    /// more, then re-shows the button and advances eventPos. The minimum time per step is therefore
    /// 1.55 s plus any extra time before the count matches.
    /// </summary>
    IEnumerator EventOne()
    {
        // Hidden before the first yield, so the button disappears in the same frame as the press
        // that started this step.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Most of the files are incomplete, but a few remain accessible.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Stored before the flag is set; the WaitUntil below compares the live count against this
        // value.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        

        yield return new WaitForSeconds(1);
        // Checked once per frame after the fixed 1.05 s. If the count already matches by then, the
        // wait ends on its first check.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Assigned only after several yields. NextButton has already finished its chain of checks
        // by then, so this value is read on the following press, not the current one.
        eventPos = 2;
    }

    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // A longer line changes only how long the count takes to reach the target; the timed waits
        // around it stay the same.
        textToSpeak = "You find a series of entries documenting THE WATCHER’s previous operations.";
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

    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // 19 characters long, so the step waits for a count of 19 before the button returns.
        textToSpeak = "UNIT STATUS: ACTIVE";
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
        // The record lines in steps 3 to 7 are labelled "MC" even though they quote terminal text,
        // since Charname only ever receives "MC" or "PIP-04".
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PRIMARY FUNCTION: Monitor infrastructure conditions.";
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

    IEnumerator EventFive()
    {
        // Hidden before anything else in the step so a second click cannot start this step twice.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "SECONDARY FUNCTION: Identify obsolete or malfunctioning units.";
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

    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // This line has no closing full stop; the target length is simply the string's Length,
        // whatever characters it holds.
        textToSpeak = "ROUTE: Direct units to designated recovery and disposal facilities";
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

    IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Step 7 is the last of the quoted records; setting eventPos to 8 afterwards hands the
        // next press to the dialogue that follows.
        textToSpeak = "FINAL STATUS: Decommissioned. Operating specifications outdated";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        // 26 characters long, so the wait below ends when textlenght reads 26.
        textToSpeak = "It really did all of this?";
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

    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // First line credited to PIP-04; the label stays at that value only until the next step
        // writes "MC" again.
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "According to the available records, yes.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        // 40 characters long; the curly apostrophe counts as one character, like the others.
        textToSpeak = "And now it’s still doing the same thing?";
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

    IEnumerator EventEleven()
    {
        // Activated before the button is hidden, still in the same frame as the press, so it
        // appears together with the new line.
        charMC3.SetActive(true);
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You look towards THE WATCHER. It has begun moving again, slowly making its way towards the exit.";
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
        // Speaker labels in this stretch alternate between "PIP-04" and "MC" step by step; each
        // step sets its own label, so reordering steps does not leave a stale name.
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Its movements may be remnants of its previous instructions.";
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
        // 38 characters: the ellipsis after "just" and the apostrophe in "it’s" each count as one.
        textToSpeak = "So it’s just… following its old route?";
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
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // One of the longest lines, so its step stays the longest waiting for the count before the
        // button returns.
        textToSpeak = "That is a possible explanation. Its original programming may still be active despite its decommissioned status.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Narration written under the "MC" label, like the other lines that start with "You".
        textToSpeak = "You watch as THE WATCHER passes by a pile of discarded machines.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        

        yield return new WaitForSeconds(1);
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
        // The step logic is unchanged here; only the text and the target length it produces
        // differ.
        textToSpeak = "It stops briefly, turns towards the pile, then continues along its path.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        // 27 characters long, so the wait below ends when textlenght reads 27.
        textToSpeak = "It led us all the way here.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 18;
    }


    IEnumerator EventEighteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // Its length is counted from the stored string, so editing this text needs no other
        // change.
        textToSpeak = "It may have been following a predetermined route.";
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
        // 47 characters long; with the fixed waits the button returns no sooner than 1.55 s after
        // the press.
        textToSpeak = "But it brought us here for a reason, didn’t it?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 20;
    }

    IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // 22 characters long, one of the short lines, so the time spent waiting for the count is
        // small.
        textToSpeak = "I cannot confirm that.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        // 39 characters long; the speaker label stays "MC" although this is narration.
        textToSpeak = "You sigh, looking back at the terminal.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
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
        // Only 6 characters, so the wait below needs textlenght to read 6.
        textToSpeak = "Right.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        // 21 characters long; the curly apostrophe is one character.
        textToSpeak = "Of course, you can’t.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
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
        // The longest line in the scene. The target length grows with the text, so the button
        // stays hidden the longest here.
        textToSpeak = "You glance at the records again. THE WATCHER had spent its entire operational life identifying machines that were no longer useful to the City. It had directed them here, one after another, until it eventually became one of them.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Sets eventPos to 26 at the end, so the next press runs the step written for 26.
        textToSpeak = "And now, even after being discarded, it continues to follow the same instructions.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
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
        // 20 characters long: "That’s…" alone is 7, since both the apostrophe and the ellipsis are
        // single characters.
        textToSpeak = "That’s… kind of sad.";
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
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // A PIP-04 line; the label is written again here rather than kept from an earlier step,
        // since the step before set "MC".
        textToSpeak = "THE WATCHER is a machine. Its continued movement does not necessarily indicate distress or awareness of its condition.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 28;
    }

    IEnumerator EventTwentyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // 34 characters long, so the wait below ends when textlenght reads 34.
        textToSpeak = "I know. I didn’t say it was alive.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 29;
    }

    IEnumerator EventTwentyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // 10 characters long, the shortest narration line in the scene.
        textToSpeak = "You pause.";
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
        // Narration and dialogue in one line; the step treats it as a single string with one
        // target length.
        textToSpeak = "It’s just strange. It spent so long bringing things here, and now it’s stuck doing the same thing.";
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
        // 25 characters long; it is written under the "MC" label although it describes PIP-04.
        textToSpeak = "PIP-04’s screen flickers.";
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
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // 72 characters long, so this step waits for a count of 72 before showing the button.
        textToSpeak = "Its assigned function has not changed. Only its operational status has.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 33;
    }

    IEnumerator EventThirtyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // A single ellipsis character, so the target length is 1 and the wait ends as soon as
        // textlenght reads 1.
        textToSpeak = "…";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 34;
    }

    IEnumerator EventThirtyFour()
    {
        // Deactivated before the line is written, so it is gone in the same frame as the press.
        charMC3.SetActive(false);
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You look towards the doorway. THE WATCHER is already gone.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 35;
    }

    IEnumerator EventThirtyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // 38 characters long, the same length as the line in step 13; only the target value
        // matters to the wait, not the text.
        textToSpeak = "Come on. We should probably follow it.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 36;
    }

    IEnumerator EventThirtySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // 53 characters long, so the wait below ends when textlenght reads 53.
        textToSpeak = "The unit’s route may lead further into the graveyard.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 37;
    }

    IEnumerator EventThirtySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // 44 characters long; the two curly apostrophes count once each.
        textToSpeak = "And maybe that’s where we’ll find a way out.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 38;
    }

    IEnumerator EventThirtyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Narration under the "MC" label, like the other lines that describe the player's actions.
        textToSpeak = "You leave the processing station, following the faint mechanical sounds fading into the distance.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 39;
    }

    IEnumerator EventThirtyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Last line step. It sets eventPos to 40, so the next press starts Eventend instead of
        // another line.
        textToSpeak = "Behind you, the old terminal flickers one last time before going dark.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // 40 is the value NextButton maps to Eventend.
        eventPos = 40;
    }









    /// <summary>
    /// Closing step. It shows FadeOut, waits 2 seconds, then loads the scene at build index 23 in
    /// the build settings, which replaces this scene and everything in it.
    /// </summary>
    IEnumerator Eventend()
    {
        // eventPos is already 40 when NextButton starts this step; the assignment leaves it
        // unchanged.
        eventPos = 40;
        // The button stays hidden from here to the scene load, so no further step can be started
        // with it.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2);
        // Uses the numeric build index, so reordering scenes in the build settings changes which
        // scene is loaded.
        SceneManager.LoadScene(23);
    }






    //Upon pressing the "NEXT" Button, the dialogues would progress.
    public void NextButton()
    {
        // These are separate if statements, not else-if, yet each press starts at most one step. A
        // started coroutine runs only up to its first yield before StartCoroutine returns, and no
        // line step changes eventPos before that yield. For example, with eventPos 5, EventFive
        // hides the button and yields, eventPos stays 5 while checks 6 to 40 fail, and it becomes
        // 6 only 1.55 s or more later.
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

        // Step 11 is where charMC3 is first shown.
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
        // Step 34 is where charMC3 is hidden again.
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
        // Reached after step 39. Eventend keeps eventPos at 40, and since this is the last check,
        // no other branch can start in the same press.
        if (eventPos == 40)
        {
            StartCoroutine(Eventend());
        }
    }
}
