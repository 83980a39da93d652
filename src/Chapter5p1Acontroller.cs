/*
 * Plays a fixed, linear dialogue scene. On start it fades in characters and prints an opening
 * narration line, and each later press of the next button moves one step through a numbered run of
 * lines; the final step fades out and loads another scene. Every step writes a speaker name and a
 * line into TextMeshPro text, records the line's length, sets TextCreator.runTextPrint to true,
 * and waits until TextCreator.charCount (copied into textlenght each frame by Update) equals that
 * length before showing the button again. eventPos is the only state linking the steps: each
 * coroutine writes the next index at its end, and NextButton reads it to pick the coroutine to
 * start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class Chapter5p1Acontroller : MonoBehaviour
{
    /// <summary>
    /// Active when the scene opens; EventStarter deactivates it after two seconds and nothing here
    /// turns it back on.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Activated in the opening sequence and deactivated, together with charMC2 and charMC3, in
    /// EventFifteen.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    /// <summary>
    /// Activated in EventStarter about 1.05 seconds after the first line's print flag is set, so it
    /// appears while that line is still printing.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Activated only in EventThirteen and hidden again two steps later in EventFifteen.
    /// </summary>
    public GameObject charMC3;
    /// <summary>
    /// Activated in EventTwo and never deactivated by this class, so it stays on for the rest of
    /// the scene.
    /// </summary>
    public GameObject Chngbg;
    /// <summary>
    /// Activated in EventFifteen in the same frame that all three character objects are hidden.
    /// </summary>
    public GameObject Chngbg2;
    public GameObject Chngbg3;
    /// <summary>
    /// Must carry a TMP_Text component, because every step looks it up with GetComponent and
    /// assigns .text to the result. Unity's GetComponent returns null when the component is
    /// missing, and the assignment would then throw. Each step after the opening also re-activates
    /// this object.
    /// </summary>
    public GameObject Textbox;
    /// <summary>
    /// Serialized, so it shows in the Inspector, but every step overwrites it before reading it. A
    /// value typed in the Inspector only lasts until EventStarter assigns the first line.
    /// </summary>
    [SerializeField] string textToSpeak;
    /// <summary>
    /// Target count for the current line, taken from string.Length, which counts UTF-16 code units.
    /// The WaitUntil in each step compares textlenght against this value.
    /// </summary>
    [SerializeField] int currenttextlenght;
    /// <summary>
    /// Mirror of the static TextCreator.charCount, refreshed in Update. The only reader is the
    /// WaitUntil condition in each step.
    /// </summary>
    [SerializeField] int textlenght;
    /// <summary>
    /// Activated once, in EventStarter, just before the first line is written.
    /// </summary>
    [SerializeField] GameObject maintextobject;
    /// <summary>
    /// Hidden at the start of every step and shown again at its end. While it is hidden, a click
    /// cannot start a second step for the same eventPos.
    /// </summary>
    [SerializeField] GameObject nextbutton;
    /// <summary>
    /// Step index read by NextButton. Values 1 through 40 map to coroutines, and any other value
    /// matches no branch. With the default of 0 (unless set in the Inspector), clicks before
    /// EventStarter finishes do nothing.
    /// </summary>
    [SerializeField] int eventPos;

    /// <summary>
    /// Speaker label. EventStarter never writes it, so the opening line shows whatever text this
    /// object already had in the scene.
    /// </summary>
    [SerializeField] GameObject Charname;
    
    /// <summary>
    /// Activated by Eventend two seconds before the scene change.
    /// </summary>
    [SerializeField] private GameObject FadeOut;
     

    /// <summary>
    /// Runs once per frame, so the WaitUntil conditions see charCount as of this component's latest
    /// Update and not a live read of the static field.
    /// </summary>
    void Update() 
    {
        textlenght = TextCreator.charCount;
    }
    /// <summary>
    /// The only part of the sequence that runs without input. Every later step needs a NextButton
    /// call.
    /// </summary>
    void Start()
    {
        StartCoroutine(EventStarter());
    }
    /// <summary>
    /// Opening step. Fixed delays add up to 2 + 2 + 0.05 + 1 + 0.5 = 5.55 seconds before the button
    /// appears, plus however long the count takes to match. It ends by setting eventPos to 1, the
    /// first value NextButton acts on.
    /// </summary>
    IEnumerator EventStarter() 
    {
        // WaitForSeconds runs on scaled time, so a Time.timeScale of 0 would hold the scene at
        // this point.
        yield return new WaitForSeconds(2);
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);
        yield return new WaitForSeconds(2);
        maintextobject.SetActive(true);
        // The curly apostrophe is a single UTF-16 unit, so it adds one to the Length recorded
        // below.
        textToSpeak = "The City’s hum follows you as you and PIP-04 make your way through another corridor.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        // The flag is set after both the text and the target length are assigned in this same
        // frame, so both are in place by the time any later frame reads the flag.
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        // Together with the 0.05 second wait, this delays the first length check, and the charMC2
        // appearance, until 1.05 seconds after the flag is set.
        yield return new WaitForSeconds(1);
        charMC2.SetActive(true);
        // Completes on the first check where textlenght equals the recorded length. That includes
        // the first check itself, if the mirrored count already matches. If the count never lands
        // exactly on that value, the coroutine stays suspended and the button never reappears.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Assigned after the button is shown; the next click then starts EventOne.
        eventPos = 1;
    }
    /// <summary>
    /// Runs when eventPos is 1 and leaves it at 2. It is the first step to write the speaker label.
    /// </summary>
    IEnumerator EventOne() 
    {
        // eventPos still reads 1 until this coroutine ends, so hiding the button is what stops
        // another click from starting EventOne a second time.
        nextbutton.SetActive(false);
        // Re-activates the text object on every step, so the line shows even if the object was
        // turned off in between.
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "PIP";
        textToSpeak = "The lights overhead flicker occasionally, and the machinery behind the walls continues its endless operation.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        // The back-to-back waits mean the length is first checked 1.05 seconds after the click.
        // The fastest a step can finish is 0.05 + 1 + 0.5 = 1.55 seconds.
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Written last and only after the yields above. NextButton depends on that order to start
        // just one coroutine per click.
        eventPos = 2;
    }
    /// <summary>
    /// Runs at eventPos 2 and leaves 3. It also activates Chngbg before the line is written, so the
    /// background changes at the moment of the click.
    /// </summary>
    IEnumerator EventTwo() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Chngbg.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "You eventually arrive at a large terminal, much older than the others.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 3 and leaves 4. Only the speaker and line differ from the shared pattern.
    /// </summary>
    IEnumerator EventThree() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Unlike the central system you encountered earlier, this one appears to have been left untouched for years.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 4 and leaves 5. "Another terminal?" has Length 17, so the wait ends once
    /// textlenght reads 17.
    /// </summary>
    IEnumerator EventFour() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Another terminal?";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 5 and leaves 6. It is the first step to show the "PIP-04" label.
    /// </summary>
    IEnumerator EventFive() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "PIP-04";
        textToSpeak = "This appears to be an archival access point.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 6 and leaves 7. For a short line like this, the 1.55 seconds of fixed waits
    /// can take longer than the printing itself.
    /// </summary>
    IEnumerator EventSix() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Does it have anything useful?";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 7 and leaves 8.
    /// </summary>
    IEnumerator EventSeven() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "PIP-04";
        textToSpeak = "It may contain records from previous infrastructure systems.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 8 and leaves 9.
    /// </summary>
    IEnumerator EventEight() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "You approach the terminal. Its screen is completely dark, save for a small indicator light.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 9 and leaves 10. "Can we turn it on?" has Length 18.
    /// </summary>
    IEnumerator EventNine() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Can we turn it on?";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 10 and leaves 11.
    /// </summary>
    IEnumerator EventTen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "PIP-04";
        textToSpeak = "The system requires an external access key.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 11 and leaves 12.
    /// </summary>
    IEnumerator EventEleven() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "And where exactly are we supposed to find that?";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 12 and leaves 13. This narration line is labeled "MC", like the other
    /// narration lines.
    /// </summary>
    IEnumerator EventTwelve() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "A familiar mechanical sound echoes from behind you.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 13 and leaves 14. charMC3 is activated before the text is set, so it
    /// appears on the click rather than after the line prints.
    /// </summary>
    IEnumerator EventThirteen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        charMC3.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "You turn around. THE WATCHER stands at the entrance.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 14;
    }
    /// <summary>
    /// Runs at eventPos 14 and leaves 15. "Oh. It's you again." uses a straight apostrophe and has
    /// Length 19.
    /// </summary>
    IEnumerator EventFourteen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Oh. It's you again.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 15;
    }
    /// <summary>
    /// Runs at eventPos 15 and leaves 16. After the opening and apart from the button, this is the
    /// only step that deactivates objects: charMC1, charMC2 and charMC3 are all hidden in the same
    /// frame that Chngbg2 is shown.
    /// </summary>
    IEnumerator EventFifteen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Chngbg2.SetActive(true);
        charMC1.SetActive(false);
        charMC2.SetActive(false);
        charMC3.SetActive(false);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "THE WATCHER moves towards the terminal. Its movements are slow and repetitive, but this time, it stops directly in front of the access panel.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 16 and leaves 17.
    /// </summary>
    IEnumerator EventSixteen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "PIP-04";
        textToSpeak = "The unit appears to be attempting to access the system.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 17;
    }
    /// <summary>
    /// Runs at eventPos 17 and leaves 18. "Can it do that?" has Length 15.
    /// </summary>
    IEnumerator EventSeventeen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Can it do that?";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 18 and leaves 19.
    /// </summary>
    IEnumerator EventEighteen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "PIP-04";
        textToSpeak = "Its original function involved monitoring and managing the City's infrastructure. It may retain access to older system records.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 19 and leaves 20.
    /// </summary>
    IEnumerator EventNineteen() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "THE WATCHER's screen flickers. A sequence of symbols appears, followed by a low mechanical hum.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 20 and leaves 21.
    /// </summary>
    IEnumerator EventTwenty() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "The terminal powers on.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 21;
    }
    /// <summary>
    /// Runs at eventPos 21 and leaves 22. It switches the speaker label to "SYSTEM". "SYSTEM ACCESS
    /// GRANTED" has Length 21: 6 + 1 + 6 + 1 + 7.
    /// </summary>
    IEnumerator EventTwentyOne() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "SYSTEM";
        textToSpeak = "SYSTEM ACCESS GRANTED";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 22 and leaves 23. The hyphen and the spaces around it each count as one
    /// unit toward the target length.
    /// </summary>
    IEnumerator EventTwentyTwo() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "SYSTEM";
        textToSpeak = "ARCHIVED INFRASTRUCTURE RECORDS - RESTORED";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 23 and leaves 24. "It worked!" has Length 10, so the wait ends when
    /// textlenght reads 10.
    /// </summary>
    IEnumerator EventTwentyThree() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "It worked!";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 24 and leaves 25. This is a long line, and the button stays hidden until
    /// the mirrored count reaches its full Length.
    /// </summary>
    IEnumerator EventTwentyFour() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "A series of files begin appearing on the screen. Unlike the records you previously accessed, these contain information that has not been included in the City's current operating system.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 25;
    }
    /// <summary>
    /// Runs at eventPos 25 and leaves 26.
    /// </summary>
    IEnumerator EventTwentyFive() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "PIP-04";
        textToSpeak = "These records contain historical resource consumption data, hardware disposal logs, and environmental assessments.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 26 and leaves 27.
    /// </summary>
    IEnumerator EventTwentySix() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "So all the stuff the City wasn't accounting for?";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 27 and leaves 28.
    /// </summary>
    IEnumerator EventTwentySeven() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "PIP-04";
        textToSpeak = "The information appears to have been stored separately from the primary operational records.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 28 and leaves 29.
    /// </summary>
    IEnumerator EventTwentyEight() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "You scroll through the files.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 29 and leaves 30.
    /// </summary>
    IEnumerator EventTwentyNine() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Electricity consumption. Water usage. Hardware replacement. Material recovery. Disposal records.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 30 and leaves 31.
    /// </summary>
    IEnumerator EventThirty() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "All of it was there. The City had the information all along. It simply wasn't part of what the system considered important.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 31 and leaves 32.
    /// </summary>
    IEnumerator EventThirtyOne() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Then why wasn't this included in the first place?";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 32 and leaves 33.
    /// </summary>
    IEnumerator EventThirtyTwo() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "PIP-04";
        textToSpeak = "The available records do not indicate the reason for its exclusion.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 33 and leaves 34.
    /// </summary>
    IEnumerator EventThirtyThree() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "THE WATCHER remains beside the terminal. Its screen continues to flicker as the archived files are transferred.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 34;
    }
    /// <summary>
    /// Runs at eventPos 34 and leaves 35.
    /// </summary>
    IEnumerator EventThirtyFour() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "So it wasn't trying to tell us anything after all.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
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
    /// Runs at eventPos 35 and leaves 36.
    /// </summary>
    IEnumerator EventThirtyFive() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "PIP-04";
        textToSpeak = "Its actions appear to have been consistent with its original programming.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 36;
    }
    IEnumerator EventThirtySix() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Yeah. I figured.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 37;
    }
    /// <summary>
    /// Runs at eventPos 37 and leaves 38.
    /// </summary>
    IEnumerator EventThirtySeven() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "You look at THE WATCHER again.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 38;
    }
    /// <summary>
    /// Runs at eventPos 38 and leaves 39.
    /// </summary>
    IEnumerator EventThirtyEight() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "It spent years collecting information about the City's discarded machines, only to be discarded itself. Yet its records are still here, waiting to be accessed.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 39;
    }
    /// <summary>
    /// Runs at eventPos 39 and leaves 40. It is the last dialogue step, and the 40 it writes sends
    /// the next click to Eventend.
    /// </summary>
    IEnumerator EventThirtyNine() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "I guess there's more to this place than what the City shows.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Eventend is reached only through this value.
        eventPos = 40;
    }
    /// <summary>
    /// Final step. It prints no line and does not touch textlenght or TextCreator.runTextPrint.
    /// </summary>
    IEnumerator Eventend()
    {
        // eventPos is already 40 when this runs. Writing it before the first yield does no harm,
        // because the check for 40 is the last one in NextButton, so no later branch can fire in
        // the same click.
        eventPos = 40;
        // Hiding the button here keeps a second click from starting another fade and scene load
        // during the two-second wait.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2);
        // An int argument loads by build index, so index 31 must exist in the Build Settings scene
        // list. The default single-mode load unloads the current scene, this controller with it.
        SceneManager.LoadScene(31);
    }
    /// <summary>
    /// Public entry point for advancing the scene; nothing in this class calls it. The checks are
    /// separate ifs rather than else-ifs. That works because StartCoroutine runs a coroutine only
    /// up to its first yield before returning, and each step changes eventPos only after its
    /// yields, so the later checks in the same call still see the old value. For example, at
    /// eventPos 5, EventFive starts, hides the button and yields on its first wait; the check for 6
    /// then sees 5 and skips.
    /// </summary>
    public void NextButton()
    {
        // A value of 0, or anything above 40, passes through every check without starting a
        // coroutine.
        if (eventPos == 1) { StartCoroutine(EventOne()); }
        if (eventPos == 2) { StartCoroutine(EventTwo()); }
        if (eventPos == 3) { StartCoroutine(EventThree()); }
        if (eventPos == 4) { StartCoroutine(EventFour()); }
        if (eventPos == 5) { StartCoroutine(EventFive()); }
        if (eventPos == 6) { StartCoroutine(EventSix()); }
        if (eventPos == 7) { StartCoroutine(EventSeven()); }
        if (eventPos == 8) { StartCoroutine(EventEight()); }
        if (eventPos == 9) { StartCoroutine(EventNine()); }
        if (eventPos == 10) { StartCoroutine(EventTen()); }
        if (eventPos == 11) { StartCoroutine(EventEleven()); }
        if (eventPos == 12) { StartCoroutine(EventTwelve()); }
        if (eventPos == 13) { StartCoroutine(EventThirteen()); }
        if (eventPos == 14) { StartCoroutine(EventFourteen()); }
        if (eventPos == 15) { StartCoroutine(EventFifteen()); }
        if (eventPos == 16) { StartCoroutine(EventSixteen()); }
        if (eventPos == 17) { StartCoroutine(EventSeventeen()); }
        if (eventPos == 18) { StartCoroutine(EventEighteen()); }
        if (eventPos == 19) { StartCoroutine(EventNineteen()); }
        if (eventPos == 20) { StartCoroutine(EventTwenty()); }
        if (eventPos == 21) { StartCoroutine(EventTwentyOne()); }
        if (eventPos == 22) { StartCoroutine(EventTwentyTwo()); }
        if (eventPos == 23) { StartCoroutine(EventTwentyThree()); }
        if (eventPos == 24) { StartCoroutine(EventTwentyFour()); }
        if (eventPos == 25) { StartCoroutine(EventTwentyFive()); }
        if (eventPos == 26) { StartCoroutine(EventTwentySix()); }
        if (eventPos == 27) { StartCoroutine(EventTwentySeven()); }
        if (eventPos == 28) { StartCoroutine(EventTwentyEight()); }
        if (eventPos == 29) { StartCoroutine(EventTwentyNine()); }
        if (eventPos == 30) { StartCoroutine(EventThirty()); }
        if (eventPos == 31) { StartCoroutine(EventThirtyOne()); }
        if (eventPos == 32) { StartCoroutine(EventThirtyTwo()); }
        if (eventPos == 33) { StartCoroutine(EventThirtyThree()); }
        if (eventPos == 34) { StartCoroutine(EventThirtyFour()); }
        if (eventPos == 35) { StartCoroutine(EventThirtyFive()); }
        if (eventPos == 36) { StartCoroutine(EventThirtySix()); }
        if (eventPos == 37) { StartCoroutine(EventThirtySeven()); }
        if (eventPos == 38) { StartCoroutine(EventThirtyEight()); }
        if (eventPos == 39) { StartCoroutine(EventThirtyNine()); }
        // Kept last so that Eventend's early write of eventPos cannot trigger a further branch.
        if (eventPos == 40) { StartCoroutine(Eventend()); }
    }
}
