/*
 * Runs a linear narration scene as a chain of coroutines that share one step counter, eventPos.
 * Start launches EventStarter, which removes the fade-in overlay, shows the first character and
 * prints the opening line. Every later line is started by NextButton, which picks the coroutine
 * matching eventPos. Each line coroutine writes its text into Textbox, raises
 * TextCreator.runTextPrint, waits until the character count mirrored by Update equals the text's
 * length, then reveals nextbutton and moves eventPos on by one. After the thirtieth follow-up line
 * eventPos stays at 31, so the next call runs Eventend, which fades out and loads the scene at
 * build index 11.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// All work here runs on Unity's main thread through Update, Start and coroutines, so the fields
/// below are only read and written between frames or at coroutine resume points, never at the same
/// moment.
/// </summary>
public class Chapter1p2Controller : MonoBehaviour
{

    /// <summary>
    /// Overlay hidden by EventStarter after the opening two-second wait; nothing in this class
    /// shows it again.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Made active by EventStarter at the same moment the fade-in overlay is hidden.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    public GameObject charMC2;
    /// <summary>
    /// Switched on by EventEleven partway through its line; nothing in this class switches it off
    /// again.
    /// </summary>
    public GameObject Chngbg;
    /// <summary>
    /// Its TMP_Text receives every line. Each follow-up event sets it active before writing, while
    /// EventStarter writes to it without doing so.
    /// </summary>
    public GameObject Textbox;


  /// <summary>
  /// Text of the line being shown; its Length becomes the target count that each event waits for.
  /// </summary>
  [SerializeField]
    private string textToSpeak;
    /// <summary>
    /// Target character count for the current line, taken from textToSpeak.Length just before
    /// printing is flagged; for example it is 5 while "PIP?!" is shown.
    /// </summary>
    [SerializeField]
    private int currenttextlenght;
    /// <summary>
    /// Copy of TextCreator.charCount, refreshed every frame by Update. The events compare this
    /// copy, not TextCreator itself, against currenttextlenght.
    /// </summary>
    [SerializeField]
    private int textlenght;
    [SerializeField]
    private GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of every event and shown again only after its line has finished printing
    /// plus half a second.
    /// </summary>
    [SerializeField]
    private GameObject nextbutton;
    /// <summary>
    /// Step counter read by NextButton: a value n from 1 to 30 starts the nth follow-up line, and
    /// 31 ends the scene. Each event sets it only as its last statement, after its line has
    /// printed.
    /// </summary>
    [SerializeField]
    private int eventPos;
    /// <summary>
    /// Speaker label. Every follow-up event sets it to "MC", while the opening line in EventStarter
    /// leaves whatever it already shows.
    /// </summary>
    [SerializeField]
    private GameObject Charname;
    /// <summary>
    /// Overlay switched on by Eventend two seconds before the scene change.
    /// </summary>
    [SerializeField]
    private GameObject FadeOut;


 /// <summary>
 /// Polls TextCreator.charCount every frame, so the WaitUntil predicates in the events, which Unity
 /// also re-evaluates each frame, compare against the most recently copied value.
 /// </summary>
 private void Update()
 {
    textlenght = TextCreator.charCount;
 }

  /// <summary>
  /// Runs the opening as a coroutine so its timed waits do not block the frame loop.
  /// </summary>
  private void Start()
  {
    StartCoroutine(EventStarter());  
  }

/// <summary>
/// Opening timeline: 2 s, then the fade overlay is swapped for charMC1, 2 s more, then the first
/// line prints. Because NextButton only acts on eventPos values 1 to 31, presses do nothing useful
/// until this coroutine ends by setting eventPos to 1.
/// </summary>
IEnumerator EventStarter()
   {
    yield return new WaitForSeconds(2f);
    fadeScreenIn.SetActive(false);
    charMC1.SetActive(true);
    yield return new WaitForSeconds(2f);
    // The text container is turned on four seconds into the scene, after the character is already
    // visible.
    maintextobject.active = true;


       //TEXT 1
       textToSpeak = "You begin walking down the street, taking in your surroundings.";
       // Unlike the follow-up events, this write neither activates Textbox nor sets Charname.
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     // The target is stored before the print flag is raised, so the wait below compares against
     // this line's length rather than the previous one's.
     currenttextlenght = textToSpeak.Length;
     // Static flag read outside this class; nothing in this class clears it, so any reset between
     // lines happens in TextCreator.
     TextCreator.runTextPrint = true;
     // Together with the next wait this gives 1.05 s before the length check. Without it, the
     // check would run at once against whatever textlenght still held before this line was
     // flagged.
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    // Resumes only when the mirrored count equals this line's length exactly. If the count never
    // matches, the coroutine stays suspended, nextbutton stays hidden and the scene cannot
    // advance.
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       // Counting the 0.5 s pause, every line costs at least 1.55 s of fixed waiting (0.05 + 1 +
       // 0.5) on top of however long the count takes to reach the target.
       nextbutton.active = true;
       // Arms NextButton so that its next call starts EventOne.
       eventPos = 1;



   }

   /// <summary>
   /// First follow-up line, and the first to set the speaker label. It uses the same order as every
   /// later event: hide the button, label, write, record the length, flag, wait, reveal the button,
   /// advance the counter.
   /// </summary>
   IEnumerator EventOne()
   {
    // If NextButton ran while this line was printing, eventPos would still hold 1 and EventOne
    // would start again; the button stays hidden for that whole span.
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";


       textToSpeak = "The roads are spotless. The buildings are polished.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;

       // eventPos changes from 1 to 2 only here, after every wait, long after the NextButton call
       // that started this coroutine has finished its checks.
       eventPos = 2;
       
   }
   /// <summary>
   /// The longest line so far. The fixed waits stay at 1.55 s, so any extra time comes only from
   /// the wait on the mirrored count.
   /// </summary>
   IEnumerator EventTwo()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "Bright signs advertise services you don't recognize, while large screens display endless streams of information.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       // Makes the next NextButton call start EventThree.
       eventPos = 3;
   }
   

    
    /// <summary>
    /// Short line that then hands off to EventFour through eventPos 4.
    /// </summary>
    IEnumerator EventThree()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "There is a strange sense of order to everything.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 4;
   }

   /// <summary>
   /// The long line here takes longer to reach its count; the button appears only 0.5 s after the
   /// count matches.
   /// </summary>
   IEnumerator EventFour()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "No one seems to stop. No one seems to rest. The lights remain on, the machines continue moving, and the advertisements never cease.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 5;
   }
    /// <summary>
    /// Leads to EventSix by setting eventPos to 6.
    /// </summary>
    IEnumerator EventFive()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "It's almost as if the entire city is operating on a schedule that never ends.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 6;
   }

    /// <summary>
    /// Waits until the mirrored count reads 21, the length of "This place is huge...", then sets
    /// eventPos to 7.
    /// </summary>
    IEnumerator EventSix()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "This place is huge...";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 7;
   }
    /// <summary>
    /// The longest line in the scene; the timing pattern is unchanged and it sets eventPos to 8.
    /// </summary>
    IEnumerator EventSeven()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "You pass by a series of glass buildings. Through their windows, you catch glimpses of enormous server racks, rows upon rows of machines blinking with tiny lights.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 8;
   }

    IEnumerator EventEight()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "You slow down, trying to get a better look.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 9;
   }

   /// <summary>
   /// Its target count is 23, the length of "Are those... computers?".
   /// </summary>
   IEnumerator EventNine()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "Are those... computers?";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 10;
   }

    /// <summary>
    /// Leads to the background change handled in EventEleven.
    /// </summary>
    IEnumerator EventTen()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "Before you can investigate further, a loud mechanical rumble interrupts your thoughts.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 11;
   }

   /// <summary>
   /// Three-character line that also turns on Chngbg. The background appears after the 1.05 s of
   /// fixed waits and before the length check, so it does not wait for the line to finish printing.
   /// </summary>
   IEnumerator EventEleven()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "...";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    // Placed between the fixed waits and the WaitUntil, so the switch happens at the same point in
    // time whether printing is fast or slow.
    Chngbg.active = true;
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 12;
   }

    /// <summary>
    /// Target count 4 for "....". It differs by one from the previous line's 3, so a count of 3
    /// left over from that line does not satisfy this wait.
    /// </summary>
    IEnumerator EventTwelve()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "....";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 13;
   }

    /// <summary>
    /// First line shown after Chngbg was activated; it sets eventPos to 14.
    /// </summary>
    IEnumerator EventThirteen()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "The bright lights become dimmer. The polished roads give way to cracked pavement, tangled cables, and narrow pathways.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 14;
   }

    /// <summary>
    /// Sets eventPos to 15 once the line has printed.
    /// </summary>
    IEnumerator EventFourteen()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "Pipes run along the walls, occasionally leaking water onto the ground.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 15;
   }

    /// <summary>
    /// Sets eventPos to 16, which NextButton routes to EventSixteen.
    /// </summary>
    IEnumerator EventFifteen()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "The air feels heavy and humid. There's a faint smell of burnt rubber and something metallic.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 16;
   }

    /// <summary>
    /// Sets eventPos to 17 once the line has printed.
    /// </summary>
    IEnumerator EventSixteen()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "Discarded electronics are piled beside the buildings.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 17;
   }

    /// <summary>
    /// Leads to EventEighteen by setting eventPos to 18.
    /// </summary>
    IEnumerator EventSeventeen()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "Broken monitors, tangled wires, old circuit boards, and unfamiliar machinery are scattered across the streets.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 18;
   }

    /// <summary>
    /// Sets eventPos to 19 once the line has printed.
    /// </summary>
    IEnumerator EventEighteen()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "A mechanical vehicle passes by, dragging a container filled with old technology.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 19;
   }

    /// <summary>
    /// Sets eventPos to 20, which NextButton routes to EventTwenty.
    /// </summary>
    IEnumerator EventNineteen()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "Some of the contents spill onto the road, but the vehicle doesn't stop.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 20;
   }

    /// <summary>
    /// Target count 22 for "...What happened here?"; it then sets eventPos to 21.
    /// </summary>
    IEnumerator EventTwenty()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "...What happened here?";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 21;
   }

    /// <summary>
    /// Sets eventPos to 22 once the line has printed.
    /// </summary>
    IEnumerator EventTwentyOne()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "You look back toward the main district. From down here, the towering buildings seem even more distant.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 22;
   }

    /// <summary>
    /// Sets eventPos to 23, which starts EventTwentyThree.
    /// </summary>
    IEnumerator EventTwentyTwo()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "It's difficult to believe both places belong to the same city.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 23;
   }

    /// <summary>
    /// Sets eventPos to 24 once the line has printed.
    /// </summary>
    IEnumerator EventTwentyThree()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "One is constantly being built, powered, and maintained.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 24;
       
   }

    /// <summary>
    /// Sets eventPos to 25, which starts EventTwentyFive.
    /// </summary>
    IEnumerator EventTwentyFour()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "The other seems to exist solely to hold everything that has been left behind.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 25;
   }

    /// <summary>
    /// Sets eventPos to 26 once the line has printed.
    /// </summary>
    IEnumerator EventTwentyFive()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "You step closer to a pile of discarded machines.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 26;
   }
    /// <summary>
    /// Sets eventPos to 27, which starts EventTwentySeven.
    /// </summary>
    IEnumerator EventTwentySix()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "A familiar shape catches your eye.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 27;
   }

    /// <summary>
    /// Target count 16 for "Wait a minute..."; it then sets eventPos to 28.
    /// </summary>
    IEnumerator EventTwentySeven()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "Wait a minute...";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 28;
   }

    /// <summary>
    /// Sets eventPos to 29 once the line has printed.
    /// </summary>
    IEnumerator EventTwentyEight()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "You crouch down, pulling a small device out from between the scraps.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 29;
   }

    /// <summary>
    /// Sets eventPos to 30, arming the last line.
    /// </summary>
    IEnumerator EventTwentyNine()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "It looks almost exactly like PIP.";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       eventPos = 30;
   }

    /// <summary>
    /// Last spoken line, with a target count of 5. It sets eventPos to 31, which NextButton maps to
    /// Eventend, so no further line follows.
    /// </summary>
    IEnumerator EventThirty()
   {
    nextbutton.active = false;
    Textbox.active=true;
       Charname.GetComponent<TMPro.TMP_Text>().text = "MC";

       textToSpeak = "PIP?!";
       Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
 
     currenttextlenght = textToSpeak.Length;
     TextCreator.runTextPrint = true;
     yield return new WaitForSeconds(0.05f);

    yield return new WaitForSeconds(1f);
    yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.active = true;
       // From here the only value NextButton acts on is 31.
       eventPos = 31;
   }

    /// <summary>
    /// Ending step: it rewrites eventPos with the same 31 that routed here, hides the button, shows
    /// FadeOut, waits 2 s and changes scene. Unlike the line events, it waits on no text count.
    /// </summary>
    IEnumerator Eventend()
   {
    eventPos = 31;
    nextbutton.active = false;
    Textbox.active=true;
     // Turned on before the two-second wait, so the fade has that long before the scene is
     // replaced.
     FadeOut.active = true;
    yield return new WaitForSeconds(2f);
    // The integer overload loads by build-settings index, so reordering scenes in the build
    // settings changes which scene follows this one.
    SceneManager.LoadScene(11);
   }


   /// <summary>
   /// The checks are separate ifs, not else-if, yet each call still starts at most one coroutine.
   /// StartCoroutine runs the chosen event only up to its first yield, and no event changes
   /// eventPos before that point. For example, at eventPos 5 EventFive starts and pauses at its
   /// first wait with eventPos still 5, so the check for 6 fails. Values outside 1 to 31 start
   /// nothing.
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
       // Reached after EventThirty; Eventend sets eventPos only to this same value, so the later
       // checks in this call still match nothing.
       if (eventPos == 31)
       {
         StartCoroutine(Eventend());
       }    





    }
}
