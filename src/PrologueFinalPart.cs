using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Same step chain as the scene 02 script. EventStarter prints the first line and sets eventPos to
/// 1, each numbered step prints one line and advances it, and step 10 fades out and loads the next
/// scene.
/// </summary>
public class PrologueFinalPart : MonoBehaviour
{
    public GameObject fadeScreenIn;
    public GameObject charMC1;
    public GameObject charMC2;
    public GameObject Textbox;// text object
    [SerializeField] private string textToSpeak; // text speak
    [SerializeField] private int currenttextlenght; //length of textToSpeak
    [SerializeField] private int textlenght; //length of text btext in text object
    [SerializeField] private GameObject maintextobject; // main textpabel object
    [SerializeField] private GameObject nextbutton; //button to advance speak
    
    [SerializeField] private int eventPos;

    [SerializeField] private GameObject Charname;

    [SerializeField] private GameObject FadeOut;

    /// <summary>
    /// Copies the static TextCreator.charCount each frame. The WaitUntil in every step compares
    /// this copy with the current line's length.
    /// </summary>
    void Update()
    {
        textlenght = TextCreator.charCount;
    }
    
    void Start()
    {
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// fadeScreenIn stays on for the first two seconds and is then turned off. The first line
    /// starts after two more seconds, about 4 s after Start.
    /// </summary>
    IEnumerator EventStarter()
    {
        yield return new WaitForSeconds(2);
        fadeScreenIn.SetActive(false);


        charMC1.SetActive(true);

        yield return new WaitForSeconds(2);

        maintextobject.SetActive(true);
        textToSpeak = "You watch as the progress indicators begin moving across your screen.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        // Target count for the WaitUntil below, which passes only on an exact match. The short
        // delays before it give the copied count time to leave the previous line's value.
        currenttextlenght = textToSpeak.Length;
        //makes dialogue print but boolean emoving back
        TextCreator.runTextPrint = true;
        //fast introdelay
        yield return new WaitForSeconds(0.05f);
        //speak introdelay
        yield return new WaitForSeconds(1f);
        //waits for dialogue to finnish printing
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        //short waiting period before enabling nextbutton
        yield return new WaitForSeconds(0.5f);
        //sets next button active
        nextbutton.SetActive(true);

        // Until this runs eventPos is 0, and a press matches no branch in NextButton.
        eventPos = 1;
    }

    /// <summary>
    /// Shared step pattern: hide the button, set the name and line, start printing, wait at least
    /// 1.55 s plus the printing time, show the button, then advance eventPos.
    /// </summary>
    IEnumerator EventOne()
    {
        // Hidden in the same call as the press, so a quick second press can't restart this step.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "One by one, your documents start filling up with paragraphs, slides, and neatly organized information.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        //makes dialogue print but boolean emoving back
        TextCreator.runTextPrint = true;
        //fast introdelay
        yield return new WaitForSeconds(0.05f);
        //speak introdelay
        yield return new WaitForSeconds(1f);
        //waits for dialogue to finnish printing
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        //short waiting period before enabling nextbutton
        yield return new WaitForSeconds(0.5f);
        //sets next button active
        nextbutton.SetActive(true);

        // Set after the last yield, so the NextButton call that started this step can't match the
        // next if as well.
        eventPos = 2;
    }
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "For a moment, everything seems to be falling into place.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        //makes dialogue print but boolean emoving back
        TextCreator.runTextPrint = true;
        //fast introdelay
        yield return new WaitForSeconds(0.05f);
        //speak introdelay
        yield return new WaitForSeconds(1f);
        //waits for dialogue to finnish printing
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        //short waiting period before enabling nextbutton
        yield return new WaitForSeconds(0.5f);
        //sets next button active
        nextbutton.SetActive(true);
        
        eventPos = 3;
    }
    IEnumerator EventThree()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "You almost feel relieved.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        //makes dialogue print but boolean emoving back
        TextCreator.runTextPrint = true;
        //fast introdelay
        yield return new WaitForSeconds(0.05f);
        //speak introdelay
        yield return new WaitForSeconds(1f);
        //waits for dialogue to finnish printing
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        //short waiting period before enabling nextbutton
        yield return new WaitForSeconds(0.5f);
        //sets next button active
        nextbutton.SetActive(true);
        
        eventPos = 4;
    }
    IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Almost.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        // Worked number: "Almost." has Length 7, so the button returns once the copied count reads
        // 7.
        currenttextlenght = textToSpeak.Length;
        //makes dialogue print but boolean emoving back
        TextCreator.runTextPrint = true;
        //fast introdelay
        yield return new WaitForSeconds(0.05f);
        //speak introdelay
        yield return new WaitForSeconds(1f);
        //waits for dialogue to finnish printing
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        //short waiting period before enabling nextbutton
        yield return new WaitForSeconds(0.5f);
        //sets next button active
        nextbutton.SetActive(true);
        
        eventPos = 5;
    }
    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Your eyes begin to droop. The faint hum of your computer fills the room, accompanied by the occasional notification from PIP.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        //makes dialogue print but boolean emoving back
        TextCreator.runTextPrint = true;
        //fast introdelay
        yield return new WaitForSeconds(0.05f);
        //speak introdelay
        yield return new WaitForSeconds(1f);
        //waits for dialogue to finnish printing
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        //short waiting period before enabling nextbutton
        yield return new WaitForSeconds(0.5f);
        //sets next button active
        nextbutton.SetActive(true);
        
        eventPos = 6;
    }
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "You rest your cheek against your palm, watching the cursor move across the screen.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        //makes dialogue print but boolean emoving back
        TextCreator.runTextPrint = true;
        //fast introdelay
        yield return new WaitForSeconds(0.05f);
        //speak introdelay
        yield return new WaitForSeconds(1f);
        //waits for dialogue to finnish printing
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        //short waiting period before enabling nextbutton
        yield return new WaitForSeconds(0.5f);
        //sets next button active
        nextbutton.SetActive(true);
        
        eventPos = 7;
    }
    IEnumerator EventSeven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Funny. You used to think that finishing schoolwork meant sitting down and getting things done. Now, it feels more like waiting for something else to do it for you.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        //makes dialogue print but boolean emoving back
        TextCreator.runTextPrint = true;
        //fast introdelay
        yield return new WaitForSeconds(0.05f);
        //speak introdelay
        yield return new WaitForSeconds(1f);
        //waits for dialogue to finnish printing
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        //short waiting period before enabling nextbutton
        yield return new WaitForSeconds(0.5f);
        //sets next button active
        nextbutton.SetActive(true);
        
        eventPos = 8;
    }
    IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "But who cares?";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        //makes dialogue print but boolean emoving back
        TextCreator.runTextPrint = true;
        //fast introdelay
        yield return new WaitForSeconds(0.05f);
        //speak introdelay
        yield return new WaitForSeconds(1f);
        //waits for dialogue to finnish printing
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        //short waiting period before enabling nextbutton
        yield return new WaitForSeconds(0.5f);
        //sets next button active
        nextbutton.SetActive(true);
        
        eventPos = 9;
    }
    IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "A finished assignment is a finished assignment, right?";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        //makes dialogue print but boolean emoving back
        TextCreator.runTextPrint = true;
        //fast introdelay
        yield return new WaitForSeconds(0.05f);
        //speak introdelay
        yield return new WaitForSeconds(1f);
        //waits for dialogue to finnish printing
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        //short waiting period before enabling nextbutton
        yield return new WaitForSeconds(0.5f);
        //sets next button active
        nextbutton.SetActive(true);
        
        eventPos = 10;
    }
    /// <summary>
    /// Final step. eventPos stays at 10 and the button is hidden, so nothing advances while the
    /// fade plays.
    /// </summary>
    IEnumerator Event10()
    {
        eventPos = 10;

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2f);
        // Build index from Build Settings, so it changes if the scene list is reordered.
        SceneManager.LoadScene(8);
    }
    
    /// <summary>
    /// Logs eventPos before dispatching, so the log shows which step is about to start. Only one if
    /// matches per press because each step changes eventPos after its first yield. 0 and values
    /// above 10 do nothing.
    /// </summary>
    public void NextButton()
    {
        Debug.Log("NEXT BUTTON PRESSED: " + eventPos);
        if (eventPos == 1)//1
        {
            StartCoroutine(EventOne());
        }
        if (eventPos == 2)//2
        {
            StartCoroutine(EventTwo());
        }
        if (eventPos == 3)//3
        {
            StartCoroutine(EventThree());
        }
        if (eventPos == 4)//4
        {
            StartCoroutine(EventFour());
        }
        if (eventPos == 5)//5
        {
            StartCoroutine(EventFive());
        }
        if (eventPos == 6)//6
        {
            StartCoroutine(EventSix());
        }
        if (eventPos == 7)//7
        {
            StartCoroutine(EventSeven());
        }
        if (eventPos == 8) //8
        {
            StartCoroutine(EventEight());
        }
        if (eventPos == 9)//9
        {
            StartCoroutine(EventNine());
        }
        if (eventPos == 10)//10
        {
            StartCoroutine(Event10());
        }
    }
}
