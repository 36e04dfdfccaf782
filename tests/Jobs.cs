/*
 * Tests the built example host by running it as a child process, feeding it frames as input lines
 * and comparing all of its output with text built from the constants. InMainLevel hovers and
 * clicks txt_Play first, then keeps only the output after the switch to mainLevel, so the
 * pause-menu tests see only that level's frames. LoadGame is tested directly instead, with Console
 * output captured.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class Jobs
{
    const string Gold = "RGBA(0.686, 0.525, 0.204, 1.000)\n", White = "RGBA(1.000, 1.000, 1.000, 1.000)\n";
    const string Box = "Box \"\" (870, 60, 432, 648)\n";
    const string Options = "Box \"Options\" (558, 224, 250, 280)\nButton \"Main Menu\" (608, 274, 150, 30)\n"
        + "Button \"Settings\" (608, 324, 150, 30)\nButton \"Resume\" (608, 374, 150, 30)\nButton \"Quit\" (608, 424, 150, 30)\n";
    const string Dialog = "Box \"Do you really want to quit?\" (583, 309, 200, 380)\n"
        + "Button \"No, resume game\" (608, 339, 150, 30)\nButton \" Yes, quit\" (608, 389, 150, 30)\n";

    static string Run(string input)
    {
        using Process example = Process.Start(new ProcessStartInfo("dotnet", "example.dll")
            { RedirectStandardInput = true, RedirectStandardOutput = true });
        // The trailing newline adds one more, empty frame, and the expected outputs include what
        // it draws. Closing input makes ReadLine return null, so the host exits and ReadToEnd can
        // finish.
        example.StandardInput.Write(input + "\n");
        example.StandardInput.Close();
        return example.StandardOutput.ReadToEnd();
    }

    /// <summary>
    /// Index 1 is everything printed after the level line, so the hover and click frames that lead
    /// there are dropped.
    /// </summary>
    static string InMainLevel(string input) => Run("hover txt_Play\nclick\n" + input).Split("level mainLevel\n")[1];

    /// <summary>
    /// The hover frame prints the name with Gold; the click frame then prints the result.
    /// </summary>
    [Theory]
    [InlineData("txt_Play", "level mainLevel\n")]
    [InlineData("txt_Instructions", Box)]
    [InlineData("txt_Credits", Box)]
    [InlineData("txt_Quit", "quit\n")]
    public void ClickOnMenuText(string text, string result) =>
        Assert.Equal(text + " " + Gold + result, Run($"hover {text}\nclick"));

    /// <summary>
    /// "mouse 0 0" is the top-left corner, because y = 768 - 0 = 768 after the host's flip.
    /// </summary>
    [Theory]
    [InlineData("key p")]
    [InlineData("mouse 0 0")]
    public void PPausesAndShowsOptionsTopLeftCornerShowsThem(string input) =>
        Assert.Equal(Options + "timeScale 0\n", InMainLevel(input));

    /// <summary>
    /// Frames: key p, mouse, click, then the empty one. Each y lands 6 px inside a button 2 px
    /// right of its edge; for example, 380 - 374 = 6 &lt; 30 hits Resume at (608, 374, 150, 30),
    /// and 280 hits Main Menu.
    /// </summary>
    [Theory]
    [InlineData(380, "timeScale 1\n")]
    [InlineData(330, "timeScale 1\n")]
    [InlineData(280, "timeScale 1\nlevel 0\n")]
    [InlineData(430, Dialog + Dialog)]
    public void OptionsButtons(int y, string after) =>
        Assert.Equal(Options + "timeScale 0\n" + Options + Options + after, InMainLevel($"key p\nmouse 610 {y}\nclick\n"));

    /// <summary>
    /// The dialog buttons start at 339 and 389, so 345 hits "No, resume game" and 395 hits " Yes,
    /// quit".
    /// </summary>
    [Theory]
    [InlineData(345, "timeScale 1\n")]
    [InlineData(395, "closing\nquit\n")]
    public void EscapeAsksToQuit(int y, string after) =>
        Assert.Equal(Dialog + "timeScale 0\n" + Dialog + Dialog + after, InMainLevel($"key escape\nmouse 610 {y}\nclick\n"));

    [Fact]
    public void LoadGamePrintsLoadingThenWaitsThreeSeconds()
    {
        var printed = new StringWriter();
        Console.SetOut(printed);
        // MoveNext runs each coroutine up to its first yield, which must be a three-second wait
        // after it prints "loading".
        foreach (IEnumerator load in new[] { new GUI_Menu().LoadGame(), new PauseMenu().LoadGame() })
            Assert.True(load.MoveNext() && ((WaitForSeconds)load.Current).seconds == 3);
        Assert.Equal("loading\nloading\n", printed.ToString());
    }

    /// <summary>
    /// The clicks, before hovering and after leaving, print nothing; the bare hover prints White.
    /// </summary>
    [Fact]
    public void HoverTurnsMenuTextGoldThenWhiteAndClicksOffItDoNothing() =>
        Assert.Equal("txt_Play " + Gold + "txt_Play " + White, Run("click\nhover txt_Play\nhover\nclick"));

    /// <summary>
    /// Three clicks follow, yet the Box is drawn in only two frames.
    /// </summary>
    [Fact]
    public void SecondClickOrLeavingHidesInstructions() =>
        Assert.Equal("txt_Instructions " + Gold + Box + Box + "txt_Instructions " + White,
            Run("hover txt_Instructions\nclick\nclick\nclick\nhover"));

    /// <summary>
    /// After Escape, pressing p draws the dialog again without changing timeScale.
    /// </summary>
    [Theory]
    [InlineData("p", Options + "timeScale 0\ntimeScale 1\n")]
    [InlineData("escape", Dialog + "timeScale 0\n" + Dialog)]
    public void PClosesOptionsButNotTheQuitDialog(string key, string shown) =>
        Assert.Equal(shown, InMainLevel($"key {key}\nkey p"));
}
