/*
 * Drives the late-game puzzles and endings through a scripted Session, checking board order, life
 * loss, clue timing and which scene each path loads. Each test starts a Session with setup
 * commands such as LoseLife and LoadLevel, then issues clicks, drags or button presses through Do
 * and reads state back through Look, Session.Active and LifeManager.Instance.Lives. Scene changes
 * are detected in the text Do returns, which contains lines like "scene 7". Lives live on the
 * static LifeManager.Instance, so a test that needs fewer lives calls LoseLife before loading its
 * level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PuzzleTests
{
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void PictureTilesStartShuffledSwapInPairsAndCompleteToSceneSeven(bool fadeAssigned)
    {
        Session game = new Session("LoadLevel 6");
        // With FadeOut cleared, the test checks that completion still reaches scene 7 when no fade
        // is assigned.
        if (!fadeAssigned) Scenes.Set(Session.Get<PictureReconstructionPuzzle>("PictureReconstructionPuzzle"), "FadeOut", null);
        var board = game.Look("puzzleBoard");
        Assert.All(board, tile => Assert.Equal("tileBack", tile.sprite));
        // Sixteen tiles in name order would be an unshuffled board, so at least one tile must
        // start out of place.
        Assert.NotEqual(Enumerable.Range(0, 16).Select(i => "Tile" + i), board.Select(tile => tile.name));

        string first = board[0].name, second = board[1].name;
        game.Do("click " + first);
        Assert.Equal("frontSprite", game.Look("puzzleBoard")[0].sprite);
        // A second click on the same tile deselects it without counting a move.
        Assert.DoesNotContain("Moves", game.Do("click " + first));
        Assert.Contains("movesText: Moves: 1", game.Do("click " + second));
        board = game.Look("puzzleBoard");
        // A swap exchanges board positions, so positions 0 and 1 now hold second and first.
        Assert.Equal((second, first), (board[0].name, board[1].name));

        string printed = "";
        // Walks positions 0 to 15 and swaps the tile that belongs at each position into place,
        // like a selection sort, stopping once scene 7 has been printed.
        for (int i = 0; i < 16 && !printed.Contains("scene 7\n"); i++)
        {
            board = game.Look("puzzleBoard");
            if (board[i].name != "Tile" + i) printed += game.Do("click " + board[i].name, "click Tile" + i);
        }
        Assert.Contains("Picture Puzzle Completed!", printed);
        Assert.Contains("scene 7\n", printed);
    }

    [Fact]
    public void PictureClueCostsALifeShowsForThreeSecondsAndTheLastLifeEndsTheGame()
    {
        Session game = new Session("LoadLevel 6");
        // The clue is hidden first so the test can see that the button shows it.
        Player.Find("Clue").SetActive(false);
        Session.Get<ProloguePuzzle>("ProloguePuzzle").cluebuttonPressed();
        Assert.True(Session.Active("Clue"));
        // Lives drop from 3 to 2 and the third heart is hidden.
        Assert.Equal(2, LifeManager.Instance.Lives);
        Assert.False(Session.Active("Heart3"));
        // After 2.9 seconds the clue is still up and after 3.1 seconds it is gone, so it shows for
        // about three seconds.
        Session.Run(2.9f);
        Assert.True(Session.Active("Clue"));
        Session.Run(0.2f);
        Assert.False(Session.Active("Clue"));

        Assert.Contains("livesText: Lives: 1", game.Do("cluebuttonPressed"));
        // Spending the last life loads scene 38, the bad ending tested further down.
        Assert.Contains("scene 38\n", game.Do("cluebuttonPressed"));
    }

    [Fact]
    public void ClueWithNoLivesLeftDoesNothing()
    {
        // Three LoseLife calls leave zero lives before the level loads.
        Session game = new Session("LoseLife", "LoseLife", "LoseLife", "LoadLevel 6");
        Player.Find("Clue").SetActive(false);
        Assert.Equal("", game.Do("cluebuttonPressed"));
        Assert.False(Session.Active("Clue"));
    }

    [Fact]
    public void ReportQuizSwitchesTabsCountsEachMatchOnceAndCompletesToSceneTwentySeven()
    {
        Session game = new Session("LoadLevel 26");
        Chapter4p3AController quiz = Session.Get<Chapter4p3AController>("Chapter4p3AController");
        // Presses Next up to 20 times, waiting 5 seconds each, until the life system appears, and
        // the next button stays hidden after each press.
        for (int i = 0; i < 20 && !Session.Active("Lifesystem"); i++)
        {
            quiz.NextButton();
            Assert.False(Session.Active("nextbutton"));
            Session.Run(5);
        }
        Assert.True(Session.Active("Lifesystem"));
        game.Do("answerbutton");
        // Each tab button shows its own background and hides the other two.
        Assert.Equal((true, false, false), (Session.Active("Chngbg3"), Session.Active("Chngbg"), Session.Active("Chngbg2")));
        game.Do("reportbutton");
        Assert.Equal((true, false, false), (Session.Active("Chngbg"), Session.Active("Chngbg2"), Session.Active("Chngbg3")));
        game.Do("cluebutton");
        Assert.Equal((true, false, false), (Session.Active("Chngbg2"), Session.Active("Chngbg"), Session.Active("Chngbg3")));

        game.Do("answerbutton");
        // A wrong answer costs a life, 3 to 2, and leaves the clue tab showing.
        Assert.Contains("livesText: Lives: 2", game.Do("wronganswerwaste"));
        Assert.Equal((true, false), (Session.Active("Chngbg2"), Session.Active("Chngbg3")));

        // Choosing the same correct answer twice still counts once.
        game.Do("correctenergy", "correctenergy");
        Assert.Equal(1, quiz.correctAnswers);
        // Two of the three correct answers bring no closing text, and the third does.
        Assert.DoesNotContain("Textbox", game.Do("correctwaste"));
        Assert.Contains("Textbox: You step away from the terminal.", game.Do("correctcooling"));
        game.NextUntil("scene 27\n");
    }

    [Fact]
    public void ReportQuizLastLifeLostLoadsTheBadEnding()
    {
        Session game = new Session("LoadLevel 26");
        // Three wrong answers spend all three starting lives.
        game.NextUntilShown("Lifesystem");
        Assert.Contains("scene 38\n", game.Do("wronganswerenergy", "wronganswercooling", "wronganswerwaste"));
    }

    [Fact]
    public void ChapterFiveTilesSwapReturnLockAndCompleteToSceneThirtyFour()
    {
        Session game = new Session("LoadLevel 33");
        // Place reads a board item's position string by its name.
        string Place(string name) => game.Look("Board").Single(item => item.name == name).position;

        string before = Place("Tile1");
        // Dropping a tile on something that is not a slot puts it back where it started.
        game.Do("drag Tile1 Clue");
        Assert.Equal(before, Place("Tile1"));

        string other = Enumerable.Range(0, 8).Select(i => "Tile" + i).Single(tile => Place(tile) == Place("Slot1"));
        string target = other == "Tile0" ? "Slot2" : "Slot0";
        string occupant = Enumerable.Range(0, 8).Select(i => "Tile" + i).Single(tile => Place(tile) == Place(target));
        // If Tile1 already sits on target, the swap check is skipped.
        if (occupant != "Tile1")
        {
            Assert.Contains("Swapped Tile1 with " + occupant, game.Do("drag Tile1 " + target));
            // Tile1 takes the target's spot and the occupant takes Tile1's old spot.
            Assert.Equal((Place(target), before), (Place("Tile1"), Place(occupant)));
        }

        // Once Tile1 is locked in Slot1, a drop onto Slot1 is refused and the dragged tile stays
        // put.
        Assert.Contains("Tile1 locked correctly!", game.Do("drag Tile1 Slot1"));
        string moved = Place(other);
        Assert.Contains("That slot is locked!", game.Do("drag " + other + " Slot1"));
        Assert.Equal(moved, Place(other));

        string printed = "";
        for (int i = 0; i < 8; i++) printed += game.Do("drag Tile" + i + " Slot" + i);
        Assert.Contains("scene 34\n", printed);
    }

    [Fact]
    public void ChapterFiveHeartsShowTheLivesCarriedInAndTheLastLifeEndsTheGame()
    {
        Session game = new Session("LoseLife", "LoadLevel 33");
        // Two lives carried in show Heart2 with Heart3 hidden.
        Assert.Equal((true, false), (Session.Active("Heart2"), Session.Active("Heart3")));
        Player.Find("Clue").SetActive(false);
        Session.Get<Chapter5Puzzle>("Chapter5Puzzle").cluebuttonPressed();
        Assert.True(Session.Active("Clue"));
        Assert.Equal(1, LifeManager.Instance.Lives);
        Assert.False(Session.Active("Heart2"));
        Assert.Contains("scene 38\n", game.Do("cluebuttonPressed"));
    }

    [Theory]
    [InlineData(3, "congrats you havent consumed any of PIP's recources")]
    [InlineData(2, "You have used PIP once so you used 39.98 million kwh of energy")]
    [InlineData(1, "You have used PIP twice so you have consumed 279.86 million kwh of energy")]
    public void EndingReportsTheLivesLeftThenReturnsToTheMenu(int lives, string report)
    {
        Session game = new Session();
        // Calls LoseLife 3 - lives times, so lives 1 means two calls.
        for (int i = lives; i < 3; i++) game.Do("LoseLife");
        game.Do("LoadLevel 37");
        game.NextUntil("Textbox: " + report);
        game.NextUntilShown("PathAbutton");
        Assert.Contains("scene 0\n", game.Do("PathAButtonPressed"));
        // Returning to the menu leaves the life count unchanged.
        Assert.Equal(lives, LifeManager.Instance.Lives);
    }

    [Fact]
    public void BadEndingPlaysItsLinesThenReturnsToTheMenu()
    {
        Session game = new Session("LoadLevel 38");
        game.NextUntil("Textbox: Consider what your convenience costs.");
        game.NextUntilShown("PathAbutton");
        Assert.Contains("scene 0\n", game.Do("PathAButtonPressed"));
    }

    [Fact]
    public void ResetLivesGivesTheStartingLivesBack()
    {
        Session game = new Session("LoseLife", "LoseLife");
        // After two losses, ResetLives restores the count to 3.
        Assert.Contains("livesText: Lives: 3", game.Do("ResetLives"));
    }
}
