/*
 * Plays a fixed, linear dialogue scene one line at a time, then fades out and loads another scene.
 * Start launches EventStarter. Each step coroutine writes a line into the shared TMP_Text and
 * raises TextCreator.runTextPrint. It then waits until the count mirrored from
 * TextCreator.charCount in Update equals the line's length, shows the next button and stores the
 * next step's number in eventPos. NextButton reads eventPos and starts the matching coroutine, so
 * steps run strictly in order, from EventOne through EventTwentyTwo to Eventend.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using TMPro;
using UnityEngine;
using UnityEngine.Experimental.GlobalIllumination;
using UnityEngine.UI;
using UnityEngine.UIElements;

/// <summary>
/// Every referenced GameObject must be assigned before Start, because the coroutines use them
/// without null checks. Textbox and Charname must also carry a TMP_Text component, or GetComponent
/// yields null and the text assignment throws.
/// </summary>
public class Chapter2p1Controller : MonoBehaviour
{
    /// <summary>
    /// Overlay that EventStarter switches off after its opening two-second wait; nothing here
    /// switches it back on.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// charMC1 and charMC2 are only switched on, both in EventStarter; charMC2 appears about 1.05
    /// seconds after the first line starts printing.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    public GameObject charMC2;
    //text
    public GameObject Textbox;
    /// <summary>
    /// The line currently shown; its Length becomes the target that the step waits for.
    /// </summary>
    [SerializeField]
    private string textToSpeak;
    /// <summary>
    /// Target character count for the current line, taken from textToSpeak.Length; for
    /// EventTwentyTwo, "Correct." gives 8.
    /// </summary>
    [SerializeField]
    private int currenttextlenght;
    /// <summary>
    /// Overwritten every frame in Update from TextCreator.charCount, so a value typed in the
    /// Inspector does not last; the WaitUntil checks compare it with currenttextlenght.
    /// </summary>
    [SerializeField]
    private int textlenght;
    /// <summary>
    /// Activated once in EventStarter before the first line; no step hides it again.
    /// </summary>
    [SerializeField]
    private GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of each step and shown only 0.5 seconds after the line's count is
    /// reached, so the player can only call NextButton through it between lines.
    /// </summary>
    [SerializeField]
    private GameObject nextbutton;
    /// <summary>
    /// Number of the step the next click will start. It defaults to 0, so NextButton does nothing
    /// until EventStarter sets it to 1. Values 1 to 22 map to EventOne through EventTwentyTwo, and
    /// 23 maps to Eventend.
    /// </summary>
    [SerializeField]
    private int eventPos;
    /// <summary>
    /// Speaker label; EventStarter does not set it, so the first line shows whatever text the label
    /// already holds in the scene.
    /// </summary>
    [SerializeField]
    private GameObject Charname;
    /// <summary>
    /// Activated by Eventend two seconds before the next scene loads.
    /// </summary>
    [SerializeField]
    private GameObject FadeOut;


    /// <summary>
    /// The step coroutines read this copy rather than TextCreator.charCount directly, so their
    /// completion checks depend on this component's Update running each frame.
    /// </summary>
    private void Update()
    {
        textlenght = TextCreator.charCount;
    }
    /// <summary>
    /// The only automatic entry into the sequence; every later step is started by NextButton.
    /// </summary>
    void Start()
    {
        
        StartCoroutine(EventStarter());
    }
    
    IEnumerator EventStarter()
    {
        // Two-second hold before the overlay is removed and the first character appears.
        yield return new WaitForSeconds(2);
        
        fadeScreenIn.SetActive(false);

        charMC1.SetActive(true);
        yield return new WaitForSeconds(2f);
        // The text area is switched on only here, so nothing is visible in it during the opening
        // fade.
        maintextobject.SetActive(true);
        textToSpeak = "The further you walk, the louder the humming becomes.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // The target is set from the same string just assigned to the text, so both describe the
        // new line.
        currenttextlenght = textToSpeak.Length;
        // Raised after the text and target length are set, so both already hold the new line when
        // the flag changes.
        TextCreator.runTextPrint = true;
        // Together with the next wait this gives 1.05 seconds before the completion check starts,
        // and charMC2 appears inside that gap.
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);

        charMC2.SetActive(true);
        // Polls every frame until the count mirrored in Update exactly equals the line length;
        // until then the coroutine stays here and the button stays hidden.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        // The button is shown before eventPos changes, but a click cannot land between these two
        // lines because both run in the same frame.
        nextbutton.SetActive(true);
        eventPos = 1;

    }
    /// <summary>
    /// Same pattern as every later step: hide the button, set speaker and line, raise the print
    /// flag, wait for the count, reveal the button and advance eventPos by one.
    /// </summary>
    IEnumerator EventOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // Speaker strings are written exactly as given; this step and the steps that follow use
        // "PIP", "MC" and "PIP-04" as separate labels.
        Charname.GetComponent<TMP_Text>().text = "PIP";  
        textToSpeak = "At first, you mistake it for the usual background noise of the City.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Advancing eventPos only at the very end keeps NextButton pointing at this step while it
        // runs.
        eventPos = 2;
    }
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "But as you follow the sound, it grows louder, almost overwhelming.";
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
    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP-04 leads you through a narrow passage, eventually bringing you to a massive structure.";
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
        // One of the longer lines, so the WaitUntil below holds for more frames than for short
        // lines before the button returns.
        textToSpeak = "Rows upon rows of machines sit behind reinforced glass, their lights blinking in patterns that almost resemble breathing.";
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
    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "...What's all that?";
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
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // "Data center." is 12 characters, so this step waits until the mirrored count reaches 12.
        textToSpeak = "Data center.";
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
        textToSpeak = "That's it? I thought it'd be a little more... impressive.";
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
    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "You are currently looking at one of the facilities responsible for processing and storing information.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "So, basically, where all the AI stuff happens?";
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
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Among other functions, yes.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You step closer to the glass. The machines stretch far beyond what you can see, each one connected by a mess of cables and pipes.";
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
        textToSpeak = "It's strange. You never really thought about what happened after you pressed a button or sent a prompt.";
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
        textToSpeak = "You just expected something to appear on your screen.";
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
        textToSpeak = "Wait. If these things are constantly running, don't they get hot?";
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
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // The longest line in the scene, so its completion check is the last to pass among the
        // steps.
        textToSpeak = "Correct. Servers generate heat while operating. Without proper cooling systems, they may overheat and experience reduced performance or hardware failure.";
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
        textToSpeak = "So how do they keep everything from melting?";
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
    IEnumerator EventSeventeen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // "Cooling systems." is 16 characters, so this step waits for a count of 16.
        textToSpeak = "Cooling systems.";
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
        textToSpeak = "A low mechanical groan interrupts the conversation.";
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
        textToSpeak = "You turn towards the source and notice a series of enormous pipes running along the walls.";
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
        textToSpeak = "They lead towards a structure beside the data center.";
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
        textToSpeak = "Let me guess. More machines?";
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
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // "Correct." gives a target of 8.
        textToSpeak = "Correct.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Setting 23 routes the next click to Eventend instead of another dialogue step.
        eventPos = 23;
    }
    /// <summary>
    /// Runs when eventPos is 23. It hides the button, shows FadeOut and loads the next scene after
    /// two seconds.
    /// </summary>
    IEnumerator Eventend()
    {
        // Already 23 when this runs, so NextButton keeps routing here.
        eventPos = 23;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        // FadeOut stays visible for these two seconds before the scene changes.
        yield return new WaitForSeconds(2);
        // Loads by build index, so the target depends on the scene order in Build Settings. The
        // default single-mode load replaces the current scene, which destroys this object and
        // stops its coroutines.
        UnityEngine.SceneManagement.SceneManager.LoadScene(16);
    }

    /// <summary>
    /// Uses independent if checks rather than else-if. Only one branch runs per call because
    /// StartCoroutine runs a step synchronously only up to its first yield, and every step changes
    /// eventPos after several yields. With eventPos 0, no branch matches.
    /// </summary>
    public void NextButton()
    {
        // First click after the opening line starts EventOne; later branches follow the same
        // numbering.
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
        // Last branch; clicks at 23 start Eventend, and no value above 23 is ever set.
        if (eventPos == 23)
        {
            StartCoroutine(Eventend());
        }

    }

}
