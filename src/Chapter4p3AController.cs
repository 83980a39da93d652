/*
 * Runs a scripted dialogue sequence followed by a three-part matching puzzle, then loads another
 * scene. Each dialogue coroutine writes a line into Textbox and raises TextCreator's static
 * runTextPrint flag. It then waits until the printed count, mirrored by Update, matches the line's
 * length, shows the next button and sets eventPos. NextButton reads eventPos to pick the following
 * coroutine. During the puzzle, tab buttons switch views, wrong answers cost a life through
 * LifeManager, and three distinct correct answers start the closing dialogue. gameOver and
 * puzzleCompleted are shared flags: once one ending has begun, the other cannot start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// The public methods take no arguments and only change UI or puzzle state. Inside the class,
/// LoseLife, CheckAnswers and UpdateLifeDisplay are the only ones called by other members.
/// </summary>
public class Chapter4p3AController : MonoBehaviour

{
    public GameObject fadeScreenIn;
    public GameObject charMC1;
    public GameObject charaAnim;
    public GameObject charMC2;
    public GameObject Chngbg;
    public GameObject Chngbg2;
    public GameObject Chngbg3;
    public GameObject Chngbg4;
    public GameObject Textbox;
    /// <summary>
    /// Counts distinct report categories matched correctly, from 0 to 3. Each correct handler adds
    /// at most one, guarded by its own flag, and CheckAnswers ends the puzzle when the count is
    /// exactly 3.
    /// </summary>
    public int correctAnswers = 0;

    /// <summary>
    /// One flag per category, so repeated clicks on the same correct answer are counted only once.
    /// </summary>
    private bool energyCorrect = false;
    private bool wasteCorrect = false;
    private bool coolingCorrect = false;
    /// <summary>
    /// Set once lives reach zero. After that, no life is lost, no correct answer is counted and the
    /// completion sequence cannot start.
    /// </summary>
    private bool gameOver = false;
    /// <summary>
    /// Set when the third correct answer is counted. It blocks further life loss and stops
    /// EventPuzzleComplete from starting a second time.
    /// </summary>
    private bool puzzleCompleted = false;
    
    /// <summary>
    /// The line being printed; each step overwrites it before its length is taken.
    /// </summary>
    [SerializeField] string textToSpeak;
    
    /// <summary>
    /// Length of the current line, which each dialogue coroutine's WaitUntil compares against
    /// textlenght.
    /// </summary>
    [SerializeField] int currenttextlenght;
    /// <summary>
    /// Copied from TextCreator.charCount every frame, so the coroutines can poll it as an instance
    /// field.
    /// </summary>
    [SerializeField] int textlenght;

    [SerializeField] GameObject Lifesystem;
     [SerializeField] GameObject Heart1;
    [SerializeField] GameObject Heart2;
    [SerializeField] GameObject Heart3;
    [SerializeField] GameObject maintextobject;
    [SerializeField] GameObject nextbutton;
    
    [SerializeField] GameObject PathAnswerbutton;
    [SerializeField] GameObject PathReportButton;
    [SerializeField] GameObject PathClueButton;
    
    [SerializeField] GameObject PathwrongEnegeryButton;
    [SerializeField] GameObject PathwrongenergyButton;
    [SerializeField] GameObject PathwrongcoolingButton;
    [SerializeField] GameObject PathAcorrectButton;
    [SerializeField] GameObject PathBcorrectButton;
    [SerializeField] GameObject PathCcorrectutton;
    


    /// <summary>
    /// Selects which coroutine NextButton starts next. Values run 1 to 6, then 35, then 8 to 15, so
    /// 35 stands where 7 would be. Any new step needs a value that no other branch matches.
    /// </summary>
    [SerializeField] int eventPos;

    [SerializeField] GameObject Charname;
    [SerializeField] GameObject FadeOut;

    /// <summary>
    /// Polling every frame keeps textlenght current while a coroutine is suspended in WaitUntil;
    /// without it the dialogue would never advance.
    /// </summary>
    void Update ()
        {
            textlenght =TextCreator.charCount;
        }

    void Start()
    {
        // The hearts stay hidden through the dialogue and appear only when EventGamestart runs.
        Lifesystem.SetActive(false);
        StartCoroutine(EventStarter());
    }

    /// <summary>
    /// Opening step: fades in, shows the first character, waits 2 seconds, then prints the first
    /// line. It does not set Charname, so whatever that text already holds is shown as the speaker.
    /// </summary>
    IEnumerator EventStarter()
    {
        fadeScreenIn.SetActive(true);
        charMC1.SetActive(true);
        yield return new WaitForSeconds (2f);
        maintextobject.SetActive(true);
        textToSpeak = "As you continue exploring the terminal, you discover several locked sections of the City's infrastructure records.";
        // The full line goes into the TMP_Text before runTextPrint is raised. currenttextlenght
        // records its length so the wait below knows when printing is done.
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        // The two waits above total 1.05 seconds, so the second character appears that long after
        // the first line starts printing.
        charMC2.SetActive(true);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        // eventPos advances only once the button is visible, so the next click reaches EventOne.
        nextbutton.SetActive(true);
        eventPos = 1;
    }



     /// <summary>
     /// Each numbered dialogue step follows the same pattern. It hides the next button so it cannot
     /// be clicked mid-line, sets the speaker name and prints the line. It then waits for printing
     /// to finish plus half a second, shows the button again and sets eventPos to the next step.
     /// </summary>
     IEnumerator EventOne()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Each contains information about a different resource system.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 2;
    }


     IEnumerator EventTwo()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "These records may provide additional information about the City's operations.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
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
        textToSpeak = "Can we access them?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        // Example: for "Can we access them?" currenttextlenght is 19, and the coroutine resumes on
        // the first frame textlenght reads 19. If the count never reaches that length, the
        // sequence stays here and the button does not return.
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 4;
    }
     IEnumerator EventFour()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "PIP-04";
        textToSpeak = "The files appear to require manual restoration.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 5;
    }


    IEnumerator EventFive()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "Alright. What are we waiting for?";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 6;
    }


    /// <summary>
    /// Last dialogue step before the puzzle briefing. It sets eventPos to 35, the value NextButton
    /// maps to Event7.
    /// </summary>
    IEnumerator EventSix()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You begin examining the control panels.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 35;
    }

     /// <summary>
     /// Switches the scene toward the puzzle: hides both characters and turns on Chngbg and
     /// Chngbg4, which stay on while the instruction lines print.
     /// </summary>
     IEnumerator Event7()
    {
        nextbutton.SetActive(false);
        charMC1.SetActive(false);
        charMC2.SetActive(false);

        Chngbg.SetActive(true);
        Chngbg4.SetActive(true);

        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Instructions";
        textToSpeak = "Read and examine Reports A, B, and C.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 8;
    }

     IEnumerator EventEight()
    {
        nextbutton.SetActive(false);
       
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Instructions";
        textToSpeak = "Calculate the weekly totals for each report and read the clues provided.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 9;
    }
     IEnumerator EventNine()
    {
        nextbutton.SetActive(false);
        
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Instructions";
        textToSpeak = "Match each report to its corresponding department.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 10;
    }

    IEnumerator Event10()
    {
        nextbutton.SetActive(false);
      
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Instructions";
        textToSpeak = "Submit your answers once all reports have been correctly classified.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 11 ;
    }

     IEnumerator Event11()
    {
        nextbutton.SetActive(false);
        
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Instructions";
        textToSpeak = "You can access your info by clicking the tabs on your right corner of the screen";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 12;
    }

     IEnumerator Event12()
    {
        nextbutton.SetActive(false);
      
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "Instructions";
        textToSpeak = "Reminder, pay attention to the resource measurements, daily totals, and patterns in each report.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        // 13 makes the next click start EventGamestart, which swaps the dialogue for the puzzle.
        eventPos = 13;
    }

    /// <summary>
    /// Sets up the puzzle. It shows the hearts and refreshes them from LifeManager, hides the
    /// characters and all dialogue UI, and shows the Chngbg view with the three tab buttons.
    /// eventPos stays 13 and nextbutton is hidden, so progress resumes only when CheckAnswers or
    /// LoseLife starts an ending. The 2 second wait has no code after it.
    /// </summary>
    IEnumerator EventGamestart()
    {
        eventPos = 13;
        Lifesystem.SetActive(true);
        UpdateLifeDisplay();
        charMC1.SetActive(false);
        charMC2.SetActive(false);
        nextbutton.SetActive(false);
        Textbox.SetActive(false);
        maintextobject.SetActive(false);
        Chngbg.SetActive(true);
        Chngbg4.SetActive(true);
        PathAnswerbutton.SetActive(true);
        PathClueButton.SetActive(true);
        PathReportButton.SetActive(true);
       

        yield return new WaitForSeconds(2f);
    } 

   
    /// <summary>
    /// Answer view: shows Chngbg3 and hides the other two views. It also reveals the three
    /// correct-answer buttons, which stay visible after switching tabs because neither other tab
    /// handler hides them.
    /// </summary>
    public void answerbutton()
    {
        Chngbg3.SetActive(true);
        Chngbg.SetActive(false);
        Chngbg2.SetActive(false);
        PathAnswerbutton.SetActive(true);
        PathClueButton.SetActive(true);
        PathReportButton.SetActive(true);
        PathAcorrectButton.SetActive(true);
        PathBcorrectButton.SetActive(true);
        PathCcorrectutton.SetActive(true);

    }

    /// <summary>
    /// Each tab handler leaves exactly one of Chngbg, Chngbg2 and Chngbg3 on and re-shows all three
    /// tab buttons.
    /// </summary>
    public void reportbutton()
    {
        Chngbg.SetActive(true);
        Chngbg2.SetActive(false);
        Chngbg3.SetActive(false);
        PathAnswerbutton.SetActive(true);
        PathClueButton.SetActive(true);
        PathReportButton.SetActive(true);
    }

     public void cluebutton()
    {
        Chngbg2.SetActive(true);
        Chngbg3.SetActive(false);
        Chngbg.SetActive(false);
        PathAnswerbutton.SetActive(true);
        PathClueButton.SetActive(true);
        PathReportButton.SetActive(true);
    }

    /// <summary>
    /// Each wrong-answer handler costs a life first. If that was the last life, it returns at once
    /// and leaves the views alone while EventGameOver runs; otherwise it switches from the answer
    /// view to Chngbg2.
    /// </summary>
    public void wronganswerwaste()
    {
        LoseLife();
        if (gameOver) return;
        Chngbg2.SetActive(true);
        Chngbg3.SetActive(false);
    }

     /// <summary>
     /// Same steps as wronganswerwaste.
     /// </summary>
     public void wronganswercooling()
    {
        LoseLife();
        if (gameOver) return;
        Chngbg2.SetActive(true);
        Chngbg3.SetActive(false);
    }


    /// <summary>
    /// Same steps as wronganswerwaste.
    /// </summary>
    public void wronganswerenergy()
    {
        LoseLife();
        if (gameOver) return;
        Chngbg2.SetActive(true);
        Chngbg3.SetActive(false);
    }

     /// <summary>
     /// Counts energy once: the first click while gameOver is false sets the flag and adds one.
     /// Later clicks only rerun CheckAnswers, which does nothing until the count is 3.
     /// </summary>
     public void correctenergy()
    {
        if(!energyCorrect && !gameOver)
         {
               energyCorrect = true;
               correctAnswers = correctAnswers + 1;
         }    
             CheckAnswers();
        
    }

    public void correctwaste()
    {
        if(!wasteCorrect && !gameOver)
         {
               wasteCorrect = true;
               correctAnswers = correctAnswers + 1;
         }     
        CheckAnswers();
    }

    public void correctcooling()
    {
        if(!coolingCorrect && !gameOver)
         {
               coolingCorrect = true;
               correctAnswers = correctAnswers + 1;
         }    
        CheckAnswers();
    }

    /// <summary>
    /// Example: clicking energy, energy again, waste, then cooling leaves correctAnswers at 1, 1,
    /// 2, 3, and only the last call starts EventPuzzleComplete. puzzleCompleted keeps that start to
    /// once even if CheckAnswers runs again at 3.
    /// </summary>
    public void CheckAnswers()
    {
         if(correctAnswers == 3 && !puzzleCompleted && !gameOver)
         {
                 puzzleCompleted = true;
                 StartCoroutine(EventPuzzleComplete());
        }
    }
    /// <summary>
    /// Shows one heart per remaining life. With Lives at 2, Heart1 and Heart2 are on and Heart3 is
    /// off; at 0 or below all three are hidden, and any value above 3 still shows just the three.
    /// </summary>
    public void UpdateLifeDisplay()
    {
        Heart1.SetActive(LifeManager.Instance.Lives >= 1);
        Heart2.SetActive(LifeManager.Instance.Lives >= 2);
        Heart3.SetActive(LifeManager.Instance.Lives >= 3);
    }

    /// <summary>
    /// Does nothing once either ending has begun, so a click during the game-over fade or after
    /// completion costs no life. Lives is read back after LifeManager.LoseLife. At 0 or below,
    /// gameOver is set before EventGameOver starts, so later calls fall through the guard.
    /// </summary>
    public void LoseLife()
    {
        if(!gameOver && !puzzleCompleted)
        {
            LifeManager.Instance.LoseLife();

            UpdateLifeDisplay();

            if(LifeManager.Instance.Lives <= 0)
            {
                gameOver = true;

                StartCoroutine(EventGameOver());
            }
        }
    }

     /// <summary>
     /// Fades out, waits 2 seconds, then loads the scene at build index 38.
     /// </summary>
     IEnumerator EventGameOver()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene(38);
    }

    /// <summary>
    /// Leaves the puzzle. It hides the hearts, tabs, answer buttons, Chngbg4 and all three views,
    /// brings back both characters and the dialogue box, then prints the first closing line and
    /// sets eventPos to 14.
    /// </summary>
    IEnumerator EventPuzzleComplete()
    {
        maintextobject.SetActive(true);
        Lifesystem.SetActive(false);
        Chngbg4.SetActive(false);
        PathAnswerbutton.SetActive(false);
        PathClueButton.SetActive(false);
        PathReportButton.SetActive(false);
        charMC1.SetActive(true);
        charMC2.SetActive(true);
        PathAcorrectButton.SetActive(false);
        PathBcorrectButton.SetActive(false);
        PathCcorrectutton.SetActive(false);
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Chngbg.SetActive(false);
        Chngbg2.SetActive(false);
        Chngbg3.SetActive(false);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "You step away from the terminal.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 14;
    }

    IEnumerator Event14()
    {
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        Charname.GetComponent<TMP_Text>().text = "MC";
        textToSpeak = "MC: Right. I guess that's the problem.";
        Textbox.GetComponent<TMP_Text>().text = textToSpeak;
        currenttextlenght = textToSpeak.Length;
        TextCreator.runTextPrint = true;
        yield return new WaitForSeconds (0.05f*1);
        yield return new WaitForSeconds (1f);
        yield return new WaitUntil(() => textlenght == currenttextlenght);
        yield return new WaitForSeconds(0.5f);
        nextbutton.SetActive(true);
        eventPos = 15;
    }

     /// <summary>
     /// Final step: hides the button, fades out and, after 2 seconds, loads build index 27. Setting
     /// eventPos to 15 writes back the value that selected this step.
     /// </summary>
     IEnumerator Eventend()
     {
        eventPos = 15;
        nextbutton.SetActive(false);
        Textbox.SetActive(true);
        FadeOut.SetActive(true);
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene(27);
     }



    /// <summary>
    /// Dispatches on eventPos with independent if blocks rather than else-if. Only one runs per
    /// click, because each started dialogue coroutine changes eventPos only after its waits.
    /// EventGamestart and Eventend change it before their first yield, but they write back the
    /// value they were chosen on. A value with no branch, such as 7 or 0, makes the click do
    /// nothing.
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
          // 35 leads to Event7; EventSix sets this value.
          if (eventPos == 35)
        {
            StartCoroutine(Event7());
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
            StartCoroutine(Event10());
        }
          if (eventPos == 11)
        {
            StartCoroutine(Event11());
        }
          if (eventPos == 12)
        {
            StartCoroutine(Event12());
        }
          // 13 starts the puzzle; only EventPuzzleComplete moves eventPos past it.
          if (eventPos == 13)
        {
            StartCoroutine(EventGamestart());
        }
          if (eventPos == 14)
        {
            StartCoroutine(Event14());
        }
          // 15 ends the chapter through Eventend.
          if (eventPos == 15)
        {
            StartCoroutine(Eventend());
        }
          
    

    }
}
