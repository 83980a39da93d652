/*
 * Plays a scripted dialogue scene as a chain of coroutines, one line of text per step, and then
 * moves to another scene. Start launches EventStarter, which uncovers the scene, shows the
 * characters and prints the opening narration. Each step writes a speaker label and a line into
 * TMP_Text components and records the line's length. It then sets TextCreator.runTextPrint and
 * waits until the count that Update copies from TextCreator.charCount equals that length. Only
 * then does it show the next button and raise eventPos. NextButton reads eventPos to choose the
 * step to start, and the step after the last line fades out and loads build index 20.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Scene controller whose shared state is three fields: eventPos picks the next step,
/// currenttextlenght is the length the current step is waiting for, and textlenght is the progress
/// count mirrored each frame.
/// </summary>
public class Chapter3p1AController : MonoBehaviour
{
    /// <summary>
    /// Covers the scene at load. EventStarter deactivates it after two seconds and never activates
    /// it again.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Activated in the same frame that fadeScreenIn is turned off, so this character appears as
    /// the scene is uncovered.
    /// </summary>
    public GameObject charMC1;
    /// <summary>
    /// Not read or changed anywhere in this class.
    /// </summary>
    public GameObject charaAnim;
    /// <summary>
    /// Activated about 1.05 seconds after the opening narration starts printing, so it can appear
    /// while that line is still being printed.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Holds the TMP_Text that receives each line. Every numbered step calls SetActive(true) on it
    /// before writing, so the line shows even if other code has hidden the object.
    /// </summary>
    public GameObject Textbox;

    [SerializeField]
    private string textToSpeak;

    [SerializeField]
    private int currenttextlenght;

    [SerializeField]
    private int textlenght;

    [SerializeField]
    private GameObject maintextobject;

    [SerializeField]
    private GameObject nextbutton;

    [SerializeField]
    private int eventPos;

    [SerializeField]
    private GameObject Charname;

    [SerializeField]
    private GameObject FadeOut;

    void Update()
    {
        // Runs every frame. Unity resumes WaitUntil coroutines after Update in the same frame, so
        // each check sees the count copied in that frame.
        textlenght = TextCreator.charCount;
    }

    void Start()
    {
        // Only entry point for the sequence. Every later step is started by NextButton.
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// Opening step. It waits 2 seconds, uncovers the scene, waits 2 more, then prints the
    /// narration and waits for it to finish before enabling the first press.
    /// </summary>
    IEnumerator EventStarter() 
    {
        yield return new WaitForSeconds (2); 
        // Turning the cover off and charMC1 on in the same frame avoids a frame in which neither
        // is visible.
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);

        yield return new WaitForSeconds (2);

        // The container must be active before printing starts, because the following steps only
        // reactivate Textbox and never this object.
        maintextobject.SetActive(true);
        textToSpeak = ("The deeper you venture into the graveyard, the more difficult it becomes to tell where one pile of discarded machines ends and another begins.");
        // The whole string is assigned at once. How it is revealed is left to TextCreator, which
        // is started two lines later.
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        // The target is set before runTextPrint so the WaitUntil below compares against this
        // line's length and not the previous one.
        currenttextlenght = textToSpeak.Length;
        // Static flag shared with TextCreator. Raising it is the only way this class starts
        // printing.
        TextCreator.runTextPrint = true;

        // The two waits give 1.05 seconds in total before the checks start. Any gap before
        // TextCreator resets its count keeps a stale value from the previous line from matching
        // right away.
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        // Appears partway through the narration, because the text wait comes after this call.
        charMC2.SetActive(true);

        // Polled every frame. It passes only on an exact match. If the count never equals the
        // length, for example because it skips past it, the step stays here and the next button
        // never reappears.
        yield return new WaitUntil (() => textlenght == currenttextlenght);

        // Short pause after the last character before the button appears.
        yield return new WaitForSeconds (0.5f);

        // The button shows before eventPos changes. Both happen in the same frame, with nothing
        // yielded between them, so a press can only land after eventPos is 1.
        nextbutton.SetActive(true);

        // Enables NextButton's first branch. A press now starts EventOne.
        eventPos = 1;
    }

    /// <summary>
    /// Template that every numbered step repeats with a different speaker and line: hide the
    /// button, write the text, start printing, wait for the count, show the button and raise
    /// eventPos.
    /// </summary>
    IEnumerator EventOne() 
    {
        // eventPos still holds this step's own value until the end of the step. Hiding the button
        // is what stops a second press from starting this same step again over the line that is
        // printing.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);


        // Speaker label for this line. Later steps use "PIP-04" for the same speaker.
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = ("You step over a tangled mess of cables, careful not to disturb the broken components scattered across the ground.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        // Same exact-match wait as in EventStarter. Here the target is the length of this step's
        // line, set three lines above.
        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        // Moves the sequence on, so the next press starts EventTwo.
        eventPos = 2;
    }

    /// <summary>
    /// Narration line shown under the "MC" label. Steps alternate labels freely, and nothing checks
    /// which speaker came before.
    /// </summary>
    IEnumerator EventTwo() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("Every now and then, a screen flickers to life before shutting off again.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 3;
    }

    /// <summary>
    /// Worked example: "How long has all this stuff been here?" has a Length of 38, so the
    /// WaitUntil passes in the first frame in which TextCreator.charCount reads 38.
    /// </summary>
    IEnumerator EventThree() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("How long has all this stuff been here?");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 4;
    }

    /// <summary>
    /// First step to use the "PIP-04" label. Any of these labels can be changed without affecting
    /// the flow, which depends only on eventPos.
    /// </summary>
    IEnumerator EventFour() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("I cannot determine the exact time of disposal.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 5;
    }

    IEnumerator EventFive() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("However, several units appear to have been inactive for an extended period.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 6;
    }

    IEnumerator EventSix() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("And nobody’s bothered to clean this place up?");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 7;
    }

    IEnumerator EventSeven() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("This facility is designated for the storage and processing of discarded electronic equipment.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 8;
    }

    /// <summary>
    /// Same pattern. Sets eventPos to 9 so the next press starts EventNine.
    /// </summary>
    IEnumerator EventEight() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("That’s a fancy way of saying it’s a junkyard.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 9;
    }

    /// <summary>
    /// The longest lines, such as this one, take the most frames to reach their target count. The
    /// button stays hidden for that whole time.
    /// </summary>
    IEnumerator EventNine() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("You crouch beside an old device, brushing away a layer of dust. Its screen is cracked, but its casing remains mostly intact.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 10;
    }

    IEnumerator EventTen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("This one doesn’t look that bad.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 11;
    }

    /// <summary>
    /// This line and the next form one sentence split across two presses. EventTwelve's text starts
    /// with a dash to continue it.
    /// </summary>
    IEnumerator EventEleven() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("Correct. Hardware may be replaced due to outdated specifications");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 12;
    }

    /// <summary>
    /// Continuation of EventEleven's sentence. Reordering these two steps in NextButton would break
    /// the sentence apart.
    /// </summary>
    IEnumerator EventTwelve() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("-incompatibility with newer systems, reduced efficiency, or changing operational requirements.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 13;
    }

    IEnumerator EventThirteen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("That’s a little wasteful, isn’t it?");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 14;
    }

    IEnumerator EventFourteen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("It depends on how the device is handled after its removal from service.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 15;
    }

    IEnumerator EventFifteen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("You look around at the mountains of discarded electronics.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 16;
    }

    /// <summary>
    /// Same pattern. Sets eventPos to 17 so the next press starts EventSeventeen.
    /// </summary>
    IEnumerator EventSixteen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("I guess there’s only so much you can do with old stuff.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 17;
    }

    IEnumerator EventSeventeen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("Some components can be recovered, repaired, reused, or recycling.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 18;
    }

    IEnumerator EventEighteen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("Other may be discarded when recovery is no longer practical.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 19;
    }

    IEnumerator EventNineteen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("So… not everything here is completely useless?");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 20;
    }

    /// <summary>
    /// Worked example: "Correct." has a Length of 8. After the 1.05-second wait, the button shows
    /// 0.5 seconds after charCount first reads 8.
    /// </summary>
    IEnumerator EventTwenty() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("Correct.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 21;
    }

    IEnumerator EventTwentyOne() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("You pick up a small circuit board, examining the tiny components attached to it.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 22;
    }

    /// <summary>
    /// Same pattern. Sets eventPos to 23 so the next press starts EventTwentyThree.
    /// </summary>
    IEnumerator EventTwentyTwo() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("And all of these parts came from machines like you?");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 23;
    }

    IEnumerator EventTwentyThree() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("Similar components are used in various electronic devices, including computing hardware.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 24;
    }

    IEnumerator EventTwentyFour() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("Their production requires materials, manufacturing processes, and energy.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 25;
    }

    IEnumerator EventTwentyFive() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("Meaning all of this stuff had to come from somewhere.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 26;
    }

    /// <summary>
    /// Sentence continued by EventTwentySeven, whose line starts with a dash. The two steps must
    /// stay in this order.
    /// </summary>
    IEnumerator EventTwentySix() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("Yes. The production of electronic hardware involves the extraction and processing of raw materials,");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 27;
    }

    /// <summary>
    /// Second half of EventTwentySix's sentence.
    /// </summary>
    IEnumerator EventTwentySeven() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("-manufacturing, transportation, and eventual disposal or recovery.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 28;
    }

    IEnumerator EventTwentyEight() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("You place the circuit board back down.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 29;
    }

    /// <summary>
    /// Same pattern. Sets eventPos to 30 so the next press starts EventThirty.
    /// </summary>
    IEnumerator EventTwentyNine() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = ("That’s a lot of work just to end up here.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        eventPos = 30;
    }

    /// <summary>
    /// Last dialogue step. Its final assignment sets eventPos to 31, which NextButton maps to
    /// Eventend.
    /// </summary>
    IEnumerator EventThirty() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = ("It is part of the hardware life cycle.");
        Textbox.GetComponent <TMPro.TMP_Text>().text = (textToSpeak);
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds (1);

        yield return new WaitUntil (() => textlenght == currenttextlenght);

        yield return new WaitForSeconds (0.5f);

        nextbutton.SetActive(true);

        // Because this value is 31, the next press starts Eventend instead of another line.
        eventPos = 31;
    }

    /// <summary>
    /// Closing step. It starts the fade, waits two seconds, then changes scene. It never shows the
    /// button again, so no further press reaches NextButton.
    /// </summary>
    IEnumerator Eventend()
    {
        // eventPos is already 31 whenever NextButton starts this step. Assigning it again leaves
        // the value unchanged.
        eventPos = 31;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        // Activating the overlay here is all that starts the fade. The fade's duration is not set
        // in this class, but the scene change comes two seconds later whatever that duration is.
        FadeOut.SetActive(true);

        yield return new WaitForSeconds (2);

        // Loads the scene at build index 20 in Build Settings and replaces this scene. Reordering
        // the build list changes which scene this opens.
        SceneManager.LoadScene(20);
    }

    /// <summary>
    /// Handler for the next button. It uses eventPos to decide which step starts. The checks are
    /// separate ifs, but each step changes eventPos only after its first yield, so one call starts
    /// at most one coroutine. With eventPos at 5, only EventFive starts, and eventPos stays 5 until
    /// that line finishes printing.
    /// </summary>
    public void NextButton()
    {
        // Before EventStarter finishes, eventPos is 0 and none of these branches match.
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

        // Branch reached after EventThirty. Eventend keeps eventPos at 31 but hides the button, so
        // this branch runs only once.
        if (eventPos == 31)
        {
            StartCoroutine(Eventend());
        }

    }
}
