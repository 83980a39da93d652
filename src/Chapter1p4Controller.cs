/*
 * Drives a branching cutscene. After a fade, twelve lines print one per Next press; then the text
 * UI is hidden and two path buttons and two background objects appear for a choice. Each line's
 * coroutine hides the next button, writes the line and its speaker, and sets
 * TextCreator.runTextPrint. It waits until the per-frame copy of TextCreator.charCount reaches the
 * line's length, then shows the button and sets eventPos. NextButton maps eventPos 1 to 12 to the
 * shared lines, 50 and 51 to path A, and 60 and 62 to path B. Path A ends by loading scene 13,
 * path B by loading scene 14.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class Chapter1p4Controller : MonoBehaviour
{
	public GameObject fadeScreenIn;
	public GameObject charMC1;
	public GameObject charaAnim;
	public GameObject charMC2;
	public GameObject Chngbg;
	public GameObject Chngbg2;
	public GameObject Textbox;
	[SerializeField] string textToSpeak = "";
	/// <summary>
	/// Length of the current line. The WaitUntil in every step compares textlenght to it.
	/// </summary>
	[SerializeField] int currenttextlenght;
	[SerializeField] int textlenght;
	[SerializeField] GameObject maintextobject;
	[SerializeField] GameObject nextbutton;
	/// <summary>
	/// Choice buttons. They are hidden at start, shown only by EventTwelve, and hidden again by
	/// whichever path coroutine runs.
	/// </summary>
	[SerializeField] GameObject PathAbutton;
	[SerializeField] GameObject Pathbutton;
	/// <summary>
	/// Step counter. NextButton handles 1 to 12 and 50, 51, 60 and 62. It has no branch for 13,
	/// which is set once the choice appears, so Next does nothing until a path button is pressed.
	/// </summary>
	[SerializeField] int eventPos;
	[SerializeField] GameObject Charname;
	[SerializeField] GameObject FadeOut;
	
	// Update is called once per frame
    void Update ()
    {
        // Mirrors the static counter every frame so the coroutines' WaitUntil lambdas read a fresh
        // value.
        textlenght = TextCreator.charCount;
    }
	
	// Use this for initialization
	void Start ()
    {
        StartCoroutine(EventStarter());
    }
	
	IEnumerator EventStarter()
	{
		
		// Hidden before the first wait so the choice cannot be made during the opening lines.
		PathAbutton.SetActive(false);
		Pathbutton.SetActive(false);
		
		// Two 2 s waits, first before the fade object is hidden and then before the text object
		// appears, so the first line starts printing 4 s into the scene.
		yield return new WaitForSeconds(2.0f);
		fadeScreenIn.SetActive(false);
		charMC1.SetActive(true);
		
		yield return new WaitForSeconds(2.0f);
		

		maintextobject.SetActive(true);
		// The concatenation yields one string. Its full length, including the space that starts
		// the second part, is what the print wait compares against.
		textToSpeak = "You follow PIP toward a nearby junction." +
					  " The surrounding machinery grows louder as you approach two separate pathways.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		charMC2.SetActive(true);
		// charMC2 appears 1.05 s after printing starts, whether or not the line has finished.
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(true);
		
		// Set after the button shows, so the first Next press starts EventOne.
		eventPos = 1;

	}
	
	IEnumerator EventOne()
	{
		// Hiding the button first keeps repeated presses from starting overlapping steps while
		// this line prints.
		nextbutton.SetActive(false);
		
		Textbox.SetActive(true);
		Charname.GetComponent<TMP_Text>().text = "MC";
		
		textToSpeak = "On one side, thick cables run along the pavement, disappearing into the distance.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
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
		
		textToSpeak = "Their faint blue glow leads toward the towering buildings of the central district.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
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
		
		textToSpeak = "On the other, a narrow passage is lined with old servers," +
					  " broken monitors, and discarded electronic components.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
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
		
		textToSpeak = "A few machines still emit faint blinking lights despite their damaged casings.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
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
		
		textToSpeak = "You glance between the two.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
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
		
		// "So, which one?" has 14 characters, so the button returns 0.5 s after charCount reaches
		// 14, at least 1.55 s after this step starts.
		textToSpeak = "So, which one?";
		
		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(true);
		
		eventPos = 7;
	}
	
	IEnumerator EventSeven()
	{

		nextbutton.SetActive(false);
		
		Textbox.SetActive(true);
		// The speaker switches to PIP here and in EventNine; the other named lines in this run use
		// MC.
		Charname.GetComponent<TMP_Text>().text = "PIP";
		
		textToSpeak = "Both routes contain information relevant to the City's infrastructure.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(true);
		
		eventPos = 8;
	}
	
	IEnumerator EventEight()
	{
		nextbutton.SetActive(false);
		
		Textbox.SetActive(true);
		Charname.GetComponent<TMP_Text>().text = "MC";
		
		textToSpeak = "That's not particularly helpful.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(true);
		
		eventPos = 9;
	}
	
	IEnumerator EventNine()
	{
		nextbutton.SetActive(false);
		
		Textbox.SetActive(true);
		Charname.GetComponent<TMP_Text>().text = "PIP";
		
		textToSpeak = "I apologize. Would you like me to provide a more detailed explanation?";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(true);
		
		eventPos = 10;
	}
	
	IEnumerator EventTen()
	{
		nextbutton.SetActive(false);
		
		Textbox.SetActive(true);
		Charname.GetComponent<TMP_Text>().text = "MC";
		
		// The shortest line, at 11 characters, so the wait ends once charCount reaches 11.
		textToSpeak = "Never mind.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(true);
		
		eventPos = 11;
	}
	
	IEnumerator EventEleven()
	{
		nextbutton.SetActive(false);
		
		Textbox.SetActive(true);
		Charname.GetComponent<TMP_Text>().text = "MC";
		
		textToSpeak = "You take another look at the two pathways.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(true);
		
		eventPos = 12;
	}
	
	IEnumerator EventTwelve()
	{
		nextbutton.SetActive(false);
		
		// The text container, the text box and the speaker name are hidden while the choice is on
		// screen.
		maintextobject.SetActive(false);
		Textbox.SetActive(false);
		Charname.SetActive(false);
		
		// An empty line gives a target length of 0, so the wait below completes once charCount
		// reads 0.
		textToSpeak = "";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		// The choice buttons and both background objects appear 1.05 s after the text is cleared,
		// before the length check.
		PathAbutton.SetActive(true);
		Pathbutton.SetActive(true);
		Chngbg.SetActive(true);
		Chngbg2.SetActive(true);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		
		// The next button stays hidden and NextButton has no branch for 13, so the story goes on
		// only through PathAButtonPressed or PathBButtonPressed.
		eventPos = 13;
	}
	
	/// <summary>
	/// Starts path A. The other path has its own entry point below.
	/// </summary>
	public void PathAButtonPressed()
	{
		StartCoroutine(EventA());
	}
	
	IEnumerator EventA()
	{
		nextbutton.SetActive(false);
		
		// Restores the text UI that EventTwelve hid, because the path lines print in the same box.
		maintextobject.SetActive(true);
		Charname.SetActive(true);
		Textbox.SetActive(true);
		
		// Hiding both choice buttons here keeps a second press from starting the other path's
		// coroutine.
		Chngbg.SetActive(false);
		Chngbg2.SetActive(false);
		PathAbutton.SetActive(false);
		Pathbutton.SetActive(false);
		
		
		Charname.GetComponent<TMP_Text>().text = "MC";
		
		textToSpeak = "You take one last look at the city surrounding you.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(true);
		
		// Path A uses 50 and 51, apart from the 1 to 12 range, so NextButton sends later presses
		// down this branch only.
		eventPos = 50;
	}
	
	/// <summary>
	/// Second path A line, reached from the eventPos of 50 set at the end of EventA.
	/// </summary>
	IEnumerator EventA2()
	{
		
		nextbutton.SetActive(false);
		
		Textbox.SetActive(true);
		Charname.GetComponent<TMP_Text>().text = "MC";
		
		textToSpeak = "There's clearly more to this place than you initially thought.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(true);
		
		eventPos = 51;
	}
	
	IEnumerator EventA3()
	{
		
		// eventPos is already 51 when NextButton starts this step, so the assignment keeps it
		// there.
		eventPos = 51;
		
		nextbutton.SetActive(false);
		
		Textbox.SetActive(true);
		Charname.GetComponent<TMP_Text>().text = "MC";
		
		// The leading space counts in Length, so the wait expects charCount to include it.
		textToSpeak = " And if you want to get home, you suppose you'll have to figure out how it works first.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		// The button stays hidden after this last line because the scene fades out without waiting
		// for a press.
		nextbutton.SetActive(false);
		Textbox.SetActive(true);
		
		FadeOut.SetActive(true);
		
		yield return new WaitForSeconds(2.0f);
		// Build index 13. Path B loads 14, so the choice decides the next scene.
		SceneManager.LoadScene(13);
	}
	
	/// <summary>
	/// Starts path B, in the same way PathAButtonPressed starts path A.
	/// </summary>
	public void PathBButtonPressed()
	{
		StartCoroutine(EventB());
	}

	IEnumerator EventB()
	{
		nextbutton.SetActive(false);
		
		maintextobject.SetActive(true);
		Charname.SetActive(true);
		Textbox.SetActive(true);
		
		Chngbg.SetActive(false);
		Chngbg2.SetActive(false);
		PathAbutton.SetActive(false);
		Pathbutton.SetActive(false);
		
		Charname.GetComponent<TMP_Text>().text = "MC";
		
		// Path B opens with the same line that path A shows second.
		textToSpeak = "There's clearly more to this place than you initially thought.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(true);
		
		// Path B moves from 60 to 62. Nothing sets 61, and NextButton has no branch for it.
		eventPos = 60;
	}
	
	/// <summary>
	/// Second path B line, reached from the eventPos of 60 set at the end of EventB.
	/// </summary>
	IEnumerator EventB2()
	{
		
		nextbutton.SetActive(false);
		
		Textbox.SetActive(true);
		Charname.GetComponent<TMP_Text>().text = "MC";
		
		textToSpeak = "You take another look at the two pathways.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(true);
		
		eventPos = 62;
	}
	
	IEnumerator EventB3()
	{
		
		// EventB2 has already set 62, so this keeps the value unchanged.
		eventPos = 62;
		
		nextbutton.SetActive(false);
		
		Textbox.SetActive(true);
		Charname.GetComponent<TMP_Text>().text = "MC";
		
		textToSpeak = " And if you want to get home, you suppose you'll have to figure out how it works first.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(false);
		Textbox.SetActive(true);
		
		FadeOut.SetActive(true);
		
		yield return new WaitForSeconds(2.0f);
		// Build index 14 ends path B.
		SceneManager.LoadScene(14);
	}
	
	
	

	public void NextButton()
	{
		// The checks are independent, but each started coroutine sets a new eventPos only after
		// yielding, so one press starts exactly one step.
		if(eventPos == 1)
		{
			StartCoroutine(EventOne());
		}
		
		if(eventPos == 2)
		{
			StartCoroutine(EventTwo());
		}
		
		if(eventPos == 3)
		{
			StartCoroutine(EventThree());
		}
		
		if(eventPos == 4)
		{
			StartCoroutine(EventFour());
		}
		
		if(eventPos == 5)
		{
			StartCoroutine(EventFive());
		}
		
		if(eventPos == 6)
		{
			StartCoroutine(EventSix());
		}
		
		if(eventPos == 7)
		{
			StartCoroutine(EventSeven());
		}
		
		if(eventPos == 8)
		{
			StartCoroutine(EventEight());
		}
		
		if(eventPos == 9)
		{
			StartCoroutine(EventNine());
		}
		
		if(eventPos == 10)
		{
			StartCoroutine(EventTen());
		}
		
		if(eventPos == 11)
		{
			StartCoroutine(EventEleven());
		}
		
		if(eventPos == 12)
		{
			StartCoroutine(EventTwelve());
		}
		
		// Path A continues here: 50 runs EventA2, and 51 runs EventA3 with its scene load.
		if(eventPos == 50)
		{
			StartCoroutine(EventA2());
		}
		
		if(eventPos == 51)
		{
			StartCoroutine(EventA3());
		}
		
		// Path B: 60 runs EventB2, and 62 runs EventB3 with its scene load.
		if(eventPos == 60)
		{
			StartCoroutine(EventB2());
		}
		
		if(eventPos == 62)
		{
			StartCoroutine(EventB3());
		}
	}
	
}
