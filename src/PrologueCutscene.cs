/*
 * Plays the opening cutscene. Each coroutine sets a line, raises TextCreator.runTextPrint, waits
 * until the character count mirrored in Update matches the line's length, then shows the next
 * button and sets eventPos. NextButton walks eventPos through 1, 2 and 3, and the last step fades
 * out and loads build index 5.
 */
using UnityEngine;
using TMPro;
using System.Collections;
using UnityEngine.SceneManagement;

public class PrologueCutscene : MonoBehaviour
{

    public GameObject Textbox;
    [SerializeField]
    private GameObject fadeScreenIn;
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
        yield return new WaitForSeconds(0.5f);

        // The fade-in object is shown for two seconds and hidden again, then two more seconds pass
        // before the text panel opens.
        fadeScreenIn.SetActive(true);
        yield return new WaitForSeconds(2);
        fadeScreenIn.SetActive(false);
        fadeScreenIn.SetActive(false);

        yield return new WaitForSeconds(2);
        maintextobject.SetActive(true);

        textToSpeak = "!!!";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds(0.05f);
        yield return new WaitForSeconds(1);
        // "!!!" is 3 characters, so this wait ends once the mirrored count reaches 3.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);

        nextbutton.SetActive(true);
        eventPos = 1;
    }

    IEnumerator EventOne()
    {
        // Hiding the button until the line finishes keeps a press from starting another step
        // mid-line.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);


        Charname.GetComponent<TMP_Text>().text = "Pip";
        textToSpeak = "Hello! How can I help you today?";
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


    IEnumerator Event2()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);

        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Its little screen lights up with a familiar, animated expression. A cheerful greeting. A clean interface. A device that, unlike you, doesn't seem to get tired.";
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
    IEnumerator Eventend()
    {
        // eventPos returns to 2 while the button stays hidden for the two-second fade before build
        // index 5 loads.
        eventPos = 2;

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);

        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene(5);
    }






    public void NextButton()
    {
        // Each step changes eventPos only after yielding, so one press starts one step.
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
            StartCoroutine(Eventend());
        }
    }
}
