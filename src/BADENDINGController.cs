/*
 * Plays a fixed, linear ending sequence in a Unity scene. After timed fades it shows one line of
 * dialogue at a time and waits for the player before moving on. Each step is a coroutine that
 * writes its line into a TMP_Text, records the line's length and sets the static
 * TextCreator.runTextPrint flag. It then waits until the count mirrored each frame from
 * TextCreator.charCount reaches that length, reveals the next button and advances eventPos, which
 * NextButton uses to pick the following coroutine. The last step offers a separate button that
 * returns to scene 0 after a two-second pause.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Scene objects are assigned in the Inspector; the only object this class ever deactivates is
/// nextbutton, so fades, backgrounds and characters stay on once shown.
/// </summary>
public class BADENDINGController : MonoBehaviour
{
    public GameObject fadeScreenIn;
    public GameObject charMC1;
    public GameObject charaAnim;
    public GameObject charMC2;
    public GameObject Chngbg;
    public GameObject Textbox;
    /// <summary>
    /// The line currently shown; its Length becomes the target count for the typing wait.
    /// </summary>
    [SerializeField] private string textToSpeak;
    /// <summary>
    /// Target count the wait compares against, e.g. 18 for "The dream is over.".
    /// </summary>
    [SerializeField] private int currenttextlenght;
    /// <summary>
    /// Mirror of TextCreator.charCount, refreshed in Update, so the WaitUntil lambdas read a value
    /// that changes every frame.
    /// </summary>
    [SerializeField] private int textlenght;
    [SerializeField] private GameObject maintextobject;
    [SerializeField] private GameObject nextbutton;
    [SerializeField] private GameObject PathAbutton;
    [SerializeField] private GameObject Pathbutton;
    /// <summary>
    /// Number of the step NextButton will start next; each coroutine sets it only after its line
    /// has finished, running from 1 after the opening to 11 for the final screen.
    /// </summary>
    [SerializeField] private int eventPos;
    [SerializeField] private GameObject Charname;
    [SerializeField] private GameObject FadeOut;


    void Update()
    {
        // The coroutines never read TextCreator.charCount directly, so without this per-frame copy
        // their wait conditions would never see progress.
        textlenght = TextCreator.charCount;
    }

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// Opening step: 2 s delay, fade-in and first character, another 2 s, then the first line; the
    /// next button appears at the earliest after 2 + 2 + 0.05 + 1 + 0.5 = 5.55 s, later if the
    /// count takes longer to match.
    /// </summary>
    IEnumerator EventStarter() 
    {
        yield return new WaitForSeconds(2f);
        fadeScreenIn.SetActive(true);
        charMC1.SetActive(true);
        yield return new WaitForSeconds(2f);
        maintextobject.SetActive(true);
        textToSpeak = "The dream is over.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        // The flag is raised only after the text and target length are assigned, so the wait below
        // compares against this line's length.
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        // Requires exact equality: the step ends only when the mirrored count equals the line
        // length, and until then the next button stays hidden.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // Assigned after all yields, so NextButton cannot pick step one until the opening line is
        // done.
        eventPos = 1;
    }

    IEnumerator EventOne() 
    {
        // Hiding the button first stops a press during typing from starting this same step again,
        // since eventPos still holds its old value until the end.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // Speaker label is set per step from here; the opening step leaves Charname as it is in
        // the scene.
        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "You woke up.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 2;
    }

    IEnumerator EventTwo() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        // ". . ." is 5 characters, so the wait ends once the count reaches 5; steps Two, Three and
        // Four repeat this line.
        textToSpeak = ". . .";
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
        textToSpeak = ". . .";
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
        textToSpeak = ". . .";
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
        // The background change happens at the very start of this step, before the button is
        // hidden.
        Chngbg.SetActive(true);
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You lose sleep thinking about the dream.";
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
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Due to being too distracted, you forgot about your homework and just took the time to go to school.";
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
        textToSpeak = "Maybe you should've paid more attention in class. . .";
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
        // FadeOut is switched on here and again in each later step.
        FadeOut.SetActive(true);
        textToSpeak = "you have used PIP 3 times, which means you have consumed 1.199 Billion KWH";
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

    IEnumerator Eventnine() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        textToSpeak = "1.174 billion gallons of water and accumilated 208,333 tons of electronic waste";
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

    IEnumerator Eventten() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        textToSpeak = "Consider what your convenience costs.";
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
    /// <summary>
    /// Final screen: types no line, sets eventPos to 11 again, and swaps the next button for
    /// PathAbutton; the closing two-second wait delays nothing after it.
    /// </summary>
    IEnumerator Eventfadeout() 
    {
        eventPos = 11;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        PathAbutton.SetActive(true);
        yield return new WaitForSeconds(2f);
    }

    /// <summary>
    /// Called by PathAbutton; it is the only way out of this sequence.
    /// </summary>
    public void PathAButtonPressed() {
        StartCoroutine(EventA());
    }

    IEnumerator EventA() 
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2f);
        // Loads build index 0 once the 2 s pause has passed.
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Uses separate if checks rather than else-if, yet only one runs per press: each started
    /// coroutine yields before changing eventPos, so later checks still see the old value, and
    /// Eventfadeout's early assignment is 11, the value that chose it. Example: eventPos 3 starts
    /// EventThree, which sets 4 once its line completes.
    /// </summary>
    public void NextButton() 
    {
        // Values outside 1 to 11 match no branch, so a press then does nothing.
        if (eventPos == 1) {
            StartCoroutine(EventOne());
        }
        if (eventPos == 2) {
            StartCoroutine(EventTwo());
        }
        if (eventPos == 3) {
            StartCoroutine(EventThree());
        }
        if (eventPos == 4) {
            StartCoroutine(EventFour());
        }
        if (eventPos == 5) {
            StartCoroutine(EventFive());
        }
        if (eventPos == 6) {
            StartCoroutine(EventSix());
        }
        if (eventPos == 7) {
            StartCoroutine(EventSeven());
        }
        if (eventPos == 8) {
            StartCoroutine(EventEight());
        }
        if (eventPos == 9) {
            StartCoroutine(Eventnine());
        }
        if (eventPos == 10) {
            StartCoroutine(Eventten());
        }
        if (eventPos == 11) {
            StartCoroutine(Eventfadeout());
        }
    }
}
