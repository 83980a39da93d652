/*
 * Plays the closing dialogue as a chain of coroutines driven by the next button. Each step writes
 * a line into the text box, raises TextCreator.runTextPrint, and waits until the character count
 * copied from TextCreator in Update equals the line's length. It then shows the next button and
 * stores in eventPos which step NextButton should start. After four fixed lines, a branch reads
 * the lives left in LifeManager and plays one of three endings; each ending reaches eventPos 50, a
 * fade-out with a path button whose handler reloads build index 0.
 */
using System.Collections;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class ENDINGController : MonoBehaviour
{
    public GameObject fadeScreenIn;
    public GameObject charMC1;
    public GameObject charaAnim;
    public GameObject charMC2;
    public GameObject Chngbg;
    public GameObject Textbox;

    [SerializeField]
    private GameObject Heart1;
    [SerializeField]
    private GameObject Heart2;
    [SerializeField]
    private GameObject Heart3;
    [SerializeField]
    private string textToSpeak;
    /// <summary>
    /// Length of the line now being printed; it is the target that the wait on textlenght compares
    /// against.
    /// </summary>
    [SerializeField]
    private int currenttextlenght;
    /// <summary>
    /// Copy of TextCreator.charCount, refreshed every frame, which the WaitUntil lambdas read in
    /// place of TextCreator itself.
    /// </summary>
    [SerializeField]
    private int textlenght;
    [SerializeField]
    private GameObject maintextobject;
    [SerializeField]
    private GameObject nextbutton;
    [SerializeField]
    private GameObject PathAbutton;
    [SerializeField]
    private GameObject Pathbutton;
    /// <summary>
    /// Step marker read by NextButton: 1 to 5 for the shared lines, 20–21 and 30–31 for the two
    /// longer endings, and 50 for the fade-out.
    /// </summary>
    [SerializeField]
    private int eventPos;
    [SerializeField]
    private GameObject Charname;
    [SerializeField]
    private GameObject FadeOut;

    private void Update()
    {
        textlenght = TextCreator.charCount;
    }

    private void Start()
    {
        StartCoroutine(EventStarter());
    }

    IEnumerator EventStarter()
    {
        // Two seconds of blank screen pass before the fade-in and the first character appear.
        yield return new WaitForSeconds(2);

        fadeScreenIn.SetActive(true);
        charMC1.SetActive(true);

        yield return new WaitForSeconds(2);
        maintextobject.SetActive(true);


        // This opening line sets no speaker name; later steps write Charname before their line.
        textToSpeak = "The room grows quiet again, save for the occasional clicking of your keyboard.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);

        // The second character appears one second after printing starts.
        charMC2.SetActive(true);

        // The line counts as done once textlenght equals its length (for example 37 for "Consider
        // what your convenience costs."), and then half a second passes before the button returns.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 1;
    }

    IEnumerator EventOne()
    {
        // Hiding the button first means NextButton can't be pressed again until this line finishes
        // and the button is shown.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);


        Charname.GetComponent<TMP_Text>().text = "PIP";
        textToSpeak = "PIP remains beside your computer, its screen displaying its usual greeting.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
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
        textToSpeak = "It is still available. It can still answer questions, explain concepts, and help you work through your assignments.";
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
        textToSpeak = "But now, you understand that convenience does not exist without a cost.";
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
        textToSpeak = "And while you may not be able to see every resource used behind a single prompt, you can choose to be more conscious of the decisions you make.";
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
    IEnumerator EventPuzzleComplete()
    {
        // eventPos is already 5, so if lives are outside 1 to 3 no branch starts, and the button
        // stays visible, so a press runs this check again.
        eventPos = 5;

        // Lives persist in the LifeManager singleton across scenes, so the count here reflects
        // lives spent earlier: 3 plays the one-line ending, 2 the single-use chain and 1 the
        // double-use chain.
        if (LifeManager.Instance.Lives == 3)
        {
            StartCoroutine(EventNoUse());
        }
        else if (LifeManager.Instance.Lives == 2)
        {
            StartCoroutine(EventSingleuse());
        }
        else if (LifeManager.Instance.Lives == 1)
        {
            StartCoroutine(EventDoubleuse());
        }

        yield return null;
    }

    IEnumerator EventNoUse()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "congrats you havent consumed any of PIP's recources";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        // The extra two seconds hold each ending line longer than the opening lines before the
        // button returns.
        yield return new WaitForSeconds(2f);

        nextbutton.SetActive(true);
        // 50 sends the next press straight to the fade-out.
        eventPos = 50;
    }


    IEnumerator EventSingleuse()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You have used PIP once so you used 39.98 million kwh of energy";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(2f);

        nextbutton.SetActive(true);
        // 20 leads to EventSingleuse2, which sets 21 for EventSingleuse3, which ends at 50.
        eventPos = 20;
    }
    IEnumerator EventSingleuse2()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "and used 39.16 gallons of water and produced 7.1 tons of electric waste";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(2f);

        nextbutton.SetActive(true);
        eventPos = 21;
    }
    IEnumerator EventSingleuse3()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Consider what your convenience costs.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(2f);

        nextbutton.SetActive(true);
        eventPos = 50;
    }
    IEnumerator EventDoubleuse()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You have used PIP twice so you have consumed 279.86 million kwh of energy";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(2f);

        nextbutton.SetActive(true);
        // 30 leads to EventDoubleuse2, which sets 31 for EventDoubleuse3, which ends at 50.
        eventPos = 30;
    }
    IEnumerator EventDoubleuse2()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "and have used 274.12 million gallons of water and produced about 50 tons of electric waste";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(2f);

        nextbutton.SetActive(true);
        eventPos = 31;
    }
    IEnumerator EventDoubleuse3()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Consider what your convenience costs.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(2f);

        nextbutton.SetActive(true);
        eventPos = 50;
    }
    IEnumerator Eventfadeout()
    {
        // eventPos stays 50, but the next button is hidden, leaving the path button as the only
        // way on.
        eventPos = 50;

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        PathAbutton.SetActive(true);

        yield return new WaitForSeconds(2f);
    }

    public void PathAButtonPressed()
    {
        StartCoroutine(EventA());
    }

    IEnumerator EventA()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2f);

        // After a two-second fade, build index 0 is loaded.
        SceneManager.LoadScene(0);
    }

    public void NextButton()
    {
        // A press starts exactly one step: each step changes eventPos only after yielding, or sets
        // it to the value it already has, so no later if matches in the same call.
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
            StartCoroutine(EventPuzzleComplete());
        }
        if (eventPos == 20)
        {
            StartCoroutine(EventSingleuse2());
        }
        if (eventPos == 21)
        {
            StartCoroutine(EventSingleuse3());
        }
        if (eventPos == 30)
        {
            StartCoroutine(EventDoubleuse2());
        }
        if (eventPos == 31)
        {
            StartCoroutine(EventDoubleuse3());
        }
        if (eventPos == 50)
        {
            StartCoroutine(Eventfadeout());
        }
    }
}
