/*
 * Plays a fixed, linear dialogue scene as a chain of coroutines driven by one Next button. Start
 * runs an opening sequence that clears a fade screen, shows characters and prints the first line.
 * After that, NextButton reads eventPos and starts the matching Event coroutine. Each coroutine
 * writes a speaker label and a line into TMP_Text objects and raises the static
 * TextCreator.runTextPrint flag. It then waits until the count that Update copies from
 * TextCreator.charCount equals the line's length, and only then shows the button again and
 * advances eventPos. A press after the last line fades out and loads another scene by build index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;


/// <summary>
/// As a MonoBehaviour, Unity calls Start once and Update once per frame while the component is
/// enabled. Coroutines started here stop if this object is disabled or destroyed, which halts the
/// dialogue wherever it was.
/// </summary>
public class Chapter4p6AController : MonoBehaviour
{
    /// <summary>
    /// Covers the scene for the first two seconds of EventStarter and is then deactivated. Nothing
    /// in this class turns it back on.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Activated right after the fade screen is hidden, two seconds before any text appears.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    /// <summary>
    /// Activated about 1.05 s after the first line's print flag is raised, so it can appear while
    /// that line is still being revealed.
    /// </summary>
    public GameObject charMC2;
    public GameObject charMC3;
    public GameObject Chngbg;
    public GameObject Chngbg2;
    public GameObject Chngbg3;
    /// <summary>
    /// Holds the TMP_Text that every line is written into. The numbered events and Eventend
    /// reactivate it; EventStarter only writes to it.
    /// </summary>
    public GameObject Textbox;

    /// <summary>
    /// The line currently being shown. Code assigns it before each use, so any value set in the
    /// inspector is replaced by the first line.
    /// </summary>
    [SerializeField]
    private string textToSpeak;

    /// <summary>
    /// Target for the typing wait: the string length of textToSpeak, counting spaces and
    /// punctuation. For "It was easier that way." it is 23.
    /// </summary>
    [SerializeField]
    private int currenttextlenght;

    /// <summary>
    /// Copy of TextCreator.charCount, refreshed every frame in Update. The coroutines wait on this
    /// field rather than reading charCount themselves.
    /// </summary>
    [SerializeField]
    private int textlenght;

    /// <summary>
    /// Activated once, two seconds after the first character appears and just before the opening
    /// line is written. The numbered events never touch it.
    /// </summary>
    [SerializeField]
    private GameObject maintextobject;

    /// <summary>
    /// Hidden while a line prints and shown again only after printing ends plus half a second, so
    /// the button cannot advance the dialogue mid-line.
    /// </summary>
    [SerializeField]
    private GameObject nextbutton;

    /// <summary>
    /// Selects which coroutine NextButton starts: 1 to 57 map to EventOne through EventFiftySeven,
    /// and 58 maps to Eventend. Any other value, including a default 0 before EventStarter
    /// finishes, starts nothing.
    /// </summary>
    [SerializeField]
    private int eventPos;

    /// <summary>
    /// Speaker label, set to "MC" or "PIP-04" by each numbered event. EventStarter does not set it,
    /// so the opening line shows whatever the label already holds in the scene.
    /// </summary>
    [SerializeField]
    private GameObject Charname;

    /// <summary>
    /// Overlay activated by Eventend two seconds before the scene is replaced.
    /// </summary>
    [SerializeField]
    private GameObject FadeOut;

    // Update is called once per frame
    void Update()
    {
        // Copying the static count into a field every frame lets the WaitUntil lambdas compare two
        // fields of this object. Unity re-evaluates a WaitUntil predicate each frame, so the
        // lambdas see the latest mirrored value.
        textlenght = TextCreator.charCount;
    }

    private void Start()
    {
        // Runs the opening as a coroutine so its timed waits do not block the frame. If eventPos
        // starts at 0, NextButton has no branch for it, so presses do nothing until this sequence
        // sets it to 1.
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// Timeline from scene start: fade screen hidden and first character shown at 2 s; text object
    /// shown and printing started at 4 s; second character about 1.05 s later. The button appears
    /// once printing has ended and another 0.5 s has passed.
    /// </summary>
    IEnumerator EventStarter()
    {
        //StartScene

        yield return new WaitForSeconds(2);

        // Hiding the covering object after the two-second delay reveals the scene underneath.
        fadeScreenIn.SetActive(false);

        charMC1.SetActive(true);

        yield return new WaitForSeconds(2);

        maintextobject.SetActive(true);

        textToSpeak = "You and PIP-04 stop in a small room overlooking the infrastructure below.";

        // The full string is assigned in one step. This method does no per-character work; it only
        // raises the flag and then watches the mirrored count.
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;

        // The target length is read from the same string that was just displayed, so the wait
        // matches the visible text exactly.
        currenttextlenght = textToSpeak.Length;

        // Shared static flag that starts the print for the text just assigned. This class only
        // ever sets it to true and never sets it back to false.
        TextCreator.runTextPrint = true;

        // Together with the next wait, this delays the first completion check until at least 1.05
        // s after the flag was raised.
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        // Revealed inside the fixed delay, no matter how far the printing has progressed.
        charMC2.SetActive(true);

        // Finishes only when the mirrored count equals the string length exactly. If the count
        // never reaches that value, the coroutine stays here and the button never reappears.
        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        // The button is shown only now, so the first press cannot start EventOne before the
        // opening line has finished.
        nextbutton.SetActive(true);

        // No yield sits between showing the button and setting this value, so a click cannot land
        // on the old position after the button is visible.
        eventPos = 1;
    }

    /// <summary>
    /// First numbered step, started when NextButton sees eventPos 1. It sets the MC label, prints
    /// one line, waits for it to finish, then sets eventPos to 2 so the next press reaches
    /// EventTwo.
    /// </summary>
    IEnumerator EventOne()
    {
        // Hiding the button first blocks further presses through it while the line prints.
        // eventPos still reads 1 during that time.
        nextbutton.SetActive(false);
        // Calling SetActive(true) on an already active object changes nothing, so repeating it in
        // every step leaves the visible state as it was.
        Textbox.SetActive(true);
        // The speaker label is written before the line so both change in the same frame.
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The leading space is part of the string and counts toward currenttextlenght, so the
        // target here is one more than the visible words suggest.
        textToSpeak = " For the first time since arriving, there is enough quiet for you to think.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        // Raised again for this line. The later wait depends only on the mirrored count reaching
        // the new length, not on the flag's value.
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        // textlenght is rewritten by Update every frame, so this check sees the count change
        // without this coroutine holding any reference to the printer.
        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        // A half-second pause after the text completes, before the button returns.
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        // From here on, a press starts EventTwo.
        eventPos = 2;
    }

    /// <summary>
    /// Started at eventPos 2; an MC-labelled line that ends by setting eventPos 3, which routes the
    /// next press to EventThree.
    /// </summary>
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You remember the assignments waiting for you back home. The reports, the presentations, the projects.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 3;
    }

    /// <summary>
    /// Position 3. From entry, the button stays hidden for at least 0.05 + 1 + 0.5 = 1.55 s, plus
    /// however long the printing runs past the first 1.05 s.
    /// </summary>
    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "All the things you had asked PIP to finish because you simply didn't have enough time.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 4;
    }

    /// <summary>
    /// Short line: textToSpeak.Length is 23 here, so the wait ends once the mirrored count reads
    /// 23. Sets eventPos 5.
    /// </summary>
    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "It was easier that way.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 5;
    }

    /// <summary>
    /// Position 5. Because the delays are fixed, even this line cannot finish in under 1.55 s from
    /// the press, however fast the text is revealed.
    /// </summary>
    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "One prompt, one response, one less thing to worry about.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 6;
    }

    /// <summary>
    /// Position 6. The final eventPos = 7 routes the next press to EventSeven.
    /// </summary>
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You never really thought about what happened between asking and receiving.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 7;
    }

    /// <summary>
    /// Ellipsis line: Length is 3, so the wait completes when the count reaches 3.
    /// </summary>
    IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "...";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 8;
    }

    /// <summary>
    /// First step whose label switches to PIP-04. Each step writes its own label, so the next step
    /// has to set it back to MC itself.
    /// </summary>
    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Is something wrong?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 9;
    }

    /// <summary>
    /// Position 9. The label returns to MC here, since EventEight left it at PIP-04.
    /// </summary>
    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "No. Just thinking.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 10;
    }

    /// <summary>
    /// Narration written in the second person still carries the MC label; this code does not
    /// separate narrator lines from spoken ones.
    /// </summary>
    IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You lean against the railing.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 11;
    }

    /// <summary>
    /// One of the longer lines. Only currenttextlenght grows with the text; the fixed delays stay
    /// at 1.05 s before the check and 0.5 s after it.
    /// </summary>
    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Back home, I used you for practically everything. Assignments, reports, explanations... even things I could've probably figured out myself.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 12;
    }

    /// <summary>
    /// PIP-04 line at position 12. Sets eventPos 13.
    /// </summary>
    IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "You frequently submitted multiple requests within short intervals.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 13;
    }

    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Yeah, I know.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 14;
    }

    /// <summary>
    /// Position 14, narration under MC. Ends with eventPos 15.
    /// </summary>
    IEnumerator EventFourteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You let out a small laugh.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 15;
    }

    /// <summary>
    /// Position 15. The next press reaches EventSixteen, which switches the label to PIP-04.
    /// </summary>
    IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "I guess I treated it like everything was just supposed to happen immediately.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 16;
    }

    /// <summary>
    /// PIP-04 again. Because every step rewrites the label, moving a step elsewhere in the chain
    /// keeps its speaker correct.
    /// </summary>
    IEnumerator EventSixteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "My purpose is to process requests and provide assistance.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 17;
    }

    /// <summary>
    /// Position 17. MC label restored after the PIP-04 line.
    /// </summary>
    IEnumerator EventSeventeen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "I know. I'm not saying you shouldn't help me.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 18;
    }

    /// <summary>
    /// Position 18, another narration line under MC. Sets eventPos 19.
    /// </summary>
    IEnumerator EventEighteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You glance towards the City again.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 19;
    }

    /// <summary>
    /// Position 19. Leads to position 20.
    /// </summary>
    IEnumerator EventNineteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "It's just... I never really thought about what it takes to make all of that happen.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 20;
    }

    /// <summary>
    /// Position 20: a short narration beat, still held by the 1.05 s delay before its completion
    /// check.
    /// </summary>
    IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A few seconds pass.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 21;
    }

    /// <summary>
    /// Position 21. A long line, so most of this coroutine's time is spent in the WaitUntil rather
    /// than in the fixed delays.
    /// </summary>
    IEnumerator EventTwentyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "I kept thinking about how much time I could save. How much work I could get done. How convenient it was.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 22;
    }

    /// <summary>
    /// Position 22. Sets eventPos 23, whose line is labelled PIP-04.
    /// </summary>
    IEnumerator EventTwentyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "But I never really thought about what was being used up along the way.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 23;
    }

    /// <summary>
    /// PIP-04 line at position 23. Hands over to 24.
    /// </summary>
    IEnumerator EventTwentyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Your requests require processing resources.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 24;
    }

    /// <summary>
    /// Position 24, MC label. The next step is a one-word PIP-04 reply.
    /// </summary>
    IEnumerator EventTwentyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Electricity. Water. Hardware. All that stuff.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 25;
    }

    /// <summary>
    /// Length 8 for "Correct.", labelled PIP-04. Sets eventPos 26.
    /// </summary>
    IEnumerator EventTwentyFive()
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

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 26;
    }

    /// <summary>
    /// Position 26. The MC label is put back after the PIP-04 reply.
    /// </summary>
    IEnumerator EventTwentySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "And it's not like I can see any of that when I send a prompt.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 27;
    }

    /// <summary>
    /// Position 27, narration under MC. Ends at 28.
    /// </summary>
    IEnumerator EventTwentySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You look down at your hands.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 28;
    }

    /// <summary>
    /// Position 28, MC. Ends at 29.
    /// </summary>
    IEnumerator EventTwentyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Maybe that's why it was so easy to ignore.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 29;
    }

    /// <summary>
    /// Position 29, MC. Ends at 30.
    /// </summary>
    IEnumerator EventTwentyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The City was built around the same idea. Keep everything running.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 30;
    }

    /// <summary>
    /// Position 30, MC. Ends at 31.
    /// </summary>
    IEnumerator EventThirty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Make everything faster. Replace whatever slows things down.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 31;
    }

    /// <summary>
    /// Position 31, MC. Ends at 32.
    /// </summary>
    IEnumerator EventThirtyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "As long as the results keep coming, everything else can be pushed aside.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 32;
    }

    /// <summary>
    /// Position 32, narration under MC. Ends at 33.
    /// </summary>
    IEnumerator EventThirtyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You realize how familiar that sounds.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 33;
    }

    /// <summary>
    /// Same "..." text as EventSeven, length 3. The target is recomputed from the string, so the
    /// repeated text needs no special handling.
    /// </summary>
    IEnumerator EventThirtyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "...";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 34;
    }

    /// <summary>
    /// Position 34, MC. The next step is a PIP-04 line.
    /// </summary>
    IEnumerator EventThirtyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "I guess I'm not that different from this place.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 35;
    }

    /// <summary>
    /// PIP-04 at position 35. Sets eventPos 36.
    /// </summary>
    IEnumerator EventThirtyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Could you clarify?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 36;
    }

    /// <summary>
    /// Position 36. MC label restored.
    /// </summary>
    IEnumerator EventThirtySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "I wanted everything done as quickly as possible. Didn't really care about anything in between.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 37;
    }

    /// <summary>
    /// Length 10 for "You pause.". Sets eventPos 38.
    /// </summary>
    IEnumerator EventThirtySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You pause.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 38;
    }

    /// <summary>
    /// Position 38, MC. Ends at 39.
    /// </summary>
    IEnumerator EventThirtyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Maybe convenience isn't necessarily the problem. It's when you stop thinking about what it costs.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 39;
    }

    /// <summary>
    /// Narration that mentions PIP-04 but is labelled MC, because the label reflects only the
    /// string assigned here, not the content.
    /// </summary>
    IEnumerator EventThirtyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP-04's screen flickers.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 40;
    }

    /// <summary>
    /// PIP-04 at position 40. Hands over to 41.
    /// </summary>
    IEnumerator EventForty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "That is a possible interpretation.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 41;
    }

    /// <summary>
    /// Position 41, MC. The next step is PIP-04 again.
    /// </summary>
    IEnumerator EventFortyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You really don't have to agree with everything I say.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 42;
    }

    /// <summary>
    /// PIP-04 at position 42. Sets eventPos 43.
    /// </summary>
    IEnumerator EventFortyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "I was not expressing agreement. I was acknowledging your statement.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 43;
    }

    /// <summary>
    /// Length 9 for "...Right.", counting all three leading dots. MC label.
    /// </summary>
    IEnumerator EventFortyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "...Right.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 44;
    }

    /// <summary>
    /// Position 44, narration under MC. Ends at 45.
    /// </summary>
    IEnumerator EventFortyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You laugh quietly, then turn towards the exit.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 45;
    }

    /// <summary>
    /// Position 45, MC. Ends at 46.
    /// </summary>
    IEnumerator EventFortyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "For once, you don't feel the need to ask PIP to do something immediately.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 46;
    }

    /// <summary>
    /// Position 46. A two-sentence line, so its target length is large and the wait lasts
    /// correspondingly longer.
    /// </summary>
    IEnumerator EventFortySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You still have a long way to go before you can get home. And judging by the state of this place, the way out won't be easy.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 47;
    }

    /// <summary>
    /// The last PIP-04 line. Every step after this one uses MC.
    /// </summary>
    IEnumerator EventFortySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The central system appears to have another access point.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 48;
    }

    /// <summary>
    /// Position 48, MC. Ends at 49.
    /// </summary>
    IEnumerator EventFortyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Then let's check it out.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 49;
    }

    /// <summary>
    /// Position 49, narration under MC. Ends at 50.
    /// </summary>
    IEnumerator EventFortyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You take one last look at the City before following PIP-04.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 50;
    }

    /// <summary>
    /// Position 50, MC. Ends at 51.
    /// </summary>
    IEnumerator EventFifty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "It continues to run, just as it always has.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 51;
    }

    /// <summary>
    /// Position 51, MC. Ends at 52.
    /// </summary>
    IEnumerator EventFiftyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "But now, you know what it takes to keep it that way.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 52;
    }

    /// <summary>
    /// Position 52, MC. Ends at 53.
    /// </summary>
    IEnumerator EventFiftyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The City was designed to prioritize efficiency.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 53;
    }

    /// <summary>
    /// Position 53, another long line. Sets eventPos 54.
    /// </summary>
    IEnumerator EventFiftyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "It measures how quickly its systems operate, how much output they produce, and how little downtime they experience.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 54;
    }

    /// <summary>
    /// Position 54, MC. Ends at 55.
    /// </summary>
    IEnumerator EventFiftyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "But the resources and waste behind those results are not given the same consideration.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 55;
    }

    /// <summary>
    /// Position 55, MC. Ends at 56.
    /// </summary>
    IEnumerator EventFiftyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "THE WATCHER was never trying to warn you.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 56;
    }

    /// <summary>
    /// Position 56, MC. Ends at 57.
    /// </summary>
    IEnumerator EventFiftySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "It was simply following its programmed route, unintentionally revealing the costs hidden beneath the City's convenience.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 57;
    }

    /// <summary>
    /// Last dialogue step. It sets eventPos 58, which NextButton maps to Eventend instead of
    /// another line.
    /// </summary>
    IEnumerator EventFiftySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "And perhaps, without realizing it, you had been doing the same thing.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);

        yield return new WaitUntil(() => (textlenght) == (currenttextlenght));

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 58;
    }

    /// <summary>
    /// Closing step. It keeps eventPos at 58, hides the button, activates the fade-out overlay, and
    /// replaces the scene two seconds later.
    /// </summary>
    IEnumerator Eventend()
    {
        // eventPos is written before the first yield, but the value is the same 58, so the later
        // ifs in the NextButton call that started this coroutine see no change.
        eventPos = 58;

        // With the button hidden and never shown again here, the button offers no further press
        // once the ending has begun.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        // Only activated here. The two-second wait below gives the overlay time to show before the
        // switch.
        FadeOut.SetActive(true);

        yield return new WaitForSeconds(2);

        // Loads the scene at build index 30 in the Build Settings list in the default single mode.
        // That replaces the current scene, destroying this controller and ending its coroutines.
        SceneManager.LoadScene(30);
    }


    /// <summary>
    /// Public, parameterless and void, which is the shape a UI Button's OnClick can call. Each test
    /// reads eventPos afresh, but every started coroutine yields before changing eventPos, so only
    /// one branch fires per call. Example: at eventPos 12 the call starts EventTwelve, the later
    /// tests still see 12 and skip, and eventPos becomes 13 only after that line finishes.
    /// </summary>
    public void NextButton()
    {
        // These are independent ifs rather than else-if. That works here because eventPos never
        // changes synchronously inside StartCoroutine to a later branch's value.
        if (eventPos == 1)
        {
            StartCoroutine(EventOne());
        }

        // Positions 2 through 57 follow the same mapping, each starting the Event method named for
        // its number.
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

        // Position 8 starts the first step labelled PIP-04.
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

        // Position 40 starts a PIP-04 reply; the label switch happens inside EventForty, not here.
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

        if (eventPos == 44)
        {
            StartCoroutine(EventFortyFour());
        }

        if (eventPos == 45)
        {
            StartCoroutine(EventFortyFive());
        }

        if (eventPos == 46)
        {
            StartCoroutine(EventFortySix());
        }

        // Position 47 starts the last PIP-04 step.
        if (eventPos == 47)
        {
            StartCoroutine(EventFortySeven());
        }

        if (eventPos == 48)
        {
            StartCoroutine(EventFortyEight());
        }

        if (eventPos == 49)
        {
            StartCoroutine(EventFortyNine());
        }

        if (eventPos == 50)
        {
            StartCoroutine(EventFifty());
        }

        if (eventPos == 51)
        {
            StartCoroutine(EventFiftyOne());
        }

        if (eventPos == 52)
        {
            StartCoroutine(EventFiftyTwo());
        }

        if (eventPos == 53)
        {
            StartCoroutine(EventFiftyThree());
        }

        if (eventPos == 54)
        {
            StartCoroutine(EventFiftyFour());
        }

        if (eventPos == 55)
        {
            StartCoroutine(EventFiftyFive());
        }

        if (eventPos == 56)
        {
            StartCoroutine(EventFiftySix());
        }

        // Position 57 starts the final dialogue line; that coroutine sets 58 only after its text
        // completes.
        if (eventPos == 57)
        {
            StartCoroutine(EventFiftySeven());
        }

        // Position 58 is reached only through EventFiftySeven. It starts the ending rather than
        // another line.
        if (eventPos == 58)
        {
            StartCoroutine(Eventend());
        }
    }
}
