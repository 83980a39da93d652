/*
 * Plays a fixed, linear dialogue scene. A coroutine started from Start runs an intro, and each
 * call to NextButton starts the coroutine for the next line; a closing coroutine fades out and
 * loads another scene. Each line coroutine hides the next button, writes the speaker and text into
 * TMP_Text components, sets TextCreator.runTextPrint, and waits until the count that Update copies
 * from TextCreator.charCount equals the line's length. Only then does it re-show the button and
 * store the number of the following step in eventPos. NextButton reads eventPos to pick which
 * coroutine to start, so eventPos is the one shared cursor through steps 1 to 32.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Scene script whose object references are filled in the Inspector. Textbox and Charname must
/// carry a TMP_Text component, because every line fetches it with GetComponent and writes its text
/// directly.
/// </summary>
public class Chapter4p4Controller : MonoBehaviour
{
    /// <summary>
    /// Covering object, deactivated two seconds after the scene starts in EventStarter.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Shown together with Chngbg at the moment fadeScreenIn is hidden.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    /// <summary>
    /// Shown about 1.05 seconds after the first line's text is set, before the wait on that line's
    /// length begins.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Shown together with charMC1 at the end of the first two-second wait.
    /// </summary>
    public GameObject Chngbg;
    /// <summary>
    /// Its TMP_Text receives every line; it is also reactivated at the start of each line coroutine
    /// and in Eventend.
    /// </summary>
    public GameObject Textbox;

    /// <summary>
    /// Text of the current line, kept in a serialized field so it shows in the Inspector and so
    /// currenttextlenght can be taken from it.
    /// </summary>
    [SerializeField] string textToSpeak;
    /// <summary>
    /// Target count for the current line, equal to textToSpeak.Length; each line coroutine stays
    /// suspended until textlenght matches it.
    /// </summary>
    [SerializeField] int currenttextlenght;
    /// <summary>
    /// Copied every frame from TextCreator.charCount in Update; it is the only value the wait
    /// conditions compare against currenttextlenght.
    /// </summary>
    [SerializeField] int textlenght;
    /// <summary>
    /// Activated once in EventStarter before the first line; later steps only reactivate Textbox.
    /// </summary>
    [SerializeField] GameObject maintextobject;
    /// <summary>
    /// Shown only after a line's count has matched and a half-second pause has passed, and hidden
    /// as the next step begins, so it appears once per step.
    /// </summary>
    [SerializeField] GameObject nextbutton;

    /// <summary>
    /// Cursor read by NextButton. It holds the number of the step the next press will start, from 1
    /// up to 32, and each line coroutine writes it only as its last statement.
    /// </summary>
    [SerializeField] int eventPos;

    /// <summary>
    /// Speaker label. Each line coroutine overwrites its text before setting the line; EventStarter
    /// leaves it as it is in the scene.
    /// </summary>
    [SerializeField] GameObject Charname;
    /// <summary>
    /// Activated by Eventend two seconds before the scene change.
    /// </summary>
    [SerializeField] GameObject FadeOut;




    /// <summary>
    /// Runs every frame, so textlenght follows TextCreator.charCount. Unity resumes WaitUntil
    /// conditions after Update in each frame, so the checks see the value copied in that same
    /// frame.
    /// </summary>
    private void Update()
    {
        textlenght = TextCreator.charCount;


    }
    /// <summary>
    /// Starts the intro. If eventPos starts at 0, no branch in NextButton matches until the intro
    /// sets it to 1.
    /// </summary>
    void Start()
    {
        StartCoroutine(EventStarter());
    }
    /// <summary>
    /// Intro timeline, measured from scene start: at 2 s the fade screen hides and charMC1 and
    /// Chngbg appear. At 4 s the first line is set and printing is flagged, and at about 5.05 s
    /// charMC2 appears. After that comes the wait for the count, then 0.5 s, then the button.
    /// </summary>
    IEnumerator EventStarter()
    {

        // Gives the fade screen two seconds on its own before anything else changes.
        yield return new WaitForSeconds(2);
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);
        Chngbg.SetActive(true);



        yield return new WaitForSeconds(2);
        // Activated before any text is assigned, so the first line lands in an already visible
        // text area.
        maintextobject.SetActive(true);
        // The first line sets no speaker label, unlike every later step.
        textToSpeak = "A notification appears on the terminal. Restoring the infrastructure records has unlocked an older archive.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // The target is the full string length, so every character counts, spaces and punctuation
        // included.
        currenttextlenght = textToSpeak.Length;
        // Set after the text and target are assigned, so both are already in place whenever the
        // flag is next read.
        TextCreator.runTextPrint = true;
        // The 0.05 s and 1 s waits together delay the length check by about 1.05 s after the flag
        // is set.
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        // Runs before the WaitUntil, so this character appears while the first line's count is
        // still being waited on.
        charMC2.SetActive(true);



        // Blocks until the copied count equals this line's length. The comparison is on counts
        // only: a count left over from an earlier string of the same length would also pass. If
        // the count never reaches the target, the coroutine stays suspended and the next button
        // never appears.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        // Half-second pause after the count matches, before the player can advance.
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        // Runs in the same frame as the line above, with no yield between them, so by the time a
        // press can reach NextButton, eventPos already names step 1.
        eventPos = 1;


    }

    /// <summary>
    /// Step 1, started by NextButton when eventPos is 1. Every later step repeats this pattern:
    /// hide the button, set speaker and text, set the target and flag, wait about 1.05 s, wait for
    /// the count to match, pause 0.5 s, then show the button and advance eventPos by exactly one.
    /// </summary>
    IEnumerator EventOne()
    {
        // Hidden before the first yield, so the button disappears in the same frame as the press
        // and can't be pressed again while this line prints.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // Must be set here because the label otherwise keeps whatever the previous step wrote.
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "An additional file has become accessible.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Example: "An additional file has become accessible." has 41 characters, so the WaitUntil
        // below ends when textlenght reads 41.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);


        nextbutton.SetActive(true);
        // Assigned only after all waits, so eventPos still reads 1 for the whole step. A call to
        // NextButton during this step would start EventOne again; the hidden button is what
        // prevents such a press.
        eventPos = 2;
    }
    /// <summary>
    /// Step 2, MC label. "What is it?" gives a target of 11 characters; this step sets eventPos to
    /// 3 when done.
    /// </summary>
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "What is it?";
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
    /// <summary>
    /// Step 3, read when eventPos is 3; it switches the label to PIP-04 and advances eventPos to 4.
    /// </summary>
    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "A record of previous assistant units.";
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
    /// <summary>
    /// Steps 4 to 8 use the MC label, including lines that describe the screen. Each step advances
    /// eventPos by exactly one.
    /// </summary>
    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You open the file. A series of device models appears on the screen, arranged according to their production generation.";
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
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You recognize one of the designs immediately.";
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
    /// Step 6: "Wait. That's you." has 17 characters, so the wait ends when textlenght reads 17.
    /// </summary>
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Wait. That's you.";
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
        textToSpeak = "The screen displays an image of PIP-04's model. Beside it is another unit with a similar design, though its exterior is noticeably different.";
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
        textToSpeak = "Hold on. Isn't that...?";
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
    /// <summary>
    /// Step 9, spoken under the PIP-04 label; it advances eventPos to 10.
    /// </summary>
    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The image appears to match THE WATCHER.";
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
        textToSpeak = "You two are from the same generation?";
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
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "According to the archive, both units belong to the same assistant series.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The records reveal their original assignments.";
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
    /// <summary>
    /// Steps 13 to 19 use the ARCHIVE label and show the record entries one per press.
    /// </summary>
    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "ARCHIVE";
        textToSpeak = "ARCHIVED UNIT INFORMATION";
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
        Charname.GetComponent<TMP_Text>().text = "ARCHIVE";
        textToSpeak = "ASSISTANT UNIT - PIP SERIES";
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
        Charname.GetComponent<TMP_Text>().text = "ARCHIVE";
        textToSpeak = "PRIMARY FUNCTION: Process user requests and provide assistance.";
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
        Charname.GetComponent<TMP_Text>().text = "ARCHIVE";
        textToSpeak = "OPERATIONAL ROLE: Respond to user commands and manage assigned tasks.";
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
        Charname.GetComponent<TMP_Text>().text = "ARCHIVE";
        textToSpeak = "INFRASTRUCTURE UNIT - THE WATCHER";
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
        Charname.GetComponent<TMP_Text>().text = "ARCHIVE";
        textToSpeak = "PRIMARY FUNCTION: Monitor infrastructure conditions.";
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
    /// <summary>
    /// Step 19 is the last ARCHIVE entry; setting eventPos to 20 hands the next press to the MC
    /// reply.
    /// </summary>
    IEnumerator EventNineteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "ARCHIVE";
        textToSpeak = "OPERATIONAL ROLE: Identify obsolete units and direct them towards recovery or disposal facilities.";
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
    /// <summary>
    /// Step 20 returns to the MC label.
    /// </summary>
    IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "So you were made to help people, while THE WATCHER was made to look after the City's machines?";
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
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "That is consistent with the archived information.";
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
    /// <summary>
    /// Step 22: the timing matches every other step, so only the label, the text and the next
    /// eventPos value (23) differ.
    /// </summary>
    IEnumerator EventTwentyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "And when it became outdated, it got sent to the same place it used to send everyone else.";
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
    /// <summary>
    /// Step 23: "Correct." has 8 characters. After the 1.05 s delay, the check passes as soon as
    /// the count reads 8.
    /// </summary>
    IEnumerator EventTwentyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Correct.";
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
        textToSpeak = "You look at the two models side by side.";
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
        textToSpeak = "Funny. You both came from the same place, but ended up doing completely different things.";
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
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Their assigned functions were different from the beginning.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Yeah, I suppose.";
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
        textToSpeak = "You close the archive.";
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
    /// <summary>
    /// Step 29: a longer line under the MC label. Its target is its full length, so the wait takes
    /// as long as the count needs to reach it.
    /// </summary>
    IEnumerator EventTwentyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "For a moment, you think about THE WATCHER's movements in the graveyard. It wasn't trying to lead you anywhere.";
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
        textToSpeak = "It was simply following the same route assigned to it years ago.";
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
    /// <summary>
    /// Last line step. It sets eventPos to 32, so the following press goes to Eventend instead of
    /// another line.
    /// </summary>
    IEnumerator EventThirtyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Somehow, that route took you through almost every part of the City's discarded infrastructure.";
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
    /// <summary>
    /// Closing sequence. It sets no line text and waits on no count, and it starts only from
    /// NextButton when eventPos is 32.
    /// </summary>
    IEnumerator Eventend()
    {
        // Writes the value eventPos already holds. This happens before the first yield, while
        // NextButton is still testing branches, but no test follows the one for 32, so nothing
        // else starts.
        eventPos = 32;
        // Hidden at once so further presses can't start Eventend again during the two-second fade.
        nextbutton.SetActive(false);

        Textbox.SetActive(true);
        // The fade object is activated and then given two seconds before the scene change.
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2);

        // Loads by build index, so the scene loaded depends on the order of the Build Settings
        // scene list. Loading in the default single mode unloads this scene, which ends this
        // component and its coroutines.
        SceneManager.LoadScene(28);
    }
   

    /// <summary>
    /// Public entry for the next button. It tests eventPos against each step number and starts the
    /// matching coroutine. The tests are separate ifs, not else-ifs, but at most one matches:
    /// StartCoroutine runs a coroutine synchronously only up to its first yield, and no line
    /// coroutine changes eventPos before that point. Example: with eventPos at 5, EventFive runs to
    /// its first wait, the remaining tests still see 5, and eventPos becomes 6 only after the text
    /// finishes.
    /// </summary>
    public void NextButton()
    {
        // Values outside 1 to 32, such as 0 before the intro finishes, match no branch, and the
        // press does nothing.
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

        // Reached after EventThirtyOne sets 32; starts the fade and the scene change.
        if (eventPos == 32)
        {
            StartCoroutine(Eventend());
        }
    }
        
    }
