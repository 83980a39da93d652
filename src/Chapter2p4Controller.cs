/*
 * Plays a fixed, linear sequence of narration and dialogue lines in one text box, then fades out
 * and loads another scene. Start launches EventStarter, which shows the opening line. Each event
 * coroutine writes a speaker name and a line, sets TextCreator.runTextPrint, and waits until the
 * count that Update copies from TextCreator.charCount equals the line's length. It then shows the
 * next button and stores the number of the following step in eventPos. NextButton reads eventPos
 * and starts the matching coroutine, so steps run one after another from 1 to 24. Step 24 runs
 * Eventend, which activates the fade-out object and loads the scene at build index 19 after two
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Numerics;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Vector3 = UnityEngine.Vector3;

public class Chapter2p4Controller : MonoBehaviour
{
    /// <summary>
    /// Scene objects assigned in the Inspector. When the scene opens, EventStarter switches
    /// fadeScreenIn off and charMC1 on.
    /// </summary>
    public GameObject fadeScreenIn;
    public GameObject charMC1;
    public GameObject charaAnim;
    public GameObject charMC2;
    public GameObject charMC3;
    public GameObject Chngbg;
    public GameObject Chngbg2;
    /// <summary>
    /// Every event writes its line into the TMP_Text component on this object, so the object must
    /// carry one or GetComponent returns null and the assignment throws.
    /// </summary>
    public GameObject Textbox;

    /// <summary>
    /// Overwritten by every step before use, so a value serialized in the Inspector never reaches
    /// the screen.
    /// </summary>
    [SerializeField]
    private string textToSpeak;

    /// <summary>
    /// Target length for the current line, taken from string.Length in UTF-16 units. One "…" counts
    /// as one unit, so "Processing… Processing…" gives 23.
    /// </summary>
    [SerializeField]
    private int currenttextlenght;

    /// <summary>
    /// Mirror of TextCreator.charCount, refreshed every frame by Update. The WaitUntil conditions
    /// compare it against currenttextlenght.
    /// </summary>
    [SerializeField]
    private int textlenght;

    [SerializeField]
    private GameObject maintextobject;

    /// <summary>
    /// Hidden at the start of each step and shown again only after the line's count has been
    /// reached and half a second has passed.
    /// </summary>
    [SerializeField]
    private GameObject nextbutton;

    /// <summary>
    /// Number of the step the next NextButton call will start, from 1 to 24. It keeps its default
    /// of 0, or any serialized value, until EventStarter sets it to 1. With 0, NextButton starts
    /// nothing, so calls made during the opening delay are ignored.
    /// </summary>
    [SerializeField]
    private int eventPos;

    /// <summary>
    /// Must carry a TMP_Text component, since every numbered step writes the speaker name ("MC" or
    /// "PIP-04") into it.
    /// </summary>
    [SerializeField]
    private GameObject Charname;

    /// <summary>
    /// Activated only by Eventend, two seconds before the scene change.
    /// </summary>
    [SerializeField]
    private GameObject FadeOut;

    /// <summary>
    /// Unity resumes WaitUntil coroutines after Update in each frame, so the conditions below see
    /// the count copied in that same frame.
    /// </summary>
    private void Update()
    {
        textlenght = TextCreator.charCount;
    }

    void Start()
    {
        // Start runs once per enabled component, so the sequence begins once per scene load.
        StartCoroutine(EventStarter());
    }
    /// <summary>
    /// Opening step: it runs two seconds of scene setup before the first line appears, then
    /// prepares eventPos for step 1. It does not set Charname, so the name shown is whatever the
    /// Inspector or scene left there.
    /// </summary>
    IEnumerator EventStarter()
    {

        yield return new WaitForSeconds(2f);
        // The fade-in object stays active for the first two seconds and is switched off here,
        // before the first character appears.
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);
        //Start Event
        yield return new WaitForSeconds(2);
        maintextobject.SetActive(true);
        textToSpeak = "You try retracing your steps, but the piles of discarded elctronics make every direction look the same.";
        // The full line is written at once. Only TextCreator.runTextPrint and
        // TextCreator.charCount link this class to how it is revealed.
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Must be set before runTextPrint, because the wait below compares against this value.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        // The count is first checked only after these 1.05 seconds. If textlenght already equals
        // the new length at that point, for example from an earlier line of the same length, the
        // wait ends at once.
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        // If the count never becomes exactly equal to the length, this coroutine waits forever and
        // the next button never appears.
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        // Set only after the button is visible. A NextButton call therefore starts step 1 only
        // once this line has fully shown.
        eventPos = 1;
    }

    /// <summary>
    /// Template shared by every numbered step: hide the button, show the text box, set speaker and
    /// line, start the reveal, wait, show the button, advance eventPos by one. Hiding the button
    /// first keeps it from being pressed again while the line is still printing.
    /// </summary>
    IEnumerator EventOne()
    {
        nextbutton.SetActive(false);
        // Textbox is never switched off in this class. This call only matters if something else
        // has disabled it.
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        // The leading space is part of Length, so the wait expects one more character than the
        // visible words.
        textToSpeak =" A broken monitor lies half-buried beneath a heap of wires.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);

        // eventPos changes only after the yields above. This is why only one branch of NextButton
        // matches per call, as StartCoroutine runs the body synchronously only up to its first
        // yield.
        eventPos = 2;
    }
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "A few old devices flicker intermittently, their screens displaying fragments of forgotten notifications and error messages.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 3;
    }
    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        
        textToSpeak = "There has to be a way out of here.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 4;
    }
    /// <summary>
    /// First line spoken by the second speaker. Steps set the name anew each time, so reordering
    /// steps keeps each speaker correct.
    /// </summary>
    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";


        textToSpeak = "I am attempting to locate an exit.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 5;
    }
    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "Well, try harder.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 6;
    }
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";



        // "…" is a single character, so this line's target length is 23, not 27.
        textToSpeak = "Processing… Processing…";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 7;
    }
    IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        // Long lines take longer to reveal, but the button delay is the same: at least 1.05
        // seconds of fixed wait, then the count match, then 0.5 seconds.
        textToSpeak = "You glance towards the deeper parts of the graveyard. Somewhere in the distance, you catch a glimpse of the same figure standing between two piles of discard machines.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 8;
    }
    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "It hasn’t moved.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 9;
    }
    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        // Shortest line, 6 characters. Even here, the button stays hidden for at least 1.55
        // seconds after the step starts.
        textToSpeak = "There!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 10;
    }
    IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";


        textToSpeak = "That’s the thing we were following earlier.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 11;
    }
    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";

        textToSpeak = "The unidentified unit remains within the area.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 12;
    }
    IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "Maybe it knows a way out?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 13;
    }
    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";

        textToSpeak = "That is an unverified assumption.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 14;
    }
    IEnumerator EventFourteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "It’s better than wandering around until we become part of the pile.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 15;
    }
    IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "You look around, searching for anything that might help you navigate the area.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 16;
    }
    IEnumerator EventSixteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "There are damaged signs, scattered components, and old machines that seem to have been left untouched for years. Some of them still have enough power to operate.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 17;
    }
    IEnumerator EventSeventeen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "Perhaps the way out is buried somewhere beneath all this junk.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 18;
    }
    IEnumerator EventEighteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "You take a deep breath.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 19;
    }
    IEnumerator EventNineteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "Alright. Let’s figure this out.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 20;
    }
    IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "As you begin searching, the figure disappears once more into the distance.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 21;
    }
    IEnumerator EventTwentyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "You don’t know what it is, why it keeps appearing, or why it led you here.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 22;
    }
    IEnumerator EventTwentyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        // The sentence is split across this step and the next, so each half waits for its own
        // count and button press.
        textToSpeak = "But, for now,";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 23;
    }
    IEnumerator EventTwentyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        // Starts with a single "…" character, so the target length counts it as one.
        textToSpeak = "…getting out takes priority.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(delegate { return textlenght == currenttextlenght; });

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // 24 routes the next press to Eventend rather than to another numbered step.
        eventPos = 24;
    }
    /// <summary>
    /// Final step: it shows no new line, hides the button, switches on the fade-out and changes
    /// scene.
    /// </summary>
    IEnumerator Eventend()
    {
        // Keeps eventPos at 24, so any further NextButton call before the load starts Eventend
        // again.
        eventPos = 24;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        // The two-second wait lets the fade-out object run before the scene is replaced.
        yield return new WaitForSeconds(2);
        // Loads by build index, so the target depends on the order of scenes in the build
        // settings. Loading in single mode unloads this scene along with this component and its
        // coroutines.
        SceneManager.LoadScene(19);
    }

    /// <summary>
    /// Dispatcher for the next button. It starts the coroutine whose number equals eventPos and
    /// does nothing for values outside 1 to 24.
    /// </summary>
    public void NextButton()
    {
        // The checks are separate ifs, not else-ifs. This works only because a started step
        // changes eventPos after yielding. If a step changed it before its first yield, a later
        // check could start a second step in the same call.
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
            // For eventPos 24, NextButton starts the ending instead of a numbered step.
            StartCoroutine(Eventend());
        }
    }
}
