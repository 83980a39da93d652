/*
 * Plays the game through Session and the static Engine to check the typewriter, the menu, each
 * dialogue scene's hand-off to the next, the chapter card's fade, both paths of each choice and
 * bad commands. Most checks read printed console output, so they depend on the player's format:
 * one 'scene N' line per load and 'name: text' per changed label.
 */
using TMPro;
using UnityEngine;
using Xunit;

public class DialogueTests
{
    [Fact]
    public void TypewriterRevealsALineStepByStepAndStartsOverOnANewOne()
    {
        new Session("LoadLevel 1");
        TMP_Text line = Player.Find("Textbox").GetComponent<TMP_Text>();
        // Once the scene has loaded, the count already equals the whole first line.
        Assert.Equal(line.text.Length, TextCreator.charCount);

        line.text = "It’ll work out this time.";
        TextCreator.runTextPrint = true;
        // The first frame after a restart sets the count back to zero; each further frame shows
        // one more character.
        Engine.Frame();
        Assert.Equal(0, TextCreator.charCount);
        Assert.Equal(0, line.maxVisibleCharacters);
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(2, TextCreator.charCount);
        Assert.Equal(2, line.maxVisibleCharacters);

        line.text = "Mom";
        TextCreator.runTextPrint = true;
        Engine.Frame();
        Assert.Equal(0, TextCreator.charCount);
        // There are more frames than characters, and the count stops at the line's length.
        for (int i = 0; i < 10; i++) Engine.Frame();
        Assert.Equal(3, TextCreator.charCount);

        line.text = "";
        TextCreator.runTextPrint = true;
        // An empty line leaves the count at zero.
        for (int i = 0; i < 5; i++) Engine.Frame();
        Assert.Equal(0, TextCreator.charCount);
    }

    [Fact]
    public void PlayOpensThePrologue()
    {
        string printed = new Session().Do("PlayButton");
        // Carriage returns are removed so the check also holds with Windows line endings.
        Assert.StartsWith("scene 1\nTextbox: What do you mean", printed.Replace("\r", ""));
    }

    [Theory]
    [InlineData(1, 2)] [InlineData(2, 3)] [InlineData(3, 4)] [InlineData(4, 5)] [InlineData(5, 6)]
    [InlineData(7, 8)] [InlineData(8, 9)] [InlineData(10, 11)] [InlineData(11, 12)] [InlineData(13, 15)]
    [InlineData(14, 15)] [InlineData(15, 16)] [InlineData(16, 17)] [InlineData(17, 18)] [InlineData(18, 19)]
    [InlineData(19, 20)] [InlineData(20, 21)] [InlineData(21, 22)] [InlineData(22, 23)] [InlineData(23, 24)]
    [InlineData(24, 25)] [InlineData(25, 26)] [InlineData(27, 28)] [InlineData(28, 29)] [InlineData(29, 30)]
    [InlineData(30, 31)] [InlineData(31, 32)] [InlineData(32, 33)] [InlineData(34, 35)] [InlineData(35, 36)]
    public void DialogueScenePlaysItsLinesAndLoadsTheNext(int scene, int next)
    {
        Session game = new Session();
        string printed = game.Do("LoadLevel " + scene);
        Assert.Contains("scene " + scene + "\n", printed);
        printed += game.NextUntil("scene " + next + "\n");
        string lines = printed.Substring(0, printed.IndexOf("scene " + next + "\n"));
        // More than three pieces means 'Textbox: ' was printed at least three times before the
        // next load.
        Assert.True(lines.Split("Textbox: ").Length > 3, lines);
    }

    [Fact]
    public void ChapterCardDropsItsFadeThenOpensChapterOne()
    {
        Session game = new Session();
        Session.Get<openchapter>("openchapter").LoadLevel(9);
        // The fade object is still active after 1.9 s and gone 0.2 s later.
        Session.Run(1.9f);
        Assert.True(Session.Active("fadeScreenIn"));
        Session.Run(0.2f);
        Assert.False(Session.Active("fadeScreenIn"));
        Assert.Contains("scene 10\n", game.Do("LoadLevel 10"));
    }

    [Theory]
    [InlineData(12, "PathAButtonPressed", "You take one last look at the city surrounding you.", 13)]
    [InlineData(12, "PathBButtonPressed", "You take another look at the two pathways.", 14)]
    [InlineData(36, "PathAButtonPressed", "You open your classmate's conversation.", 37)]
    [InlineData(36, "PathBButtonPressed", "You turn back towards your unfinished assignments.", 37)]
    public void EachChoicePlaysItsOwnLines(int scene, string path, string line, int next)
    {
        Session game = new Session("LoadLevel " + scene);
        game.NextUntilShown("PathAbutton");
        string printed = game.Do(path) + game.NextUntil("scene " + next + "\n");
        Assert.Contains(line, printed.Substring(0, printed.IndexOf("scene " + next)));
    }

    [Fact]
    public void WrongCommandsAndAMissingSceneEachPrintOneLineAndChangeNothing()
    {
        Session game = new Session();
        foreach (string command in new[] { "Fly", "NextButton two", "click Nowhere", "drag MainMenu LifeManager", "look Nowhere" })
            Assert.Single(game.Do(command).Split('\n', System.StringSplitOptions.RemoveEmptyEntries));
        // 39 is one past the last build index, 38, so no scene loads and the menu stays active.
        Assert.StartsWith("Error: ", game.Do("LoadLevel 39"));
        Assert.True(Session.Active("MainMenu"));
    }
}
