/*
 * Plays the opening dialogue scene as a chain of coroutines driven by the next button. Each step
 * hides the button, sets the speaker name and line, records the line's length and sets
 * TextCreator.runTextPrint. It then waits until the count that Update copies from
 * TextCreator.charCount equals that length, shows the button again and stores the next step in
 * eventPos. NextButton reads eventPos to start the matching step, and the last step fades out and
 * loads scene 2.
 */
using System.Collections;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class PrologueScene01Events : MonoBehaviour
{

    public GameObject fadeScreenIn;
    public GameObject charMC1;
    public GameObject charMC2;
    public GameObject Textbox;

    [SerializeField]
    private string textToSpeak;

    /// <summary>
    /// Length of the line now showing; each step waits for the copied count to reach it.
    /// </summary>
    [SerializeField]
    private int currenttextlenght;

    /// <summary>
    /// Copy of TextCreator.charCount, refreshed every frame by Update.
    /// </summary>
    [SerializeField]
    private int textlenght;
    [SerializeField]
    private GameObject maintextobject;

    [SerializeField]
    private GameObject nextbutton;

    /// <summary>
    /// The step the next button starts; it stays 0 until the opening line finishes, so earlier
    /// presses do nothing.
    /// </summary>
    [SerializeField]
    private int eventPos;

    [SerializeField]
    private GameObject Charname;
    [SerializeField] private GameObject FadeOut;


    void Update()
    {
        // Copied each frame so the WaitUntil conditions compare against the current count.
        textlenght = TextCreator.charCount;
    }

    void Start()
    {
        StartCoroutine(EventStarter());
    }

    IEnumerator EventStarter()
    {
        yield return new WaitForSeconds(2f);

        // The fade-in screen stays up for the first two seconds; the first character appears as it
        // is hidden.
        fadeScreenIn.SetActive(false);
        charMC1.SetActive(true);

        yield return new WaitForSeconds(2f);

        maintextobject.SetActive(true);

        textToSpeak = "What do you mean you’re investing in another business? We barely have enough to keep ourselves afloat!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        
        yield return new WaitForSeconds(0.05f);

        // These two waits hold each step for 1.05 seconds before the count is checked at all.
        yield return new WaitForSeconds(1f);

        // The step stays here until the copied count equals this line's length exactly.
        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);

        // The button returns only after the line and a half-second pause, so there is no button to
        // press while text is printing.
        nextbutton.SetActive(true);

        eventPos = 1;

    }

    IEnumerator EventOne()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Dad";

        textToSpeak = "It’ll work out this time.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // For "It’ll work out this time." this is 25, so the wait below ends when the count reads
        // 25.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);

        charMC2.SetActive(true);

        nextbutton.SetActive(true);

        eventPos = 2;

    }

    IEnumerator EventTwo()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Mom";

        textToSpeak = "You said that the last few times.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);

        charMC2.SetActive(true);

        nextbutton.SetActive(true);

        eventPos = 3;

    }

    IEnumerator EventThree()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Dad";

        textToSpeak = "I… needed to take a risk.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);

        charMC2.SetActive(true);

        nextbutton.SetActive(true);

        eventPos = 4;

    }

    IEnumerator EventFour()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Mom";

        textToSpeak = "How many risks do you have to take before you finally realize that we could also play it safe?!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);

        charMC2.SetActive(true);

        nextbutton.SetActive(true);

        eventPos = 5;

    }

    IEnumerator EventFive()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Dad";

        textToSpeak = " ...";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // The leading space counts toward Length, so this line's target is 4, not 3.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);

        charMC2.SetActive(true);

        nextbutton.SetActive(true);

        eventPos = 6;

    }

    IEnumerator EventSix()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Dad";

        textToSpeak = " Private school money doesn’t grow on trees, y’know.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);

        charMC2.SetActive(true);

        nextbutton.SetActive(true);

        eventPos = 7;

    }

    IEnumerator EventSeven()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Mom";

        textToSpeak = " You are not using our son as an excuse for this!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);

        charMC2.SetActive(true);

        nextbutton.SetActive(true);

        eventPos = 8;

    }

    IEnumerator EventEight()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        // An empty name clears the speaker for this narration line.
        Charname.GetComponent<TMP_Text>().text = "";

        textToSpeak = ". . .";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);

        charMC2.SetActive(true);

        nextbutton.SetActive(true);

        eventPos = 9;

    }

    IEnumerator EventNine()
    {

        // eventPos moves to 10 before the first yield, so it matches no branch of NextButton and
        // further presses do nothing.
        eventPos = 10;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);

        yield return new WaitForSeconds(2f);
        // Build index 2 loads after the two-second fade.
        UnityEngine.SceneManagement.SceneManager.LoadScene(2);

    }

    /// <summary>
    /// The branches are separate ifs, but steps one to eight change eventPos only after their
    /// waits, so one press starts at most one step.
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
    }
}
