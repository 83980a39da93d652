/*
 * Runs one scripted dialogue scene as a chain of coroutines that advance one line at a time. Start
 * launches EventStarter, which hides fadeScreenIn, shows the characters and background, and prints
 * the first line. Each later line has its own coroutine, and NextButton picks it using the shared
 * eventPos counter. Every line uses the same handshake: write the string into Textbox, record its
 * length, raise TextCreator.runTextPrint, then wait until the count copied from
 * TextCreator.charCount in Update matches that length. Only then is nextbutton shown and eventPos
 * advanced. After the thirtieth line, Eventend activates FadeOut and loads build index 33.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement; 
public class Chapter5p3AController : MonoBehaviour
{
    /// <summary>
    /// Covers the scene at load; EventStarter deactivates it after two seconds, just before
    /// enabling charMC1 and Chngbg.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Shown together with Chngbg when the intro begins; charMC2 follows about a second after the
    /// first line is sent for printing.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    public GameObject charMC2;
    public GameObject Chngbg;
    public GameObject Chngbg2; 
    /// <summary>
    /// Its TMP_Text receives the whole of each line at once; every event then sets the static flag
    /// on TextCreator rather than writing characters itself.
    /// </summary>
    public GameObject Textbox;

    
    
    /// <summary>
    /// The line most recently written to Textbox; its Length becomes currenttextlenght.
    /// </summary>
    [SerializeField] private string textToSpeak;
    /// <summary>
    /// Target character count for the current line. Every wait compares textlenght against it, so
    /// it must be assigned before the WaitUntil starts.
    /// </summary>
    [SerializeField] private int currenttextlenght;
    /// <summary>
    /// Mirror of TextCreator.charCount, overwritten every frame in Update and only read by the wait
    /// conditions here.
    /// </summary>
    [SerializeField] private int textlenght;
    /// <summary>
    /// Activated once in EventStarter before the first line; the numbered events only re-enable
    /// Textbox.
    /// </summary>
    [SerializeField] private GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of every event and shown again only after the line has fully printed and
    /// eventPos has its next value.
    /// </summary>
    [SerializeField] private GameObject nextbutton;
    /// <summary>
    /// Step counter read by NextButton: 1 to 30 select the numbered events and 31 selects Eventend.
    /// It has no initializer, so it is 0 until EventStarter sets it, unless the Inspector gives it
    /// a value.
    /// </summary>
    [SerializeField] private int eventPos;
    /// <summary>
    /// Speaker label. EventStarter never sets it, so the first line shows whatever the label starts
    /// with.
    /// </summary>
    [SerializeField] private GameObject Charname;
    /// <summary>
    /// Activated by Eventend two seconds before the scene load.
    /// </summary>
    [SerializeField] private GameObject FadeOut;


    /// <summary>
    /// Copies the static TextCreator.charCount into a field each frame so the WaitUntil lambdas can
    /// compare it. Unity checks a WaitUntil after Update in the same frame, so each comparison sees
    /// that frame's value.
    /// </summary>
    void Update()
    {
        textlenght=TextCreator.charCount;
    }
    /// <summary>
    /// The only entry point. Nothing else advances until EventStarter finishes and sets eventPos to
    /// 1.
    /// </summary>
    void Start()
    {
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// Intro sequence: two pauses of two seconds each, then the first line. Unlike the numbered
    /// events, it also brings in the characters and background.
    /// </summary>
    IEnumerator EventStarter()
    {
        yield return new WaitForSeconds(2);
        // Removing the cover and then enabling charMC1 and Chngbg in the same frame makes them
        // appear together.
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);
        Chngbg.SetActive(true);
        // Second pause before any text, so the first line is requested about four seconds after
        // load.
        yield return new WaitForSeconds(2); 
        maintextobject.SetActive(true);
        textToSpeak = "With the City's records restored, you and PIP-04 return to the central system.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        // Setting this static flag is the only signal this class sends to start printing the text
        // it just wrote.
        TextCreator.runTextPrint = true; 
        // Together with the next wait, this delays the first check of the WaitUntil by just over a
        // second. If charCount still held a value equal to the new length when the check first
        // ran, the wait would pass at once; the delay gives TextCreator time to act on the flag
        // first.
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        // charMC2 enters while the first line is still being printed, about a second after
        // printing was requested.
        charMC2.SetActive(true);
        // Blocks until the printed count equals the line length exactly. A count that never lands
        // on that value keeps the coroutine here and nextbutton hidden.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);  
        nextbutton.SetActive(true);
        // From here on NextButton does something. Before this, eventPos matches none of
        // NextButton's branches.
        eventPos = 1;
    }


    
    
    /// <summary>
    /// Pattern shared by all thirty numbered events: hide nextbutton, set the speaker and line,
    /// request printing, wait for the full count, show nextbutton, then advance eventPos by one.
    /// eventPos changes only after the last yield, so a second NextButton call while a line prints
    /// starts the same event again.
    /// </summary>
    IEnumerator EventOne()
{
    // Runs before the first yield, so the button disappears in the same frame NextButton was
    // called.
    nextbutton.SetActive(false);
    // Re-enabled every time, so a line still shows if something hid the box between events.
    Textbox.SetActive(true);
    // This line uses the label "PIP"; the later PIP-04 lines use the longer label.
    Charname.GetComponent<TMP_Text>().text = "PIP";
    textToSpeak = "A large circular structure stands at the center of the room.";
    Textbox.GetComponent<TMP_Text>().text = textToSpeak;
    currenttextlenght = textToSpeak.Length;
    TextCreator.runTextPrint = true;
    yield return new WaitForSeconds(0.05f);
    yield return new WaitForSeconds(1);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
    yield return new WaitForSeconds(0.5f);
    nextbutton.SetActive(true);
    // Assigned after every yield. If it moved above the first yield, NextButton's following check
    // for 2 would also start EventTwo within the same call.
    eventPos = 2;
}
    /// <summary>
    /// Same handshake under the MC label; moves eventPos from 2 to 3.
    /// </summary>
    IEnumerator EventTwo()
{
    nextbutton.SetActive(false);
    Textbox.SetActive(true);
    Charname.GetComponent<TMP_Text>().text = "MC";
    textToSpeak = "Its surface is dark, with several disconnected sections surrounding its frame.";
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
    textToSpeak = "Is that the portal?";
    Textbox.GetComponent<TMP_Text>().text = textToSpeak;
    // For "Is that the portal?" this is 19, so nextbutton returns only when charCount reads
    // exactly 19.
    currenttextlenght = textToSpeak.Length;
    TextCreator.runTextPrint = true;
    // The fixed 0.05, 1 and 0.5 second waits mean even a short line keeps the button hidden for at
    // least 1.55 seconds.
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
    // Charname is set anew in every event, so each line must name its own speaker or it would
    // inherit the previous one.
    Charname.GetComponent<TMP_Text>().text = "PIP-04";
    textToSpeak = "It appears to be the same structure through which you entered this environment.";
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
    textToSpeak = "Great. So all we have to do is turn it back on?";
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
    Charname.GetComponent<TMP_Text>().text = "PIP-04";
    textToSpeak = "The portal requires several components to be restored before activation.";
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
    /// A short MC reply; its 18-character target is reached much sooner than the long line in
    /// EventSix.
    /// </summary>
    IEnumerator EventSeven()
{
    nextbutton.SetActive(false);
    Textbox.SetActive(true);
    Charname.GetComponent<TMP_Text>().text = "MC";
    textToSpeak = "Of course it does.";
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
    // Narration also goes under the MC label, since every event assigns Charname.
    textToSpeak = "You approach the control panel. A series of incomplete diagrams appears on the screen.";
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
    Charname.GetComponent<TMP_Text>().text = "MC";
    textToSpeak = "You recognize some of the symbols from the previous areas of the City.";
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
    textToSpeak = "Wait. I've seen these before.";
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
    textToSpeak = "The panel appears to reference the infrastructure systems you previously inspected.";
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
    textToSpeak = "You examine the diagrams more closely.";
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
    textToSpeak = "So we need to use what we learned?";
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
    // "That is likely." gives a target of 15.
    textToSpeak = "That is likely.";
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
    textToSpeak = "You begin gathering the information needed to restore the portal.";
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
    /// Events Sixteen through Nineteen each present one restoration requirement under the MC label,
    /// with the same timing as every other line.
    /// </summary>
    IEnumerator EventSixteen()
{
    nextbutton.SetActive(false);
    Textbox.SetActive(true);
    Charname.GetComponent<TMP_Text>().text = "MC";
    textToSpeak = "Electricity: Restore the power supply using the energy distribution records.";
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
    textToSpeak = "Water: Reconnect the cooling system using the water circulation diagram.";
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
    Charname.GetComponent<TMP_Text>().text = "MC";
    textToSpeak = "Hardware: Identify usable components from the graveyard's recovery records.";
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
    textToSpeak = "Environmental records: Integrate the archived information into the portal's central system.";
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
    Charname.GetComponent<TMP_Text>().text = "MC";
    // Longest line in the scene; nextbutton stays hidden until TextCreator has counted every one
    // of its characters.
    textToSpeak = "You and PIP-04 work through the control panel, matching the components and information to their corresponding systems.";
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
    textToSpeak = "One by one, the disconnected sections of the portal begin to light up.";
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
    textToSpeak = "That's one.";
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
    textToSpeak = "Another section activates.";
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
    // "Two." has length 4, yet the button still reappears no sooner than about 1.55 seconds after
    // this event starts.
    textToSpeak = "Two.";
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
    textToSpeak = "The last connection remains inactive.";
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
    textToSpeak = "The system requires one final sequence.";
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
    textToSpeak = "Let me guess. Another puzzle?";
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
    Charname.GetComponent<TMP_Text>().text = "PIP-04";
    // "Correct." sets a target of 8.
    textToSpeak = "Correct.";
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
    textToSpeak = "You sigh.";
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
    /// Last numbered event. Setting eventPos to 31 sends the next NextButton call to Eventend
    /// instead of another line.
    /// </summary>
    IEnumerator EventThirty()
{
    nextbutton.SetActive(false);
    Textbox.SetActive(true);
    Charname.GetComponent<TMP_Text>().text = "MC";
    textToSpeak = "Alright. Let's get this over with.";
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
    /// Ends the scene: hides the button, activates FadeOut, waits two seconds, then loads the next
    /// scene by build index.
    /// </summary>
    IEnumerator Eventend()
    {
        // eventPos is already 31 when this runs, so it stays on the branch that starts Eventend.
        eventPos = 31;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // FadeOut stays active for the full two-second wait before the load.
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2);
        // 33 is a position in the Build Settings scene list, so reordering that list changes which
        // scene follows.
        SceneManager.LoadScene(33); 
    }













    /// <summary>
    /// Starts the coroutine for the current step. The ifs are independent, not else-if, but only
    /// one fires per call. Each started coroutine runs synchronously only up to its first yield,
    /// and none changes eventPos to a new value before it.
    /// </summary>
    public void NextButton()
    {
        // Values outside 1 to 31 match no branch, and the call does nothing.
        if (eventPos == 1){
            StartCoroutine(EventOne());
        }
        if (eventPos == 2){
            StartCoroutine(EventTwo());
        }
        if (eventPos == 3){
            StartCoroutine(EventThree());
        }
        if (eventPos == 4){
            StartCoroutine(EventFour());
        }
        if (eventPos == 5){
            StartCoroutine(EventFive());
        }
        if (eventPos == 6){
            StartCoroutine(EventSix());
        }
        if (eventPos == 7){
            StartCoroutine(EventSeven());
        }
        if (eventPos == 8){
            StartCoroutine(EventEight());
        }
        if (eventPos == 9){
            StartCoroutine(EventNine());
        }
        if (eventPos == 10){
            StartCoroutine(EventTen());
        }
        if (eventPos == 11){
            StartCoroutine(EventEleven());
        }
        if (eventPos == 12){
            StartCoroutine(EventTwelve());
        }
        if (eventPos == 13){
            StartCoroutine(EventThirteen());
        }
        if (eventPos == 14){
            StartCoroutine(EventFourteen());
        }
        if (eventPos == 15){
            StartCoroutine(EventFifteen());
        }
        if (eventPos == 16){
            StartCoroutine(EventSixteen());
        }
        if (eventPos == 17){
            StartCoroutine(EventSeventeen());
        }
        if (eventPos == 18){
            StartCoroutine(EventEighteen());
        }
        if (eventPos == 19){
            StartCoroutine(EventNineteen());
        }
        if (eventPos == 20){
            StartCoroutine(EventTwenty());
        }
        if (eventPos == 21){
            StartCoroutine(EventTwentyOne());
        }
        if (eventPos == 22){
            StartCoroutine(EventTwentyTwo());
        }
        if (eventPos == 23){
            StartCoroutine(EventTwentyThree());
        }
        if (eventPos == 24){
            StartCoroutine(EventTwentyFour());
        }
        if (eventPos == 25){
            StartCoroutine(EventTwentyFive());
        }
        if (eventPos == 26){
            StartCoroutine(EventTwentySix());
        }
        if (eventPos == 27){
            StartCoroutine(EventTwentySeven());
        }
        if (eventPos == 28){
            StartCoroutine(EventTwentyEight());
        }
        if (eventPos == 29){
            StartCoroutine(EventTwentyNine());
        }
        if (eventPos == 30){
            StartCoroutine(EventThirty());
        }
        // Reached only after EventThirty; this branch ends the scene instead of printing another
        // line.
        if (eventPos == 31){
            StartCoroutine(Eventend());
        }
    }
}
