using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs the scene as a chain of numbered coroutine steps. eventPos holds the step the next button
/// starts. Each step prints one line, shows the button again and only then advances eventPos. Step
/// 14 fades out and loads the next scene.
/// </summary>
public class PrologueScene02Events : MonoBehaviour
{
    [SerializeField] private GameObject fadeScreenIn; // Screen fading in
    [SerializeField] private GameObject charMc;
    [SerializeField] private string textToSpeak; // text speak
    [SerializeField] private int currenttextlenght; //length of textToSpeak
    [SerializeField] private int textlenght; //length of text btext in text object
    [SerializeField] private GameObject maintextobject; // main textpabel object
    [SerializeField] private GameObject nextbutton; //button to advance speak

    [SerializeField] private int eventPos;
    public GameObject Textbox;// text object

    [SerializeField] private GameObject Charname;

    [SerializeField] private GameObject FadeOut;

    /// <summary>
    /// Copies the static TextCreator.charCount every frame so each step's WaitUntil can compare it
    /// with the current line's length. Unity runs Update before it resumes WaitUntil coroutines in
    /// the same frame, so the check sees this frame's count.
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
    /// Opening step, started once from Start. It waits half a second, shows the fade-in for two
    /// seconds, shows the character, waits two more seconds and prints the first line. eventPos
    /// stays 0 until the end, and NextButton ignores 0.
    /// </summary>
    IEnumerator EventStarter()
    {
        yield return new WaitForSeconds(0.5f);

        fadeScreenIn.SetActive(true);
        yield return new WaitForSeconds(2);

        fadeScreenIn.SetActive(false);
        fadeScreenIn.SetActive(false);

        charMc.SetActive(true);

        yield return new WaitForSeconds(2);

        // The name label is not set in this step, so it keeps whatever the scene holds until
        // EventOne writes "MC".
        maintextobject.SetActive(true);
        textToSpeak = "You close your door with a soft thud. Feeling a little colder now, you slip back into your chair, staring at the mess you've made of your desk.";
        Textbox.GetComponent<TMPro.TMP_Text>().text = textToSpeak;
        // This is the target count. The step moves on only when textlenght equals exactly this
        // value, so if the count TextCreator reports for a finished line ever differs from string
        // Length, the button never comes back. The delays below also let the count move off the
        // previous line's final value first. Without them, a new line of the same length could
        // pass the WaitUntil at once.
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

        // The button was turned on just before this, so its first press finds 1 here and starts
        // EventOne.
        eventPos = 1;
    }

    /// <summary>
    /// Every numbered step follows the same order: hide the button, set the name and line, start
    /// printing, wait, show the button, advance eventPos. Each line takes at least 1.55 s (0.05 + 1
    /// + 0.5) plus the printing time.
    /// </summary>
    IEnumerator EventOne()
    {
        // Hidden within the same call as the press, so a second press can't start this step again
        // while eventPos still holds its number.
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "It's not like you don't understand where they're coming from.";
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

        // Advanced only after the last yield, so eventPos is unchanged while NextButton is still
        // running. If it moved above the first yield, the following if in NextButton would start
        // the next step as well.
        eventPos = 2;
    }
    IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Tuition isn't cheap. Neither are the materials, the software, the equipment, or the countless other things that come with being a student.";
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
        textToSpeak = "And it's not like you're doing particularly well, either.";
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
        textToSpeak = "You glance at the clock.";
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
        
        eventPos = 5;
    }
    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        // Worked number: "11:47" has Length 5, so this step waits until the copied count reads 5.
        textToSpeak = "11:47";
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
    IEnumerator Eventsix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "A presentation. Two written reports. A project proposal. And a reflection paper you almost forgot existed.";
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
        textToSpeak = "You let out a long sigh.";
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
        textToSpeak = "Maybe you should've started earlier.";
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
        textToSpeak = "Maybe you shouldn't have spent so much time trying to get one assignment right.";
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
    IEnumerator EventTen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "Maybe you should've listened when your professor said to manage your time better.";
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
        
        eventPos = 11;
    }
    IEnumerator EventEleven()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "But what's done is done. And right now, you have a lot more to worry about than what you should've done.";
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
        
        eventPos = 12;
    }
    IEnumerator EventTwelve()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "A tempting thought.";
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
        
        eventPos = 13;
    }
    IEnumerator EventThirteen()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        Charname.GetComponent<TMPro.TMP_Text>().text = "MC";
        textToSpeak = "But the thought of waking up to a pile of unfinished work is somehow even worse.";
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
        
        eventPos = 14;
    }
    /// <summary>
    /// Final step. eventPos keeps the value 14 and the button is hidden, so nothing can advance
    /// past this while the fade plays.
    /// </summary>
    IEnumerator Event14()
    {
        eventPos = 14;

        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2f);
        // A build index from the Build Settings list. Reordering the scenes there changes which
        // one loads.
        SceneManager.LoadScene(3);
    }
    
    /// <summary>
    /// Hooked to the next button. The ifs are separate rather than else-if, yet only one matches
    /// per press. StartCoroutine runs a step only up to its first yield, and every step changes
    /// eventPos after that. Any value outside 1 to 14, including the starting 0, does nothing.
    /// </summary>
    public void NextButton()
    {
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
            StartCoroutine(Eventsix());
        }
        if (eventPos == 7)//7
        {
            StartCoroutine(EventSeven());
        }
        if (eventPos == 8)//8
        {
            StartCoroutine(EventEight());
        }
        if (eventPos == 9)//9
        {
            StartCoroutine(EventNine());
        }
        if (eventPos == 10)//10
        {
            StartCoroutine(EventTen());
        }
        if (eventPos == 11)//11 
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
    }
}
