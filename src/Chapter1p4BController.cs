/*
 * Runs a brief cutscene: a fade clears, a character appears, three lines of text print in
 * sequence, then the screen fades and another scene loads. Each step coroutine writes its line
 * into Textbox, stores the line's length and sets TextCreator.runTextPrint. It then waits until
 * the per-frame copy of TextCreator.charCount equals that length. Only after that does it show the
 * next button and set eventPos, which NextButton uses to choose the following step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class Chapter1p4BController : MonoBehaviour
{
	public GameObject fadeScreenIn;
	public GameObject charMC1;
	public GameObject charaAnim;
	public GameObject charMC2;
	public GameObject Textbox;
	[SerializeField] string textToSpeak = "";
	/// <summary>
	/// Target count for the line in progress, compared against textlenght.
	/// </summary>
	[SerializeField] int currenttextlenght;
	[SerializeField] int textlenght;
	[SerializeField] GameObject maintextobject;
	[SerializeField] GameObject nextbutton;
	[SerializeField] int eventPos;
	[SerializeField] GameObject Charname;
	[SerializeField] GameObject FadeOut;
	
	// Update is called once per frame
    void Update ()
    {
        // Refreshed every frame because WaitUntil re-checks its lambda each frame against this
        // field.
        textlenght = TextCreator.charCount;
    }
	
	// Use this for initialization
	void Start ()
    {
        StartCoroutine(EventStarter());
    }
	
	IEnumerator EventStarter()
	{

		yield return new WaitForSeconds(2.0f);
		fadeScreenIn.SetActive(false);
		charMC1.SetActive(true);
		// The first line starts 4 s into the scene: 2 s pass before the fade object is hidden, and
		// 2 s more before the text object appears.
		yield return new WaitForSeconds(2.0f);

		maintextobject.SetActive(true);
		textToSpeak = "A narrow passage leads into a sprawling area filled with discarded machinery, broken monitors, tangled cables, and forgotten components.";

		Textbox.GetComponent<TMP_Text>().text = textToSpeak;
		currenttextlenght = textToSpeak.Length;
		TextCreator.runTextPrint = true;

		yield return new WaitForSeconds(0.05f);

		yield return new WaitForSeconds(1.0f);
		charMC2.SetActive(true);
		yield return new WaitUntil(() => textlenght == currenttextlenght);
		
		yield return new WaitForSeconds(0.5f);
		nextbutton.SetActive(true);
		
		// Set after the button reappears, so the next press starts EventOne.
		eventPos = 1;

	}
	
	IEnumerator EventOne()
	{
		// Hiding the button first stops repeated presses from starting overlapping steps.
		nextbutton.SetActive(false);
		
		Textbox.SetActive(true);
		Charname.GetComponent<TMP_Text>().text = "MC";
		
		textToSpeak = "What was once useful has accumulated into heaps of technological waste, quietly revealing the cost of constant production.";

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
		
		// This line has 36 characters, so the button shows 0.5 s after charCount reaches 36.
		textToSpeak = "We gotta get out of this place quick";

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
	
	
	IEnumerator Eventend()
	{
		// eventPos is already 3 here, so the assignment keeps the step where it is.
		eventPos = 3;
		
		nextbutton.SetActive(false);
		Textbox.SetActive(true);
		
		FadeOut.SetActive(true);
		
		yield return new WaitForSeconds(2.0f);
		// Build index 15, the same destination as Chapter1p4AController.
		SceneManager.LoadScene(15);
	}
	

	public void NextButton()
	{
		// Each value starts one step. With eventPos at 3, NextButton leads to the fade-out and
		// scene load.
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
			StartCoroutine(Eventend());
		}

	}
	
}
