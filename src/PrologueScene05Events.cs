/*
 * Runs a click-through dialogue scene. A startup coroutine fades in the first character and prints
 * an opening line. After that, each press of the next button starts one coroutine that shows the
 * next line, and the last one fades out and loads another scene. Every line follows the same
 * steps: the text is written into a TextMeshPro component, its length is stored, the static
 * TextCreator.runTextPrint flag is raised, and the coroutine waits until the count TextCreator
 * reports (copied into textlenght by Update every frame) equals that stored length. The integer
 * eventPos is the shared cursor: each coroutine sets it only at its very end, and NextButton reads
 * it to choose which coroutine to start next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Sits on a scene object whose references are wired in the Inspector. NextButton is public so a UI
/// button can call it, and it is the only method here that starts the numbered steps.
/// </summary>
public class PrologueScene05Events : MonoBehaviour
{
    /// <summary>
    /// Object shown while the scene opens; EventStarter hides it after two seconds.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// First character image, turned on by EventStarter right after the fade-in object is hidden.
    /// </summary>
    public GameObject charMC1;
    /// <summary>
    /// Second character image. It is switched on after the Event13 and Event14 lines print, hidden
    /// by Event36 and shown again by Event41.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Alternate character image, switched on only in Event36, at the same moment charMC2 is
    /// hidden.
    /// </summary>
    public GameObject charMCalt;
    /// <summary>
    /// Holds the TMP_Text that receives each line. Every numbered step activates it and writes the
    /// full string into it before the printer is told to start.
    /// </summary>
    public GameObject Textbox;
    /// <summary>
    /// Copies TextCreator.charCount into textlenght every frame. The WaitUntil lambdas read only
    /// this instance field, so without this copy they would never see the printer's progress.
    /// </summary>
    void Update()
    {
        textlenght = TextCreator.charCount;
    }
    void Start()
    {
        // Starts the opening sequence when the scene object starts. No line can be advanced until
        // it sets eventPos to 1.
        StartCoroutine(EventStarter());
    }
    [SerializeField]
    private string textToSpeak;
    [SerializeField]
    private int currenttextlenght;
    [SerializeField]
    private int textlenght;
    [SerializeField]
    GameObject maintextobject;
    [SerializeField]
    GameObject nextbutton;
    [SerializeField]
    int eventPos;
    [SerializeField]
    GameObject Charname;
    [SerializeField]
    GameObject FadeOut;

    /// <summary>
    /// Opening sequence: two seconds with the fade-in object up, then two more seconds with the
    /// first character shown. After that the first line is printed and the button is offered, using
    /// the same print-and-wait steps as the numbered events but without setting a speaker name.
    /// </summary>
    IEnumerator EventStarter()
    {
        //This command will execute when the scene is loaded, then waits 2 seconds before continuing
        yield return new WaitForSeconds(2);
        fadeScreenIn.SetActive(false);
        // The character appears in the same frame the fade-in object is hidden, and two more
        // seconds pass before the first line.
        charMC1.SetActive(true);
        yield return new WaitForSeconds(2);
        
        // Only this step turns on maintextobject.
        maintextobject.SetActive(true);
        // The opening line is 9 chars, so this step's check waits for a count of 9.
        textToSpeak = "Hey, PIP?";
        // The TMP_Text gets the whole line at once; the printer's count, not this assignment,
        // decides when the line is treated as done.
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        // Raising this static flag is how this script asks TextCreator to print. The flag and
        // TextCreator.charCount are the only parts of TextCreator used here.
        TextCreator.runTextPrint = true;
        // These two waits add 1.05 seconds before the length check first runs. Together with the
        // 0.5 second wait after the check, each line takes at least 1.55 seconds before the button
        // comes back.
        yield return new WaitForSeconds(0.05f);
        

        yield return new WaitForSeconds(1);
        // The comparison is exact, so the step resumes only in a frame where the copied count
        // equals the stored length. If the count never reads exactly that value, the step keeps
        // waiting and the button stays hidden.
        yield return new WaitUntil(()=>textlenght==currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        // The button reappears half a second after printing ends.
        nextbutton.SetActive(true);
        // eventPos is set last, after every yield, so it changes only once this line is fully
        // done; NextButton then maps 1 to EventOne.
        eventPos = 1;

    }

    /// <summary>
    /// First button-driven step and the pattern most numbered steps follow: hide the button, make
    /// sure Textbox is active, set the speaker, write and measure the line, request printing, wait
    /// for the count to match, show the button and move eventPos on by one. In most steps only the
    /// speaker, the string and the next eventPos value differ.
    /// </summary>
    IEnumerator EventOne()
    {
    
        // Hidden before anything else, so a second click during this line cannot reach NextButton.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // The label is replaced on every step, so the name tag always matches the line written
        // just after it.
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Hello! Is there anything I can assist you with?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Measured after the string is assigned, so the target length belongs to the line just
        // written; this line is 47 chars long.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        
        yield return new WaitForSeconds(1);
        // Same exact-equality wait as in EventStarter; here the target is 47.
        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Advancing to 2 here is what makes the next click start EventTwo.
        eventPos = 2;


    }
    /// <summary>
    /// Same steps as EventOne with the MC speaker; moves the cursor from 2 to 3.
    /// </summary>
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Yeah. Actually, there's a lot.";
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
    /// Narration is shown under the MC name tag; the code treats narration and speech the same way.
    /// </summary>
    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You turn back toward your computer, opening one document after another.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "I need you to help me with these. The presentation, the reports, the proposal... all of them.";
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
    /// Same steps with the PIP speaker. A longer line only lengthens the wait, since the check
    /// compares against whatever length was measured.
    /// </summary>
    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Certainly! Would you like me to assist you with outlining, researching, or drafting your assignments?";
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
    /// A 10-char line. Apart from the speaker, the string and the eventPos value 7 set at the end,
    /// it matches the surrounding steps.
    /// </summary>
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "All of it.";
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
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Understood. Could you specify which task you would like to prioritize?";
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
        textToSpeak = "I don't know. Just... everything?";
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
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "I can process multiple requests. However, completing them simultaneously may affect processing time and resource consumption.";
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
        textToSpeak = "Yeah, yeah. Just do it.";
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
    /// <summary>
    /// No choice is offered here; the same next button simply moves the cursor to 12.
    /// </summary>
    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Would you like to proceed?";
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
        // "Please." is 7 chars, so currenttextlenght becomes 7 and the step resumes when the
        // copied count reads 7.
        textToSpeak = "Please.";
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
    /// Besides the usual line, this step also reveals charMC2 once the text has finished.
    /// </summary>
    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A brief loading animation appears on PIP's screen.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);
        // Shown after the line prints and the half-second pause, in the same frame the button
        // returns.
        charMC2.SetActive(true);
        nextbutton.SetActive(true);
        eventPos = 14;
    }
    /// <summary>
    /// From here on the methods are named by number. This step also activates charMC2 at its end,
    /// which changes nothing visible if Event13 already did.
    /// </summary>
    IEnumerator Event14()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        // The speaker prefix is part of the string itself, so it is printed and counted along with
        // the rest of the line.
        textToSpeak = "PIP: Request accepted. Beginning generation.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Both this and the button activation happen in the same frame after the wait, so their
        // order does not change what is seen.
        charMC2.SetActive(true);
        eventPos = 15;
    }
    IEnumerator Event15()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You lean back in your chair, watching the little indicator on its screen spin.";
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
    /// "Finally." is 8 chars; the step resumes when the copied count reads 8.
    /// </summary>
    IEnumerator Event16()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Finally.";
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
    IEnumerator Event17()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You glance at the clock again.";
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
    IEnumerator Event18()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "11:52 PM.";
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
    IEnumerator Event19()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "It's not like you're asking for much. Just a little help. A little breathing room.";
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
    IEnumerator Event20()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Besides, isn't this what you bought it for?";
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
    IEnumerator Event21()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You pull your phone closer and begin scrolling through your notifications.";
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
    IEnumerator Event22()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "A message from your class group chat catches your attention.";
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
    IEnumerator Event23()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // This label includes a trailing colon, unlike most steps; the label is free text and is
        // written as given.
        Charname.GetComponent<TMP_Text>().text = "CLASSMATE:";
        textToSpeak = "guys dont forget the reflection paper is due tonight!!";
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
    IEnumerator Event24()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // Also written with a trailing colon, so the tag here reads differently from the plain
        // "MC" used elsewhere.
        Charname.GetComponent<TMP_Text>().text = "MC:";
        // Three periods give a length of 3, so this step waits for the count to read 3.
        textToSpeak = "...";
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
    IEnumerator Event25()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Right. That, too.";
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
    IEnumerator Event26()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Long narration line; a longer string only means a larger target count and a longer wait
        // before the button returns.
        textToSpeak = "You stare at the notification for a little longer than necessary. You could've sworn you already had that one covered.";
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
    IEnumerator Event27()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You open your files, searching through folders with increasingly unhelpful names.";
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
    IEnumerator Event28()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // This step and the next two grow from 6 to 12 to 19 chars, so each waits on a larger
        // count.
        textToSpeak = "FINAL.";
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
    IEnumerator Event29()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "FINAL FINAL.";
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
    IEnumerator Event30()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "FINAL FINAL ACTUAL.";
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
    IEnumerator Event31()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Nothing.";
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
    IEnumerator Event32()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You shut your eyes.";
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
    IEnumerator Event33()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Maybe you really are hopeless.";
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
    IEnumerator Event34()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You turn back toward PIP.";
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
    IEnumerator Event35()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The em dash is a single UTF-16 char, so this 23-char line gives a target length of 23.
        textToSpeak = "Oh, and one more thing—";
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
    /// Swaps the character images before printing: charMC2 is hidden and charMCalt shown, so the
    /// change is visible while PIP's line types out.
    /// </summary>
    IEnumerator Event36()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        charMC2.SetActive(false);
        charMCalt.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Certainly! Please provide your next request.";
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
    IEnumerator Event37()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // No answer is stored anywhere; every click moves on exactly one step whatever the text
        // says.
        textToSpeak = "Can you also start working on my reflection paper?";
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
    IEnumerator Event38()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Of course. Please provide the necessary instructions.";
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
    IEnumerator Event39()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "I'll send them over. Just make sure everything's done before morning, okay?";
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
    IEnumerator Event40()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "Understood.";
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
    /// Turns charMC2 back on before the line prints; charMCalt is left as Event36 set it.
    /// </summary>
    IEnumerator Event41()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        charMC2.SetActive(true);
        textToSpeak = "The familiar loading animation appears once more.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 42;
    }
    /// <summary>
    /// Final step, which prints no line. It shows the fade-out, waits two seconds and loads the
    /// scene at build index 6 with SceneManager.LoadScene, which replaces the current scene.
    /// </summary>
    IEnumerator Event42()
    {
        // eventPos is already 42 when NextButton starts this step, so this keeps it there; the
        // button is not shown again after this.
        eventPos = 42;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // FadeOut is activated at once, and the two-second wait lets it show before the scene
        // changes.
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2);
        // Index 6 refers to the position in the build settings' scene list, not to a scene name.
        UnityEngine.SceneManagement.SceneManager.LoadScene(6);
    }
    /// <summary>
    /// Called by the UI button. It runs a series of separate if checks on eventPos and starts the
    /// matching coroutine. Only one branch runs per call because each started coroutine runs
    /// synchronously up to its first yield and changes eventPos only after its yields; a step that
    /// set a new eventPos before yielding would let a later check in this same call match too. A
    /// value of 0, or anything outside 1 to 42, starts nothing.
    /// </summary>
    public void NextButton()
    {
        
        // Value 1 is reachable only after EventStarter finishes, so clicks before then fall
        // through every check.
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
            StartCoroutine(Event14());
        }
        if (eventPos == 15)
        {
            StartCoroutine(Event15());
        }
        if (eventPos == 16)
        {
            StartCoroutine(Event16());
        }
        if (eventPos == 17)
        {
            StartCoroutine(Event17());
        }
        if (eventPos == 18)
        {
            StartCoroutine(Event18());
        }
        if (eventPos == 19)
        {
            StartCoroutine(Event19());
        }
        if (eventPos == 20)
        {
            StartCoroutine(Event20());
        }
        if (eventPos == 21)
        {
            StartCoroutine(Event21());
        }
        if (eventPos == 22)
        {
            StartCoroutine(Event22());
        }
        if (eventPos == 23)
        {
            StartCoroutine(Event23());
        }
        if (eventPos == 24)
        {
            StartCoroutine(Event24());
        }
        if (eventPos == 25)
        {
            StartCoroutine(Event25());
        }
        if (eventPos == 26)
        {
            StartCoroutine(Event26());
        }
        if (eventPos == 27)
        {
            StartCoroutine(Event27());
        }
        if (eventPos == 28)
        {
            StartCoroutine(Event28());
        }
        if (eventPos == 29)
        {
            StartCoroutine(Event29());
        }
        if (eventPos == 30)
        {
            StartCoroutine(Event30());
        }
        if (eventPos == 31)
        {
            StartCoroutine(Event31());
        }
        if (eventPos == 32)
        {
            StartCoroutine(Event32());
        }
        if (eventPos == 33)
        {
            StartCoroutine(Event33());
        }
        if (eventPos == 34)
        {
            StartCoroutine(Event34());
        }
        if (eventPos == 35)
        {
            StartCoroutine(Event35());
        }
        if (eventPos == 36)
        {
            StartCoroutine(Event36());
        }
        if (eventPos == 37)
        {
            StartCoroutine(Event37());
        }
        if (eventPos == 38)
        {
            StartCoroutine(Event38());
        }
        if (eventPos == 39)
        {
            StartCoroutine(Event39());
        }
        if (eventPos == 40)
        {
            StartCoroutine(Event40());
        }
        if (eventPos == 41)
        {
            StartCoroutine(Event41());
        }
        // The last check; starting Event42 ends the scene.
        if (eventPos == 42)
        {
            StartCoroutine(Event42());
        }
    }
    }
