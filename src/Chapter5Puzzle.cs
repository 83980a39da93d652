/*
 * Runs an eight-piece slot puzzle. Start makes each tile's answer the slot with the same index.
 * ShuffleTiles deals the tiles so none begins in place. Each drop a tile reports comes into
 * PlaceTile, which moves or swaps tiles and locks any that land on their own slot. completedTiles
 * counts the locks, and reaching 8 loads the next scene. The clue button spends one of the lives
 * held by LifeManager to show the clue for three seconds; running out of lives fades out and loads
 * another scene, while puzzleFinished and gameOver stop further moves and life loss once either
 * outcome begins.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Chapter5Puzzle : MonoBehaviour
{
    [Header("Fadeout")]
    [SerializeField]
    private GameObject FadeOut;

    [Header("Clue")]
    public GameObject Clue;
    [SerializeField]
    private GameObject cluebutton;

    [Header("Life")]
    [SerializeField]
    private GameObject Heart1;
    [SerializeField]
    private GameObject Heart2;
    [SerializeField]
    private GameObject Heart3;

    [Header("Puzzle Slots - Correct Order, Left to Right")]
    public RectTransform[] slots;

    [Header("Puzzle Tiles - Correct Order, Left to Right")]
    public Chapter5PuzzleTile[] tiles;

    [Header("Completion Screen")]
    public GameObject completionScreen;

    /// <summary>
    /// Number of tiles locked so far; only CheckTilePosition raises it, and only once per tile,
    /// because locked tiles are skipped there.
    /// </summary>
    private int completedTiles;
    private bool puzzleFinished;
    private bool gameOver;
    /// <summary>
    /// Handle of the running clue timer, kept so a new press can stop it and restart the full three
    /// seconds.
    /// </summary>
    private Coroutine clueShown;

    private void Start()
    {
        // Hearts are drawn from LifeManager before validation, so they show even when the slot or
        // tile setup is rejected.
        UpdateLifeDisplay();
        if (slots == null || tiles == null || slots.Length != 8 || tiles.Length != 8)
        {
            Debug.LogError("Assign exactly 8 slots and 8 tiles!");
            return;
        }

        if (completionScreen != null)
        {
            completionScreen.SetActive(false);
        }

        for (int i = 0; i < tiles.Length; i++)
        {
            if (tiles[i] == null || slots[i] == null)
            {
                Debug.LogError("A tile or slot is missing!");
                return;
            }

            // Index i becomes both the tile's answer and its current slot, so the inspector order
            // of tiles and slots defines the solution.
            tiles[i].Initialize(this, i);
        }

        ShuffleTiles();
    }

    private void ShuffleTiles()
    {
        int[] positions = new int[8];

        for (int i = 0; i < 8; i++)
        {
            positions[i] = i;
        }

        bool valid = false;

        // Fisher–Yates shuffle, repeated until no entry equals its own index, so no tile starts in
        // its answer slot and none is locked at the start; about 37% of shuffles of 8 pass, so
        // this averages under three passes.
        while (!valid)
        {
            for (int i = positions.Length - 1; i > 0; i--)
            {
                // The integer overload of Random.Range excludes the upper bound, so this picks
                // from 0 to i inclusive.
                int random = Random.Range(0, i + 1);

                int temp = positions[i];
                positions[i] = positions[random];
                positions[random] = temp;
            }

            valid = true;

            for (int i = 0; i < 8; i++)
            {
                if (positions[i] == i)
                {
                    valid = false;
                    break;
                }
            }
        }

        for (int i = 0; i < 8; i++)
        {
            // Tile i goes to slot positions[i]; for example, positions[0] = 3 places the first
            // tile in the fourth slot and records 3 as its current index.
            tiles[i].SnapToSlot(slots[positions[i]], positions[i]);
        }

        Debug.Log("Chapter 5 tiles successfully scrambled!");
    }

    public void PlaceTile(Chapter5PuzzleTile tile, Vector2 screenPosition, Camera eventCamera)
    {
        if (puzzleFinished || tile.isLocked)
        {
            return;
        }

        int targetSlotIndex = -1;

        // The first slot whose rectangle contains the drop point wins; a drop outside every slot
        // sends the tile back to where it was.
        for (int i = 0; i < slots.Length; i++)
        {
            if (RectTransformUtility.RectangleContainsScreenPoint(slots[i], screenPosition, eventCamera))
            {
                targetSlotIndex = i;
                break;
            }
        }

        if (targetSlotIndex == -1)
        {
            tile.ReturnToCurrentSlot();
            return;
        }

        int oldSlotIndex = tile.currentSlotIndex;

        if (targetSlotIndex == oldSlotIndex)
        {
            tile.ReturnToCurrentSlot();
            return;
        }

        Chapter5PuzzleTile tileInTargetSlot = null;

        // Finds the tile now sitting in the target slot, if there is one.
        foreach (Chapter5PuzzleTile otherTile in tiles)
        {
            if (otherTile != tile && otherTile.currentSlotIndex == targetSlotIndex)
            {
                tileInTargetSlot = otherTile;
                break;
            }
        }

        if (tileInTargetSlot != null && tileInTargetSlot.isLocked)
        {
            tile.ReturnToCurrentSlot();
            Debug.Log("That slot is locked!");
            return;
        }

        if (tileInTargetSlot != null)
        {
            // The displaced tile moves into the dragged tile's old slot, so a drop is a swap and
            // each slot keeps one tile.
            tileInTargetSlot.SnapToSlot(slots[oldSlotIndex], oldSlotIndex);
            Debug.Log("Swapped " + tile.name + " with " + tileInTargetSlot.name);
        }

        tile.SnapToSlot(slots[targetSlotIndex], targetSlotIndex);

        // Both moved tiles are checked because a swap can put either one in its answer slot; tiles
        // in slots 2 and 5 whose answers are 5 and 2 both lock in a single drop.
        CheckTilePosition(tile);

        if (tileInTargetSlot != null)
        {
            CheckTilePosition(tileInTargetSlot);
        }

        if (completedTiles == 8)
        {
            PuzzleComplete();
        }
    }

    private void CheckTilePosition(Chapter5PuzzleTile tile)
    {
        if (tile.isLocked)
        {
            return;
        }

        if (tile.currentSlotIndex == tile.correctSlotIndex)
        {
            tile.LockTile(slots[tile.correctSlotIndex]);

            completedTiles++;

            Debug.Log(tile.name + " locked correctly! " + completedTiles + "/8");
        }
    }

    public void cluebuttonPressed()
    {
        // With no lives left a press does nothing; otherwise a life is spent before the clue
        // appears.
        if (LifeManager.Instance.Lives <= 0) return;

        LoseLife();

        if (!gameOver)
        {
            if (clueShown != null) StopCoroutine(clueShown);
            clueShown = StartCoroutine(EventA());
        }
    }

    private IEnumerator EventA()
    {
        Clue.SetActive(true);

        yield return new WaitForSeconds(3);

        Clue.SetActive(false);
    }

    public void UpdateLifeDisplay()
    {
        // Each heart shows while lives reach its rank, so 2 lives shows Heart1 and Heart2 and
        // hides Heart3.
        Heart1.SetActive(LifeManager.Instance.Lives >= 1);
        Heart2.SetActive(LifeManager.Instance.Lives >= 2);
        Heart3.SetActive(LifeManager.Instance.Lives >= 3);
    }

    public void LoseLife()
    {
        if (gameOver || puzzleFinished) return;

        LifeManager.Instance.LoseLife();

        UpdateLifeDisplay();

        if (LifeManager.Instance.Lives <= 0)
        {
            // Setting gameOver stops LoseLife from running again during the two-second fade.
            gameOver = true;
            StartCoroutine(EventGameOver());
        }
    }

    private IEnumerator EventGameOver()
    {
        FadeOut.SetActive(true);

        yield return new WaitForSeconds(2);

        SceneManager.LoadScene(38);
    }

    private void PuzzleComplete()
    {
        if (puzzleFinished)
        {
            return;
        }

        // Set first so later drops and life loss are ignored.
        puzzleFinished = true;

        SceneManager.LoadScene(34);

        Debug.Log("CHAPTER 5 PUZZLE COMPLETED!");

        if (completionScreen != null) 
        {
            completionScreen.SetActive(true);
        }
    }
}
