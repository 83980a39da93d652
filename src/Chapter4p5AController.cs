/*
 * Runs one scripted dialogue scene as a chain of coroutines, and the player advances it by
 * pressing a button. Start launches the opening event, and each event coroutine does the same
 * steps: it writes one line into the text box, sets TextCreator's static print flag, waits until
 * the character count that Update copies from TextCreator equals the line's length, then shows the
 * next button and records its step in eventPos. NextButton reads eventPos to start the following
 * coroutine. The steps run in a fixed order from 1 to 28. After the last one, a fade object is
 * shown and the scene at build index 29 is loaded.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Chapter4p5AController : MonoBehaviour
{
    /// <summary>
    /// Covers the screen at scene start and is hidden two seconds into EventStarter.
    /// </summary>
    public GameObject fadeScreenIn;
    /// <summary>
    /// Shown at the same moment the opening fade screen is hidden.
    /// </summary>
    public GameObject charMC1;
    public GameObject charaAnim;
    /// <summary>
    /// Shown one second into the first line, while that line is still printing.
    /// </summary>
    public GameObject charMC2;
    /// <summary>
    /// Shown together with the second line, in EventOne.
    /// </summary>
    public GameObject charMC3;
    /// <summary>
    /// Turned on in EventEleven at the moment Chngbg2 is turned off.
    /// </summary>
    public GameObject Chngbg;
    /// <summary>
    /// Active only from EventEight until EventEleven.
    /// </summary>
    public GameObject Chngbg2;
    /// <summary>
    /// Turned on in EventTwenty and not turned off anywhere in this class.
    /// </summary>
    public GameObject Chngbg3;
    /// <summary>
    /// Its TMP_Text component receives every line, and each event after the first also sets it
    /// active again.
    /// </summary>
    public GameObject Textbox;
    /// <summary>
    /// The line being shown now. Its Length becomes the count the wait condition compares against.
    /// </summary>
    [SerializeField] string textToSpeak;
    /// <summary>
    /// Target character count for the current line, copied from textToSpeak.Length each time a line
    /// is set.
    /// </summary>
    [SerializeField] int currenttextlenght;
    /// <summary>
    /// Mirror of TextCreator.charCount, refreshed every frame by Update. The wait conditions read
    /// only this field, so a check can lag the real count by up to one frame.
    /// </summary>
    [SerializeField] int textlenght;
    [SerializeField] GameObject maintextobject;
    /// <summary>
    /// Hidden when an event starts and shown only after its line has fully printed, so the player
    /// cannot trigger the next step halfway through a line.
    /// </summary>
    [SerializeField] GameObject nextbutton;
    /// <summary>
    /// Step counter that NextButton dispatches on. Each event sets it only at its very end. It
    /// starts at whatever the scene has serialized, and at 0 a press does nothing until
    /// EventStarter sets it to 1.
    /// </summary>
    [SerializeField] int eventPos;
    /// <summary>
    /// Speaker label, rewritten by every event after the first. The opening line leaves it as the
    /// scene holds it.
    /// </summary>
    [SerializeField] GameObject Charname;
    /// <summary>
    /// Shown only by Eventend, two seconds before the next scene loads.
    /// </summary>
    [SerializeField] GameObject FadeOut;

    void Update()
    {
        // Copying the static count into a field lets the WaitUntil lambdas compare two instance
        // fields. It also shows the live count in the Inspector, because the field is serialized.
        textlenght = TextCreator.charCount;
    }
    void Start()
    {
        // Only the opening event is started automatically. Every later step waits for NextButton.
        StartCoroutine(EventStarter());
    }

    IEnumerator EventStarter()
    {
        // Gives the fade screen two seconds on screen before the first character appears.
        yield return new WaitForSeconds(2f);
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);
        // A further two-second pause between the character appearing and the text panel opening.
        yield return new WaitForSeconds(2f);
        // EVENT 1
        maintextobject.SetActive(true);
        // The opening line sets no speaker name, unlike every later event.
        textToSpeak = "A familiar mechanical sound echoes from the hallway.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // For this line the target is its string length, and the coroutine waits for the mirrored
        // count to reach that exact value.
        currenttextlenght = textToSpeak.Length;
        // Sets the static flag TextCreator reads to begin printing. This class only ever sets it
        // to true and never clears it.
        TextCreator.runTextPrint = true;
        // The two waits add up to 1.05 seconds before the length check runs, so the button can
        // never appear sooner than about 1.55 seconds after a line starts.
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // Activated mid-line, before the length check. The character appears while the text is
        // still printing.
        charMC2.SetActive(true);
        // Polled once per frame. It ends only when the count equals the length exactly; a count
        // that passes the target without matching it keeps waiting.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        // Half a second after the last character, the button becomes clickable.
        nextbutton.SetActive(true);
        // Marks step 1 as done, so the first press runs EventOne.
        eventPos = 1;
    }

    /// <summary>
    /// Each EventN coroutine shows line N+1 and sets eventPos to N+1, so NextButton always runs the
    /// method whose number matches the current eventPos. The coroutine changes eventPos only after
    /// its yields, which keeps NextButton from firing a second branch in the same call.
    /// </summary>
    IEnumerator EventOne()
    {
        // EVENT 2
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // Stays active for the rest of the scene. No later step hides it.
        charMC3.SetActive(true);
        // From here on, every event sets the speaker name before the text, so the name and the
        // line change in the same frame.
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You turn towards the entrance. THE WATCHER stands there, its screen flickering faintly.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Overwrites the previous target. Any count left from the last line no longer matches
        // unless both lines have the same length.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // Same exact-match wait as the opening event, run after the fixed 1.05-second delay.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 2 is done, so the next press runs EventTwo.
        eventPos = 2;
    }
    /// <summary>
    /// Worked example: "There you are again." has 20 characters, so this wait ends when textlenght
    /// reads 20.
    /// </summary>
    IEnumerator EventTwo()
    {
        // EVENT 3
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "There you are again.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // Here that sets the target to 20.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 3 is done. EventThree runs next.
        eventPos = 3;
    }
    /// <summary>
    /// Narration is still labelled with the MC name, because every narration line in this sequence
    /// sets Charname to "MC".
    /// </summary>
    IEnumerator EventThree()
    {
        // EVENT 4
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "THE WATCHER turns and begins walking away.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        // Sets the flag again. This works even though it was already true, because the new text
        // and target were set just before it.
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 4 is done. EventFour runs next.
        eventPos = 4;
    }
    IEnumerator EventFour()
    {
        // EVENT 5
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // A short question, so the one-second fixed wait takes up more of this line's total time
        // than of a long line's.
        textToSpeak = "Wait. Are we supposed to follow it?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 5 is done. EventFive runs next.
        eventPos = 5;
    }
    IEnumerator EventFive()
    {
        // EVENT 6
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // The first line credited to the second speaker, with the name swapped in before the text.
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "Its movements appear consistent with the route recorded in its original programming.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 6 is done. EventSix runs next.
        eventPos = 6;
    }
    IEnumerator EventSix()
    {
        // EVENT 7
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // The speaker goes back to MC. Each event sets the name itself and never relies on the
        // previous one.
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "So it's still doing its job?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 7 is done. EventSeven runs next.
        eventPos = 7;
    }
    IEnumerator EventSeven()
    {
        // EVENT 8
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // Second speaker again.
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "It may be executing its previous instructions.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 8 is done. EventEight runs next.
        eventPos = 8;
    }
    IEnumerator EventEight()
    {
        // EVENT 9
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // Switches to the second background for the hallway lines. It stays on through EventTen.
        Chngbg2.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The longest line so far. The wait holds until every one of its characters is counted.
        textToSpeak = "You follow THE WATCHER through the hallway. It passes several maintenance rooms, old storage areas, and disposal facilities.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 9 is done. EventNine runs next.
        eventPos = 9;
    }
    IEnumerator EventNine()
    {
        // EVENT 10
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Same background as before, because nothing in this event changes the scenery.
        textToSpeak = "Along the way, you notice the same things you encountered earlier: electricity running through the City's cables.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 10 is done. EventTen runs next.
        eventPos = 10;
    }
    IEnumerator EventTen()
    {
        // EVENT 11
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Last line shown over the second background.
        textToSpeak = "Water circulating through its cooling systems, and machines being replaced as soon as they no longer meet operational requirements.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 11 is done. EventEleven runs next.
        eventPos = 11;
    }
    IEnumerator EventEleven()
    {
        // EVENT 12
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // The second background is turned off before Chngbg is turned on, and both changes happen
        // in the same frame as the new text.
        Chngbg2.SetActive(false);
        // Chngbg stays active from here to the end of the scene.
        Chngbg.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "THE WATCHER stops beside a large window overlooking the City.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 12 is done. EventTwelve runs next.
        eventPos = 12;
    }
    IEnumerator EventTwelve()
    {
        // EVENT 13
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Three sentences in one line. The count target covers all of them together.
        textToSpeak = "Below, the infrastructure continues operating. Lights remain on. Servers continue processing requests.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 13 is done. EventThirteen runs next.
        eventPos = 13;
    }
    IEnumerator EventThirteen()
    {
        // EVENT 14
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // No scenery or character change. Only the name and text are updated.
        textToSpeak = "Water keeps flowing through the cooling systems.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 14 is done. EventFourteen runs next.
        eventPos = 14;
    }
    IEnumerator EventFourteen()
    {
        // EVENT 15
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Worked example: "The City never stops." is 21 characters, so the wait ends at textlenght
        // 21.
        textToSpeak = "The City never stops.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 15 is done. EventFifteen runs next.
        eventPos = 15;
    }
    IEnumerator EventFifteen()
    {
        // EVENT 16
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // MC speaks in the first person from here, under the same "MC" label used for narration.
        textToSpeak = "You know, I think I get it now.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 16 is done. EventSixteen runs next.
        eventPos = 16;
    }
    IEnumerator EventSixteen()
    {
        // EVENT 17
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        // Worked example: "What do you mean?" is 17 characters long, so the check passes when the
        // mirrored count reaches 17.
        textToSpeak = "What do you mean?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 17 is done. EventSeventeen runs next.
        eventPos = 17;
    }
    IEnumerator EventSeventeen()
    {
        // EVENT 18
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // A long line, so the button appears later here than on the short replies around it.
        textToSpeak = "THE WATCHER wasn't showing us all of this on purpose. It was just following its old instructions.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 18 is done. EventEighteen runs next.
        eventPos = 18;
    }
    IEnumerator EventEighteen()
    {
        // EVENT 19
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // Second speaker's reply.
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "That is the most likely explanation.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 19 is done. EventNineteen runs next.
        eventPos = 19;
    }
    IEnumerator EventNineteen()
    {
        // EVENT 20
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Same routine again: set the text, set the target, start printing, wait for an exact
        // match.
        textToSpeak = "But because it kept following that route, we ended up seeing all the stuff the City doesn't really pay attention to.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 20 is done. EventTwenty runs next.
        eventPos = 20;
    }
    IEnumerator EventTwenty()
    {
        // EVENT 21
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // Turns on the third background while Chngbg stays on. Both remain active for the rest of
        // the scene.
        Chngbg3.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You look towards the distant graveyard.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 21 is done. EventTwentyOne runs next.
        eventPos = 21;
    }
    IEnumerator EventTwentyOne()
    {
        // EVENT 22
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Shown over the third background turned on by the previous event.
        textToSpeak = "All the machines it replaced. All the resources it used. Everything it left behind.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 22 is done. EventTwentyTwo runs next.
        eventPos = 22;
    }
    IEnumerator EventTwentyTwo()
    {
        // EVENT 23
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Narration line, labelled MC like all narration in this scene.
        textToSpeak = "THE WATCHER resumes walking, disappearing around another corner.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 23 is done. EventTwentyThree runs next.
        eventPos = 23;
    }
    IEnumerator EventTwentyThree()
    {
        // EVENT 24
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // No scenery change; the backgrounds set earlier stay as they are.
        textToSpeak = "It's almost like the City forgot about the things that made it possible in the first place.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 24 is done. EventTwentyFour runs next.
        eventPos = 24;
    }
    IEnumerator EventTwentyFour()
    {
        // EVENT 25
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // The second speaker's last line in the scene.
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The City's operations remain dependent on those resources.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 25 is done. EventTwentyFive runs next.
        eventPos = 25;
    }
    IEnumerator EventTwentyFive()
    {
        // EVENT 26
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // MC reply, with the same timing as every other event.
        textToSpeak = "Yeah. That's what makes it strange.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 26 is done. EventTwentySix runs next.
        eventPos = 26;
    }
    IEnumerator EventTwentySix()
    {
        // EVENT 27
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // Short narration line before the closing remark.
        textToSpeak = "You look back towards the City.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 27 is done. EventTwentySeven runs next.
        eventPos = 27;
    }
    IEnumerator EventTwentySeven()
    {
        // EVENT 28
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // The final spoken line. After it, the next press ends the scene.
        textToSpeak = "It needs all of these things to keep working, but it doesn't really consider what happens to them after.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Step 28 is the last value NextButton maps to a dialogue-free coroutine: the next press
        // runs Eventend.
        eventPos = 28;
    }
    /// <summary>
    /// Ends the scene without printing any line. It hides the button, shows the fade object, waits,
    /// then loads the next scene.
    /// </summary>
    IEnumerator Eventend()
    {
        // EVENT END
        eventPos = 28;
        // Hiding the button here stops a second press during the two-second wait from starting
        // another Eventend.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // The fade object is shown before the wait, so it has the full two seconds on screen.
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2f);
        // Loads by build index, so the target depends on the order of scenes in the build
        // settings, not on a scene name.
        SceneManager.LoadScene(29); //next scene
    }

    /// <summary>
    /// Called from the next button. The checks are separate ifs, not an else-if chain, but only one
    /// runs per press. Every coroutine changes eventPos after its first yield, so the value is the
    /// same at every check in a single call.
    /// </summary>
    public void NextButton()
    {
        // If eventPos is 0 or above 28, no branch matches and a press does nothing.
        if (eventPos == 1)
        {
            //EVENT 2
            StartCoroutine(EventOne());
        }
        if (eventPos == 2)
        {
            //EVENT 3
            StartCoroutine(EventTwo());
        }
        if (eventPos == 3)
        {
            //EVENT 4
            StartCoroutine(EventThree());
        }
        if (eventPos == 4)
        {
            //EVENT 5
            StartCoroutine(EventFour());
        }
        if (eventPos == 5)
        {
            //EVENT 6 
            StartCoroutine(EventFive());
        }
        if (eventPos == 6)
        {
            //EVENT 7
            StartCoroutine(EventSix());
        }
        if (eventPos == 7)
        {
            //EVENT 8
            StartCoroutine(EventSeven());
        }
        if (eventPos == 8)
        {
            //EVENT 9
            StartCoroutine(EventEight());
        }
        if (eventPos == 9)
        {
            //EVENT 10
            StartCoroutine(EventNine());
        }
        if (eventPos == 10)
        {
            //EVENT 11
            StartCoroutine(EventTen());
        }
        if (eventPos == 11)
        {
            //EVENT 12
            StartCoroutine(EventEleven());
        }
        if (eventPos == 12)
        {
            //EVENT 13
            StartCoroutine(EventTwelve());
        }
        if (eventPos == 13)
        {
            //EVENT 14
            StartCoroutine(EventThirteen());
        }
        if (eventPos == 14)
        {
            //EVENT 15
            StartCoroutine(EventFourteen());
        }
        if (eventPos == 15)
        {
            //EVENT 16
            StartCoroutine(EventFifteen());
        }
        if (eventPos == 16)
        {
            //EVENT 17
            StartCoroutine(EventSixteen());
        }
        if (eventPos == 17)
        {
            //EVENT 18
            StartCoroutine(EventSeventeen());
        }
        if (eventPos == 18)
        {
            //EVENT 19
            StartCoroutine(EventEighteen());
        }
        if (eventPos == 19)
        {
            //EVENT 20
            StartCoroutine(EventNineteen());
        }
        if (eventPos == 20)
        {
            //EVENT 21
            StartCoroutine(EventTwenty());
        }
        if (eventPos == 21)
        {
            //EVENT 22
            StartCoroutine(EventTwentyOne());
        }
        if (eventPos == 22)
        {
            //EVENT 23
            StartCoroutine(EventTwentyTwo());
        }
        if (eventPos == 23)
        {
            //EVENT 24
            StartCoroutine(EventTwentyThree());
        }
        if (eventPos == 24)
        {
            //EVENT 25
            StartCoroutine(EventTwentyFour());
        }
        if (eventPos == 25)
        {
            //EVENT 26
            StartCoroutine(EventTwentyFive());
        }
        if (eventPos == 26)
        {
            //EVENT 27
            StartCoroutine(EventTwentySix());
        }
        if (eventPos == 27)
        {
            //EVENT 28
            StartCoroutine(EventTwentySeven());
        }
        // At 28 the press ends the scene. Eventend leaves eventPos at 28, so this branch is also
        // the one any later call would reach.
        if (eventPos == 28)
        {
            //END
            StartCoroutine(Eventend());
        }
    }

}
