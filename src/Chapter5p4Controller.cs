/*
 * Plays a linear, text-only dialogue sequence in a Unity scene and then loads another scene. Start
 * runs an intro coroutine that removes the fade screen, shows the characters and background, and
 * prints the first line. After that, each call to NextButton starts the step coroutine chosen by
 * eventPos. Every step writes a line into Textbox, records its length, raises
 * TextCreator.runTextPrint, and waits until Update's copy of TextCreator.charCount reaches that
 * length. It then re-shows the next button and advances eventPos. After sixteen steps, Eventend
 * fades out and loads scene 35.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class Chapter5p4Controller : MonoBehaviour
{
    /// <summary>
    /// Covers the scene at load and is switched off two seconds after Start, once the intro delay
    /// has passed.
    /// </summary>
    public GameObject fadeScreenIn;

    /// <summary>
    /// Shown at the same moment the fade screen is hidden, together with Chngbg.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    public GameObject charMC2;

    /// <summary>
    /// Background switched on in the intro; none of the later steps change it.
    /// </summary>
    public GameObject Chngbg;
    public GameObject Chngbg2;
    /// <summary>
    /// Its TMP_Text receives every line. Each step also re-activates it before writing, so the text
    /// is visible even if something else hid it.
    /// </summary>
    public GameObject Textbox;

    [SerializeField]
    string textToSpeak;
    [SerializeField]
    int currenttextlenght;
    [SerializeField]
    int textlenght;

    /// <summary>
    /// Activated once in the intro and never hidden here.
    /// </summary>
    [SerializeField]
    GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of every step and shown again only 0.5 s after the line has fully
    /// printed, in the same frame that eventPos advances.
    /// </summary>
    [SerializeField]
    GameObject nextbutton;
    [SerializeField]
    GameObject PathAbutton;
    [SerializeField]
    GameObject Pathbutton;

    /// <summary>
    /// Step counter. It is 0 until the intro finishes, N after step N completes, and 16 after
    /// EventFifteen. NextButton reads it to pick the next coroutine; values outside 1 to 16 start
    /// nothing.
    /// </summary>
    [SerializeField]
    int eventPos;
    /// <summary>
    /// Speaker label; the intro never sets it, so the first line shows whatever text the scene gave
    /// it.
    /// </summary>
    [SerializeField]
    GameObject Charname;

    /// <summary>
    /// Activated by Eventend two seconds before the scene change.
    /// </summary>
    [SerializeField]
    GameObject FadeOut;


    //up
    private void Update()
    {
        // Copying every frame means textlenght can trail charCount by up to one frame, so each
        // step's wait ends at the earliest one frame after printing completes.
        textlenght = TextCreator.charCount;
    }
    //0
    private void Start()
    {
        // The intro is a coroutine so its timed waits do not block the frame loop.
        StartCoroutine(EventStarter());
    }
    //1
    IEnumerator EventStarter() // StartEvent
    {
        // Two-second hold on the fade screen before the characters and background appear.
        yield return new WaitForSeconds(2);
        fadeScreenIn.SetActive(false);

        charMC1.SetActive(true);

        Chngbg.SetActive(true);
        yield return new WaitForSeconds(2);

        maintextobject.SetActive(true);
        // The text is assigned to the TMP component before runTextPrint is raised, so the printer
        // starts with the new line already in place.
        textToSpeak = "We did it!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        // The two waits add up to 1.05 s, so charMC2 appears about a second into printing the
        // first line.
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        charMC2.SetActive(true);
        // Needs an exact match: the step finishes only when the printed count lands on exactly
        // textToSpeak.Length.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Set only after the full wait, so until then eventPos is 0 and calls to NextButton start
        // nothing.
        eventPos = 1;
    }
    
    //2
    IEnumerator EventOne()
    {
        // Hiding the button first means it stays hidden for the whole time the line prints.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        // The speaker label is written before the line so both change in the same frame.
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The portal is now operational.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        // Same completion rule as the intro: textlenght must equal this line's length, here 30 for
        // "The portal is now operational.".
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Arms EventTwo for the next NextButton call.
        eventPos = 2;
    }
    //3
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        // The "(MC)" label is used for both the protagonist's speech and second-person narration.
        Charname.GetComponent<TMP_Text>().text = "(MC)";
        textToSpeak = "You step closer to the structure. Its surface begins to ripple, revealing a familiar room on the other side.";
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
    //4
    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMP_Text>().text = "(MC)";
        // A short line: its length is 10, so the wait ends once ten characters have printed.
        textToSpeak = "Your room.";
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
    //5
    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMP_Text>().text = "(MC)";
        textToSpeak = "Finally.";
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
    //6
    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMP_Text>().text = "(MC)";
        textToSpeak = "You turn towards PIP-04.";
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
    //7
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMP_Text>().text = "(MC)";
        textToSpeak = "Well... I guess this is goodbye.";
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
    //8
    IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        // From here PIP-04's label uses parentheses, unlike EventOne's "PIP-04".
        Charname.GetComponent<TMP_Text>().text = "(PIP-04)";
        textToSpeak = "The portal is ready for departure.";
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
    //9
    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMP_Text>().text = "(MC)";
        textToSpeak = "You really don't have anything else to say?";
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
    //10
    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMP_Text>().text = "(PIP-04)";
        // Speaker alternates between "(PIP-04)" and "(MC)" across EventSeven through EventTen by
        // rewriting Charname in each step.
        textToSpeak = "I do not have any additional instructions.";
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
    //11
    IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMP_Text>().text = "(MC)";
        textToSpeak = "Right. Should've expected that.";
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
    //12
    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMP_Text>().text = "(MC)";
        // Narration resumes under the "(MC)" label for the remaining steps.
        textToSpeak = "You look back towards the City one last time.";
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
    //13
    IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMP_Text>().text = "(MC)";
        textToSpeak = "The lights are still on. The machines are still running.";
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
    //14
    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMP_Text>().text = "(MC)";
        // The sentence is deliberately cut here and finished in EventFourteen, whose line begins
        // with a dash.
        textToSpeak = "But somewhere beneath the constant noise, the systems are beginning";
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
    //15
    IEnumerator EventFourteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        
        Charname.GetComponent<TMP_Text>().text = "(MC)";
        // The leading dash joins this line to the sentence cut off at the end of EventThirteen.
        textToSpeak = "-to account for the things they once overlooked.";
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
    //16
    IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        
        Charname.GetComponent<TMP_Text>().text = "(MC)";
        textToSpeak = "You take a breath and step through the portal.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // 16 is the value NextButton maps to Eventend rather than to another dialogue step.
        eventPos = 16;
    }
    //17
    IEnumerator Eventend()
    {
        // Keeps eventPos at 16, the same value that routed NextButton here.
        eventPos = 16;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // FadeOut is switched on before the two-second wait, giving it that long to play before
        // the scene is replaced.
        FadeOut.SetActive(true);
        
        yield return new WaitForSeconds(2);
        // Loads by build index 35, replacing the current scene and with it this controller.
        SceneManager.LoadScene(35);
    }

    /// <summary>
    /// The checks are independent ifs, yet only one branch runs per call. Each started coroutine
    /// runs only up to its first yield before returning, and the dialogue steps change eventPos
    /// only after their waits. For example, with eventPos at 1, EventOne starts and eventPos is
    /// still 1 when the check for 2 runs. Eventend does set eventPos before yielding, but its check
    /// is the last one.
    /// </summary>
    public void NextButton()
    {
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
            // Final transition; no further dialogue steps follow.
            StartCoroutine(Eventend());
        }
    }

}
