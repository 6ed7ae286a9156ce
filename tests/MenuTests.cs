/*
 * Drives the menu through Scene.Click and checks the Animator flags and the console lines it
 * leaves behind. xUnit builds a new MenuTests for each test, so each test starts from a freshly
 * built menu. Static state such as Input, Camera.main and the redirected console is shared across
 * tests.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    win1_script m = Scene.Build();

    /// <summary>
    /// A flag that was never set reads as false.
    /// </summary>
    bool Shown(GameObject window, string flag) => window.GetComponent<Animator>().GetBool(flag);

    [Fact]
    public void StartShowsMainWindowWithSound()
    {
        // The stub AudioSource prints "name plays clip", so capturing the console is how the test
        // sees the click sound.
        var output = new System.IO.StringWriter();
        System.Console.SetOut(output);
        Scene.Click(m, "start");
        Assert.False(Shown(m.logo, "logoShow"));
        Assert.True(Shown(m.win1, "win1Show") && Shown(m.uperWin, "uperShow"));
        Assert.Contains("butSound plays click", output.ToString());
    }

    /// <summary>
    /// Buttons do not open games in number order, and the "(Clone)" suffix comes from Instantiate.
    /// </summary>
    [Theory]
    [InlineData("menu0", "game4(Clone)")]
    [InlineData("menu1", "game2(Clone)")]
    [InlineData("menu2", "game6(Clone)")]
    [InlineData("menu3", "game5(Clone)")]
    [InlineData("menu4", "game3(Clone)")]
    [InlineData("menu5", "game1(Clone)")]
    public void MenuButtonOpensItsGame(string button, string game)
    {
        var window = m.game1.transform;
        // Nonzero values, so a match on the opened game cannot be a default of zero.
        window.position = window.localScale = new Vector3(1, 2, 3);
        Scene.Click(m, button);
        var opened = window.Find(game);
        Assert.Equal((window.position, window.localScale), (opened.position, opened.localScale));
        Assert.True(Shown(m.game1, "game1Show"));
        Assert.False(Shown(m.win1, "win1Show"));
    }

    [Theory]
    [InlineData("menu0", "game4(Clone)", true)]
    [InlineData("menu5", "game1(Clone)", false)]
    [InlineData("home", "none", false)]
    public void HomeClosesTheGame(string button, string game, bool stopped)
    {
        Scene.Click(m, button);
        var opened = m.game1.transform.Find(game);
        Scene.Click(m, "home");
        // For "menu5" the game1 clone has no "code" child, so the chain gives null, and null ==
        // false is false, matching stopped; "home" finds no clone at all and also gives false.
        Assert.Equal(stopped, opened?.Find("code")?.GetComponent<game4Script>().enabled == false);
        Assert.Null(m.game1.transform.Find(game));
        Assert.False(Shown(m.game1, "game1Show"));
        Assert.True(Shown(m.win1, "win1Show"));
    }

    [Fact]
    public void AboutShowsAndAClickElsewhereHidesIt()
    {
        Scene.Click(m, "about");
        Assert.True(Shown(m.AboutWin, "showSub"));
        // "nowhere" matches no button, so only Update sees the press.
        Scene.Click(m, "nowhere");
        Assert.False(Shown(m.AboutWin, "showSub"));
    }
}
