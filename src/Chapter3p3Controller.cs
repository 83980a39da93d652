/*
 * Plays a linear scripted dialogue scene. Start launches an opening coroutine, and each later line
 * of text is its own coroutine, started by NextButton according to the integer eventPos. Every
 * step writes a speaker name and a line into TextMeshPro labels and sets the static
 * TextCreator.runTextPrint flag. It then waits until the count that Update copies from
 * TextCreator.charCount equals the line's length, shows the next button and raises eventPos by
 * one. Button presses therefore drive the order: eventPos 1 through 40 select EventOne through
 * EventForty, and 41 fades out and loads scene build index 22. A few steps also switch on extra
 * scene objects, such as a second background or a third character.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class Chapter3p3Controller : MonoBehaviour
{
    /// <summary>
    /// Opening cover object. EventStarter switches it off two seconds after Start, and nothing in
    /// this class turns it back on.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Enabled by EventStarter at the same moment the opening cover is switched off, two seconds
    /// before any text appears.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    /// <summary>
    /// Enabled about 1.05 seconds after the opening line is handed to printing, without waiting for
    /// that line to finish.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Switched on only by EventTwentyEight and never switched off here, so it stays visible
    /// through the remaining steps.
    /// </summary>
    public GameObject charMC3;
    /// <summary>
    /// Enabled by EventFive and never disabled in this class.
    /// </summary>
    public GameObject Chngbg;
    public GameObject Chngbg2;
    /// <summary>
    /// Must carry a TMP_Text component. Each step fetches it with GetComponent and replaces the
    /// whole text, so nothing from the previous line survives.
    /// </summary>
    public GameObject Textbox;
    /// <summary>
    /// The line currently being shown. It is serialized, so it appears in the Inspector, but
    /// EventStarter and every later step overwrite it. An Inspector value lasts only until the
    /// first assignment.
    /// </summary>
    [SerializeField] private string textToSpeak;
    /// <summary>
    /// Target count for the current line, taken from string.Length, which counts UTF-16 code units.
    /// For example, "There you are." gives 14.
    /// </summary>
    [SerializeField] private int currenttextlenght;
    /// <summary>
    /// Mirror of TextCreator.charCount, refreshed by Update every frame. Every WaitUntil in this
    /// class compares it to currenttextlenght with exact equality, so the count must land exactly
    /// on the line length for a step to finish.
    /// </summary>
    [SerializeField] private int textlenght;
    /// <summary>
    /// Activated once, by EventStarter, four seconds after Start and just before the first line is
    /// assigned.
    /// </summary>
    [SerializeField] private GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of every step and shown again only after the line is complete plus half
    /// a second. While it is hidden, the button cannot call NextButton, which keeps steps from
    /// overlapping.
    /// </summary>
    [SerializeField] private GameObject nextbutton;
    [SerializeField] private GameObject PathAbutton;
    [SerializeField] private GameObject Pathbutton;
    /// <summary>
    /// Step counter read by NextButton. It stays 0 until EventStarter finishes, so presses before
    /// then match no branch. Each step sets it one higher at its very end, and the value 41 selects
    /// Eventend.
    /// </summary>
    [SerializeField] int eventPos;
    /// <summary>
    /// Speaker label. EventStarter leaves it at whatever the scene holds; later steps write either
    /// "MC" or "PIP-04" into it.
    /// </summary>
    [SerializeField] private GameObject Charname;
    /// <summary>
    /// Enabled only by Eventend, two seconds before the next scene is loaded.
    /// </summary>
    [SerializeField] private GameObject FadeOut;
    
    // Update is called once per frame
    void Update()
    {
        // Copies the static counter into a field every frame, so the WaitUntil predicates compare
        // against whatever charCount held at this frame's Update rather than reading TextCreator
        // directly.
        textlenght = TextCreator.charCount;
    }

    private void Start()
    {
        // Nothing else in the class starts on its own. Until this coroutine reaches its end,
        // eventPos is 0 and NextButton does nothing.
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// Opening timeline, traced from Start: at 2 s the cover goes off and charMC1 appears. At 4 s
    /// the text object is enabled and the 37-character line is set and flagged for printing. At
    /// 5.05 s charMC2 appears. Once the copied count equals 37, half a second passes, then the
    /// button appears and eventPos becomes 1.
    /// </summary>
    private IEnumerator EventStarter()
    {
        yield return new WaitForSeconds(2);
        // The cover is removed before any character or text is enabled, so the scene is revealed
        // with only charMC1 added.
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);
        yield return new WaitForSeconds(2);
        maintextobject.SetActive(true);

        textToSpeak = "A faint light catches your attention.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;;
        // The length is read after the text is assigned. "A faint light catches your attention."
        // gives 37, the value the later wait looks for.
        currenttextlenght = textToSpeak.Length;
        //lets start printing
        TextCreator.runTextPrint = true;

        // This short wait and the one-second wait after it add up to 1.05 seconds before charMC2
        // is enabled, independent of how far printing has progressed.
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        charMC2.SetActive(true);
       

        // WaitUntil evaluates the lambda once per frame. If textlenght never equals 37 exactly,
        // this coroutine stays suspended, the button never appears and eventPos stays 0.
        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);
        // Showing the button and setting eventPos run in the same resume with no yield between
        // them, so no press can see the button while eventPos still holds its old value.
        nextbutton.SetActive(true);
        eventPos = 1;
    }

    /// <summary>
    /// Template shared by every numbered step: hide the button, make sure the text box is active,
    /// set the speaker and line, record the length and flag printing. It then waits 1.05 s, waits
    /// for the count to match, waits 0.5 s more, shows the button and advances eventPos. Later
    /// steps differ only in speaker, line, any extra object enabled and the eventPos value written
    /// at the end.
    /// </summary>
    private IEnumerator EventOne()
    {
        // Runs before the first yield, so the button disappears during the same click that started
        // this step and cannot be used to start it twice.
        nextbutton.SetActive(false);
        // Re-enables the text box on every step. The component lookup on the following lines
        // reaches the same object either way.
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You follow it towards a small building tucked between two enormous piles of scrap.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Each step recomputes the target from its own string, so the wait below always uses this
        // line's length rather than the previous one.
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        // The predicate is not checked until 1.05 s after printing is requested. Even a line whose
        // count matches at once takes at least 1.55 s before the button returns.
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        
        
        // Blocks until the copied count equals this line's length. A mismatch that never resolves
        // leaves the button hidden for good.
        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Set last, so the next press starts EventTwo. NextButton relies on this value changing
        // only after all the waits.
        eventPos = 2;
    }

    /// <summary>
    /// Narration under the "MC" label. It leaves eventPos at 3.
    /// </summary>
    private IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Unlike the rest of the graveyard, the entrance is relatively clear.";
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
    /// Leaves eventPos at 4, which the next press turns into EventFour.
    /// </summary>
    private IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A faded sign hangs above the doorway, its lettering barely readable.";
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
    
    
    private IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "What’s this place?" is 18 characters. The curly apostrophe is a single UTF-16 code
        // unit, so it counts once toward the target.
        textToSpeak = "What’s this place?";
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
    
    /// <summary>
    /// First step spoken under "PIP-04". It also enables the Chngbg background.
    /// </summary>
    private IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // The background switches on in the same frame the line is set, before any wait. Because
        // no later step disables it, it stays for the rest of the scene.
        Chngbg.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "It appears to be an old processing station.";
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
    /// Back to the "MC" label. This step leaves eventPos at 7.
    /// </summary>
    private IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Inside, rows of inactive terminals line the walls.";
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
    
    
    /// <summary>
    /// Longest line so far, but the timing rules are the same. Only the wait for the count scales
    /// with line length; the 1.05 s and 0.5 s pauses are fixed.
    /// </summary>
    private IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A few still display fragments of data, while others have been stripped of their screens and internal components.";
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
    
    /// <summary>
    /// Leaves eventPos at 9.
    /// </summary>
    private IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "At the far end of the room, you spot the figure again.";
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
    private IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "There you are." is 14 characters, so this step waits for textlenght to read exactly 14.
        textToSpeak = "There you are.";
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
    
    /// <summary>
    /// Leaves eventPos at 11.
    /// </summary>
    private IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The machine stands in front of an old terminal. Its movements are slow and repetitive, as though it is following a routine.";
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
    
    private IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "Hey! We’ve been following you all this time!" is 44 characters, the curly apostrophe
        // counting as one.
        textToSpeak = "Hey! We’ve been following you all this time!";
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
    
    /// <summary>
    /// Leaves eventPos at 13.
    /// </summary>
    private IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "The figure turns slightly. Its damaged screen briefly lights up.";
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
    /// Leaves eventPos at 14, selecting EventFourteen on the next press.
    /// </summary>
    private IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A sequence of symbols appears, followed by a line of text.";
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
    
    private IEnumerator EventFourteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The brackets and spaces all count, so this 29-character string needs the count to reach
        // 29.
        textToSpeak = "[ SYSTEM LOG - UNIT ARCHIVE ]";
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
    
    private IEnumerator EventFifteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Also 29 characters. The equality check cares only about the number, not which characters
        // were printed.
        textToSpeak = "UNIT DESIGNATION: THE WATCHER";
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
    
    /// <summary>
    /// Leaves eventPos at 17.
    /// </summary>
    private IEnumerator EventSixteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "ASSIGNED FUNCTION: INFRASTRUCTURE MONITORING AND OBSOLETE UNIT MANAGEMENT";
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
    
    private IEnumerator EventSeventeen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "The Watcher?" is 12 characters. This step leaves eventPos at 18.
        textToSpeak = "The Watcher?";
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
    
    /// <summary>
    /// Spoken under "PIP-04". It leaves eventPos at 19.
    /// </summary>
    private IEnumerator EventEighteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The designation appears to identify this unit.";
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
    
    private IEnumerator EventNineteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "Wait. Obsolete unit management?" is 31 characters.
        textToSpeak = "Wait. Obsolete unit management?";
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
    /// Leaves eventPos at 21.
    /// </summary>
    private IEnumerator EventTwenty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You approach the terminal and begin inspecting its records.";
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
    
    private IEnumerator EventTwentyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "The display reveals an old system diagram." is 42 characters.
        textToSpeak = "The display reveals an old system diagram.";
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
    /// Leaves eventPos at 23.
    /// </summary>
    private IEnumerator EventTwentyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Several machine icons are connected to different sections of the City. One of them resembles THE WATCHER.";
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
    
    private IEnumerator EventTwentyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The single ellipsis character counts as one, so "Was it… in charge of this place?" needs
        // a count of 32.
        textToSpeak = "Was it… in charge of this place?";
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
    
    /// <summary>
    /// First of two consecutive "PIP-04" steps that together form one sentence split across
    /// presses.
    /// </summary>
    private IEnumerator EventTwentyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The records suggest that THE WATCHER was previously assigned to monitor the City’s infrastructure";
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
    
    private IEnumerator EventTwentyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // The leading dash continues the previous step's sentence. It is still an independent line
        // with its own length of 82? No: the target is simply this string's Length, computed on
        // the next line.
        textToSpeak = "-and direct obsolete machines towards designated disposal or recovery facilities.";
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
    
    /// <summary>
    /// "So it was basically a guide?" is 28 characters. This step leaves eventPos at 27.
    /// </summary>
    private IEnumerator EventTwentySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "So it was basically a guide?";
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
    
    /// <summary>
    /// Spoken under "PIP-04". It leaves eventPos at 28.
    /// </summary>
    private IEnumerator EventTwentySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "That is a reasonable description of its assigned function.";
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
    
    /// <summary>
    /// Besides the usual line, this step enables charMC3 before any wait, the last character object
    /// this class turns on.
    /// </summary>
    private IEnumerator EventTwentyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        charMC3.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You look back at THE WATCHER. It remains beside the terminal, its head occasionally shifting as if scanning the room.";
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
    /// "Then why is it here?" is 20 characters. This step leaves eventPos at 30.
    /// </summary>
    private IEnumerator EventTwentyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Then why is it here?";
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
    
    /// <summary>
    /// Spoken under "PIP-04". It leaves eventPos at 31.
    /// </summary>
    private IEnumerator EventThirty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Its current location suggests that it was eventually processed as an obsolete unit itself.";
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
    
    private IEnumerator EventThirtyOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "Wait. You mean it was thrown away?" is 34 characters.
        textToSpeak = "Wait. You mean it was thrown away?";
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
    /// Narration shown under the "MC" label even though its subject is the other speaker. The label
    /// follows the assignment in each step, not the line's content.
    /// </summary>
    private IEnumerator EventThirtyTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "PIP-04 examines the records.";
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
    
    /// <summary>
    /// Spoken under "PIP-04". It leaves eventPos at 34.
    /// </summary>
    private IEnumerator EventThirtyThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The archived data indicates that THE WATCHER was removed from service after its operating specifications became outdated.";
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
    
    private IEnumerator EventThirtyFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "But it was still working, wasn’t it?" is 36 characters, the curly apostrophe counting
        // once.
        textToSpeak = "But it was still working, wasn’t it?";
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
    
    /// <summary>
    /// Spoken under "PIP-04". It leaves eventPos at 36.
    /// </summary>
    private IEnumerator EventThirtyFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Its previous function may no longer have been compatible with the City’s updated infrastructure.";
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
    
    /// <summary>
    /// Leaves eventPos at 37.
    /// </summary>
    private IEnumerator EventThirtySix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "So even though it was responsible for sending other machines here";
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
    
    private IEnumerator EventThirtySeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "You look at THE WATCHER." is 24 characters.
        textToSpeak = "You look at THE WATCHER.";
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
    
    private IEnumerator EventThirtyEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "It ended up here too." is 21 characters.
        textToSpeak = "It ended up here too.";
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
    
    private IEnumerator EventThirtyNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // "A brief silence follows." is 24 characters, the same as the line two steps earlier.
        // Equal lengths do not matter, because each step reaches the wait only after the previous
        // one has finished.
        textToSpeak = "A brief silence follows.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        
        
        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 40;
    }
    
    /// <summary>
    /// Last dialogue step. "That appears to be the case." is 28 characters, and setting eventPos to
    /// 41 makes the next press run Eventend.
    /// </summary>
    private IEnumerator EventForty()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "That appears to be the case.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;

        TextCreator.runTextPrint = true;

        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1);
        
        
        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 41;
    }
    
    /// <summary>
    /// Closing step: hides the button so no further press reaches NextButton and keeps the text box
    /// showing the last line. It then enables FadeOut, waits two seconds and loads the next scene.
    /// </summary>
    private IEnumerator Eventend()
    {
        // Written before the first yield, but the value equals what eventPos already holds when
        // NextButton starts this coroutine, and no branch in NextButton matches anything above 41.
        eventPos = 41;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);

        yield return new WaitForSeconds(2);
        
        // Loads by build index, so the destination depends on the scene order in the build
        // settings. Reordering that list changes which scene follows. The default single-mode load
        // replaces this scene and ends its coroutines.
        SceneManager.LoadScene(22);
    }
    
    /// <summary>
    /// Public entry point for advancing the dialogue. Each call starts the one step coroutine whose
    /// number matches eventPos; values of 0 or outside 1 to 41 start nothing.
    /// </summary>
    public void NextButton()
    {
        // The checks are separate ifs rather than else-ifs. Only one fires per call because each
        // step changes eventPos only after its first yield. For example, with eventPos 1, EventOne
        // starts and runs until its first wait with eventPos still 1, so the remaining checks all
        // fail. About 1.55 s or more later, eventPos becomes 2.
        if(eventPos == 1)
        {
            StartCoroutine(EventOne());
        }
        
        if(eventPos == 2)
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
        
        if (eventPos == 40)
        {
            StartCoroutine(EventForty());
        }
        
        // Reached only after EventForty has finished, since that step is the only one that writes
        // 41 before Eventend.
        if (eventPos == 41)
        {
            StartCoroutine(Eventend());
        }
    }
}
