/*
 * Runs one scripted dialogue scene as a chain of coroutines, one for each line of text, and ends
 * by fading out and loading another scene. Start launches the opening line. After that, every
 * click routed to NextButton starts the coroutine that matches the current eventPos. Each
 * coroutine writes its text into the shared Textbox, asks the static TextCreator to print it, and
 * waits until TextCreator.charCount (copied into textlenght every frame) equals the string's
 * length. It then shows the next button and moves eventPos forward, so lines can only play in
 * order and one at a time.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Scene controller MonoBehaviour whose whole state is eventPos plus the two length fields; the
/// scene objects it toggles are all assigned in the Inspector.
/// </summary>
public class Chapter3p2AController : MonoBehaviour
{
   /// <summary>
   /// Scene objects set from the Inspector: the intro fade, two character images, and the text
   /// GameObject whose TMP_Text component receives every line; charaAnim is not touched by any
   /// method here.
   /// </summary>
   public GameObject fadeScreenIn,
   charMC1,
   charaAnim,
   charMC2,
   Textbox;

   /// <summary>
   /// Holds the line currently being shown; its Length becomes the target that the print wait
   /// compares against.
   /// </summary>
   [SerializeField] private string textToSpeak;
   /// <summary>
   /// currenttextlenght is the length of the current line and textlenght is the printer's running
   /// character count; a line counts as finished only when the two are exactly equal.
   /// </summary>
   [SerializeField] private int currenttextlenght, textlenght;
   /// <summary>
   /// maintextobject is switched on once, in the opening sequence; nextbutton is hidden while a
   /// line prints and shown again once it has finished.
   /// </summary>
   [SerializeField] private GameObject maintextobject,
   nextbutton;
   /// <summary>
   /// Step counter read by NextButton; each coroutine sets it to the next step only after its own
   /// line has finished, so a click made mid-print cannot skip ahead.
   /// </summary>
   [SerializeField] private int eventPos;
   /// <summary>
   /// Charname is the speaker label that each line after the first rewrites; FadeOut is switched on
   /// only at the very end.
   /// </summary>
   [SerializeField] private GameObject Charname,
   FadeOut;

   /// <summary>
   /// Polls the printer every frame so the WaitUntil lambdas, which read this field, see a fresh
   /// count.
   /// </summary>
   private void Update()
   {
     // A plain copy of a static counter owned by TextCreator; nothing in this class writes
     // charCount itself.
     textlenght = TextCreator.charCount;
   }

   /// <summary>
   /// Kicks off the opening sequence; everything after it is driven by clicks on the next button.
   /// </summary>
   private void Start()
   {
     StartCoroutine(EventStarter());
   }

   /// <summary>
   /// Opening sequence: a 2-second hold, then the intro fade is removed and the first character
   /// appears, then another 2 seconds pass before the first narration line prints, so about 4
   /// seconds go by before any text.
   /// </summary>
   IEnumerator EventStarter()
   {
     yield return new WaitForSeconds(2.0f);
     // Hides the fade-in object outright rather than animating it; any fade animation has to
     // finish inside the 2-second wait above.
     fadeScreenIn.SetActive(false);
     charMC1.SetActive(true);
     yield return new WaitForSeconds(2.0f);
     // The text area stays hidden through the intro and is enabled once here; later steps only
     // re-enable Textbox.
     this.maintextobject.SetActive(true);
     // Charname is not set for this first line, so the label shows whatever text the scene object
     // starts with.
     this.textToSpeak = "You and PIP-04 continue through the area. Unlike the earlier piles, this section seems to have been sorted.";
       // The whole string is placed in the text component at once; the gradual reveal is left to
       // TextCreator, which is signalled just below.
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       // Records the target count; for example, a 9-character line makes the wait below release
       // once charCount reaches 9.
       this.currenttextlenght = this.textToSpeak.Length;
       // Static flag read by TextCreator; it must be set after the text is assigned, or the
       // printer could start on the previous line's text.
       TextCreator.runTextPrint = true;
       // Together with the next wait this is a 1.05-second pause, so the length comparison never
       // runs in the same frame that printing was requested.
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       // Releases only on exact equality; the lambda reads the field, so it sees the value Update
       // copies each frame rather than a value captured when the wait began.
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       // The button appears half a second after the text completes, and it is the only way
       // forward, since NextButton is the sole place that starts the next coroutine.
       nextbutton.SetActive(true);
       // Set last, after the button is visible; NextButton checks this value, so the next click
       // starts EventOne.
       eventPos = 1;
   }

   /// <summary>
   /// First of the numbered dialogue steps; EventOne through EventTwentyEight all repeat the same
   /// sequence and differ only in speaker label, text, the eventPos they set, and, in EventFourteen
   /// and EventFifteen, the charMC2 toggle.
   /// </summary>
   IEnumerator EventOne()
   {
     // Runs inside the click itself, because StartCoroutine executes the body up to its first
     // yield at once, so the button disappears before a second click can arrive.
     nextbutton.SetActive(false);
     // Re-enabled on every step so the line is visible even if something else switched the text
     // object off.
     Textbox.SetActive(true);
     // The label is written before the text so speaker and line change together; the names used
     // are plain display strings.
     Charname.GetComponent<TMP_Text>().text = "PIP";
     this.textToSpeak = "Screens are separated from circuit boards, metal casings are stacked together, and smaller components are placed inside containers.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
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
     // The same pattern with a different speaker; alternating this label string is all that marks
     // who is talking.
     Charname.GetComponent<TMP_Text>().text = "MC";
     this.textToSpeak = "At least somebody’s trying to organize this mess.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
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
     // Steps that change only the label and text behave exactly like EventOne; copy one of them
     // when adding a line.
     Charname.GetComponent<TMP_Text>().text = "PIP-04";
     this.textToSpeak = "These components may be undergoing material recovery.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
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
     // A short line: "Recovery?" is 9 characters, so currenttextlenght is 9 and the step waits
     // about 1.05 seconds plus typing time, then 0.5 seconds more, before the button returns.
     this.textToSpeak = "Recovery?";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 5;
   }

   IEnumerator EventFive()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "PIP-04";
     this.textToSpeak = "The process of retrieving usable materials or components from discarded electronics.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 6;
   }

   IEnumerator EventSix()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "PIP-04";
     this.textToSpeak = "These may be used in the production of new devices.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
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
     this.textToSpeak = "So they get another chance at being useful?";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 8;
   }

   IEnumerator EventEight()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "PIP-04";
     this.textToSpeak = "In a manner of speaking.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 9;
   }

   IEnumerator EventNine()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     // Narration is shown under the "MC" label here, because the label is always set explicitly
     // and is never cleared for narration.
     this.textToSpeak = "You look at the dismantled machines. Their original forms are almost impossible to recognize now.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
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
     this.textToSpeak = "It’s kind of like reincarnation.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 11;
   }

   IEnumerator EventEleven()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "PIP-04";
     this.textToSpeak = "Reincarnation?";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 12;
   }

   IEnumerator EventTwelve()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     this.textToSpeak = "Yeah. Something gets taken apart, then its pieces become part of something else.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 13;
   }

   IEnumerator EventThirteen()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     this.textToSpeak = "It doesn’t really disappear. It just… becomes something different.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 14;
   }

   /// <summary>
   /// Adds charMC2 in the middle of the line; it stays visible through the click and is removed by
   /// EventFifteen.
   /// </summary>
   IEnumerator EventFourteen()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     this.textToSpeak = "PIP-04’s screen displays a loading symbol.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       // Placed after the 1.05-second pause and before the length wait, so the image appears while
       // the line may still be typing rather than after it finishes.
       charMC2.SetActive(true);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 15;
   }

   IEnumerator EventFifteen()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     // Turns off the image shown during the previous step; if this step is reordered or removed,
     // charMC2 stays on screen.
     charMC2.SetActive(false);
     Charname.GetComponent<TMP_Text>().text = "PIP-04";
     this.textToSpeak = "That is a possible analogy. The components of an obsolete device may be recovered and incorporated into new products.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 16;
   }

   IEnumerator EventSixteen()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     this.textToSpeak = "See? Even machines get second lives.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 17;
   }

   IEnumerator EventSeventeen()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "PIP-04";
     this.textToSpeak = "However, not all materials can be recovered indefinitely.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 18;
   }

   IEnumerator EventEighteen()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "PIP-04";
     this.textToSpeak = "Recycling processes may result in material loss, and certain components may be difficult or costly to process.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 19;
   }

   IEnumerator EventNineteen()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     this.textToSpeak = "So it’s not exactly a perfect cycle.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 20;
   }

   IEnumerator EventTwenty()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "PIP-04";
     this.textToSpeak = "Correct. The life cycle of electronic hardware does not always return to its starting point.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 21;
   }

   IEnumerator EventTwentyOne()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     this.textToSpeak = "You glance at the piles around you again.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 22;
   }

   /// <summary>
   /// One of the longer lines: currenttextlenght is the full Length, punctuation included, so the
   /// wait lasts until every character has printed.
   /// </summary>
   IEnumerator EventTwentyTwo()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     this.textToSpeak = "Some machines have been carefully dismantled. Others remain crushed beneath heavier equipment, their components scattered and exposed.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 23;
   }

   IEnumerator EventTwentyThree()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     // The ellipsis here is a single character, so it adds 1 to the length that the printer's
     // count must match.
     this.textToSpeak = "Then… What happens to the ones nobody can recover?";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 24;
   }

   IEnumerator EventTwentyFour()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "PIP-04";
     this.textToSpeak = "They may remain in storage or undergo disposal. Improper handling can also release hazardous substances into the surrounding environment.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 25;
   }

   /// <summary>
   /// The line is a lone "…" character, so Length is 1 and the step releases as soon as charCount
   /// reads 1.
   /// </summary>
   IEnumerator EventTwentyFive()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     this.textToSpeak = "…";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 26;
   }

   IEnumerator EventTwentySix()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     this.textToSpeak = "I guess being useful isn’t always enough to keep something around.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 27;
   }

   IEnumerator EventTwentySeven()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     this.textToSpeak = "PIP-04 does not respond.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 28;
   }

   /// <summary>
   /// The last spoken step sets eventPos to 29, which NextButton maps to Eventend instead of
   /// another line.
   /// </summary>
   IEnumerator EventTwentyEight()
   {
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     Charname.GetComponent<TMP_Text>().text = "MC";
     this.textToSpeak = "You continue walking.";
       this.Textbox.GetComponent<TMP_Text>().text = this.textToSpeak;
       this.currenttextlenght = this.textToSpeak.Length;
       TextCreator.runTextPrint = true;
       yield return new WaitForSeconds(0.05f);
       yield return new WaitForSeconds(1);
       yield return new WaitUntil(() => textlenght == currenttextlenght);
       yield return new WaitForSeconds(0.5f);
       nextbutton.SetActive(true);
       eventPos = 29;
   }

   /// <summary>
   /// Closing step: it prints no text, shows the fade-out, and after 2 seconds replaces the scene.
   /// </summary>
   IEnumerator Eventend()
   {
     // Pins the counter at 29, so a further click would start Eventend again rather than any
     // dialogue step.
     eventPos = 29;
     // Hiding the button here, before the first yield, means the click that triggered this step
     // cannot be repeated during the 2-second fade.
     nextbutton.SetActive(false);
     Textbox.SetActive(true);
     // FadeOut has 2 seconds before the load below, so any fade animation on it must fit in that
     // time.
     FadeOut.SetActive(true);
     yield return new WaitForSeconds(2);
     // Loads by build index, so the target depends on the order of scenes in Build Settings;
     // LoadScene in this form unloads the current scene, which ends any coroutines still running
     // here.
     SceneManager.LoadScene(21);
   }
   /// <summary>
   /// Public click handler, meant to be wired to the next button. It maps eventPos to one
   /// coroutine. The checks are independent ifs, but only one can match per call, because each
   /// coroutine changes eventPos only after its first yield. For example, with eventPos 3,
   /// EventThree starts and runs until its first wait, and eventPos stays 3 until that line
   /// finishes.
   /// </summary>
   public void NextButton()
    {
      // eventPos starts at 0 and becomes 1 only at the end of the opening sequence, so a click
      // before that starts nothing.
      if (eventPos == 1) { StartCoroutine(EventOne()); }
      if (eventPos == 2) { StartCoroutine(EventTwo()); }
      if (eventPos == 3) { StartCoroutine(EventThree()); }
      if (eventPos == 4) { StartCoroutine(EventFour()); }
      if (eventPos == 5) { StartCoroutine(EventFive()); }
      if (eventPos == 6) { StartCoroutine(EventSix()); }
      if (eventPos == 7) { StartCoroutine(EventSeven()); }
      if (eventPos == 8) { StartCoroutine(EventEight()); }
      if (eventPos == 9) { StartCoroutine(EventNine()); }
      if (eventPos == 10) { StartCoroutine(EventTen()); }
      if (eventPos == 11) { StartCoroutine(EventEleven()); }
      if (eventPos == 12) { StartCoroutine(EventTwelve()); }
      if (eventPos == 13) { StartCoroutine(EventThirteen()); }
      if (eventPos == 14) { StartCoroutine(EventFourteen()); }
      if (eventPos == 15) { StartCoroutine(EventFifteen()); }
      if (eventPos == 16) { StartCoroutine(EventSixteen()); }
      if (eventPos == 17) { StartCoroutine(EventSeventeen()); }
      if (eventPos == 18) { StartCoroutine(EventEighteen()); }
      if (eventPos == 19) { StartCoroutine(EventNineteen()); }
      if (eventPos == 20) { StartCoroutine(EventTwenty()); }
      if (eventPos == 21) { StartCoroutine(EventTwentyOne()); }
      if (eventPos == 22) { StartCoroutine(EventTwentyTwo()); }
      if (eventPos == 23) { StartCoroutine(EventTwentyThree()); }
      if (eventPos == 24) { StartCoroutine(EventTwentyFour()); }
      if (eventPos == 25) { StartCoroutine(EventTwentyFive()); }
      if (eventPos == 26) { StartCoroutine(EventTwentySix()); }
      if (eventPos == 27) { StartCoroutine(EventTwentySeven()); }
      if (eventPos == 28) { StartCoroutine(EventTwentyEight()); }
      // 29 is the final valid step; any other value, including 0 before the intro ends, makes the
      // click do nothing.
      if (eventPos == 29) { StartCoroutine(Eventend()); }
    }
}
