/*
 * Plays a narrated scene as a chain of coroutines driven by the next button. Each step shows one
 * line under the name MC and sets TextCreator.runTextPrint. It waits until TextCreator.charCount,
 * copied in Update, equals the line's length, then shows the button and stores the next step in
 * eventPos. NextButton starts the step for the stored eventPos, and the final step shows the
 * fade-out screen and loads scene 4 after two seconds.
 */
using System.Collections;
using UnityEngine;
using TMPro;
public class PrologueScene03 : MonoBehaviour
{

     public GameObject Textbox;
    [SerializeField] private GameObject fadeScreenIn;
    [SerializeField]
    private string textToSpeak;

    [SerializeField]
    private int currenttextlenght;

    [SerializeField]
    private int textlenght;
    [SerializeField]
    private GameObject maintextobject;

    [SerializeField]
    private GameObject nextbutton;

    /// <summary>
    /// The step the next button starts; it stays 0 until the opening line finishes.
    /// </summary>
    [SerializeField]
    private int eventPos;

    [SerializeField]
    private GameObject Charname;
    [SerializeField] private GameObject FadeOut;

    

    void Update()
    {
        // Refreshed each frame so the WaitUntil checks see the current count.
        textlenght = TextCreator.charCount;

    }

    void Start()
    {
        StartCoroutine(EventStarter());
    }

    IEnumerator EventStarter()
    {
        yield return new WaitForSeconds(0.5f);
        // The fade-in screen is hidden half a second in; the text box follows two seconds later.
        fadeScreenIn.SetActive(true);
        fadeScreenIn.SetActive(false);
        fadeScreenIn.SetActive(false);

        yield return new WaitForSeconds(2f);

        maintextobject.SetActive(true);

        textToSpeak = "Your eyes wander toward the small device sitting beside your monitor.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // The target is the line's full character count, which the copied count must match before
        // the button returns.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);

        // Holds until the count equals currenttextlenght exactly.
        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);

        eventPos = 1;

    }

    IEnumerator EventOne()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "PIP.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        // For "PIP." this is 4, so the step continues once the count reads 4.
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        
        yield return new WaitForSeconds(0.05f);

        yield return new WaitForSeconds(1f);

        yield return new WaitUntil(() => textlenght == currenttextlenght);

        yield return new WaitForSeconds(0.5f);

        // Showing the button only after the line finishes keeps presses from starting the next
        // step partway through a line.
        nextbutton.SetActive(true);

        eventPos = 2;

    }

    IEnumerator Event2()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "Your very own AI Assistant. A rather expensive purchase, considering everything else your family has to pay for.";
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

    IEnumerator Event3()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "You remember when you first got it. Your parents had made a point of telling you how much easier school would become with it around.";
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

    IEnumerator Event4()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "How it would help you keep up, work faster, and perhaps even improve your grades.";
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

    IEnumerator Event5()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "It was supposed to make things easier, wasn't it?";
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

        IEnumerator Event6()
    {

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";

        textToSpeak = "You reach for it.";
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


    IEnumerator Event7()
    {

        eventPos = 7;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);

        yield return new WaitForSeconds(2f);
        // Build index 4 loads after the two-second fade.
        UnityEngine.SceneManagement.SceneManager.LoadScene(4);

    }

    /// <summary>
    /// Only one branch runs per press, since steps one to six change eventPos only after their
    /// waits.
    /// </summary>
    public void NextButton()
    {

        if (eventPos == 1)
        {
            StartCoroutine(EventOne());
        }

        if (eventPos == 2)
        {
            StartCoroutine(Event2());
        }

        if (eventPos == 3)
        {
            StartCoroutine(Event3());
        }

        if (eventPos == 4)
        {
            StartCoroutine(Event4());
        }

        if (eventPos == 5)
        {
            StartCoroutine(Event5());
        }

        if (eventPos == 6)
        {
            StartCoroutine(Event6());
        }

        if (eventPos == 7)
        {
            StartCoroutine(Event7());
        }
    }
}
