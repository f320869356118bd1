/*
 * Drives the menu through the example player's Start and Frame, with the console redirected into a
 * buffer so each test can compare what the frames wrote and then read prefs and static flags. The
 * constructor removes the saved prefs file and resets the flags before starting, so every test
 * sees default settings. Frames returns only the output of its own batch of input lines. A restart
 * is another Player.Start call, which reloads prefs from the file and runs Awake and Start again.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each test starts the menu as the example player does, from no saved prefs, and reads what the
// frames write. The tests share the console and the static flags, so they run one at a time.
public class MainMenuTests
{
    readonly StringWriter output = new StringWriter();
    mainmenu menu;

    public MainMenuTests()
    {
        // File.Delete does not throw when the file is absent; without it, PlayerPrefs.Load would
        // bring back settings saved by an earlier test.
        File.Delete(PlayerPrefs.path);
        // These flags are static, so a quit or play from an earlier test would otherwise carry
        // over.
        mainmenu.isQuit = mainmenu.isPlay = Application.hasQuit = false;
        // Redirecting before Player.Start also captures the startup lines, which Frames then
        // clears.
        Console.SetOut(output);
        menu = Player.Start(1920, 1080);
    }

    string Frames(params string[] lines)
    {
        output.GetStringBuilder().Clear();
        foreach (string line in lines)
            Player.Frame(menu, line);
        return output.ToString();
    }

    [Fact]
    public void StartKeepsAStoredFalseTurnsOtherValuesTrueAndDrawsTheMenu()
    {
        PlayerPrefs.SetString("MusicOn", "False");
        PlayerPrefs.SetString("SoundOn", "off");
        // Writing to the file lets the next Player.Start's Load read these values back.
        PlayerPrefs.Save();
        menu = Player.Start(1920, 1080);
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));

        // "click 5 5" lies outside every button, so this frame only draws. The title is 0.15, 0.1,
        // 0.7 and 0.3 of the screen: 288/1920, 108/1080, 1344/1920, 324/1080, and at 1280x720 that
        // gives 192, 72, 896 and 216.
        Assert.Equal(string.Join(Environment.NewLine,
            "MenuAudio off",
            "draw GameTitle x=288 y=108 w=1344 h=324",
            "button musicOffBtn x=1574.4 y=788.4 w=249.6 h=140.4",
            "button SoundOn x=1267.2 y=788.4 w=249.6 h=140.4",
            "button PlayBtn x=691.2 y=540 w=614.4 h=194.4",
            "button MoreBtn x=96 y=788.4 w=249.6 h=140.4",
            "button RateBtn x=403.2 y=788.4 w=249.6 h=140.4", ""), Frames("click 5 5"));

        menu = Player.Start(1280, 720);
        Assert.Contains("draw GameTitle x=192 y=72 w=896 h=216", Frames(""));
    }

    [Fact]
    public void MusicButtonFlipsTheSettingTheArtAndTheAudioAndARestartKeepsIt()
    {
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        // 1600, 800 falls inside the music button, x 1574.4 to 1824 and y 788.4 to 928.8.
        Frames("click 1600 800");
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        string next = Frames("");
        Assert.Contains("MenuAudio off", next);
        Assert.Contains("button musicOffBtn", next);

        menu = Player.Start(1920, 1080);
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Frames("click 1600 800");
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Contains("MenuAudio on", Frames(""));
    }

    [Fact]
    public void SoundButtonFlipsTheSettingAndTheArtAndARestartKeepsIt()
    {
        // 1300, 800 falls inside the sound button, x 1267.2 to 1516.8.
        Frames("click 1300 800");
        menu = Player.Start(1920, 1080);
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.Contains("button SoundOff", Frames("click 1300 800"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.Contains("button SoundOn", Frames(""));
    }

    [Fact]
    public void PlayHidesTheAdsStartsTheIndicatorAndLoadsLevelOne()
    {
        // 960, 600 falls inside the play button, x 691.2 to 1305.6 and y 540 to 734.4.
        Assert.Contains(string.Join(Environment.NewLine, "banner hidden", "cross-promotion hidden",
            "activity indicator style Large", "activity indicator started", "load level 1"), Frames("click 960 600"));
        Assert.True(mainmenu.isPlay);
    }

    [Fact]
    public void MoreGamesAndRateOpenTheirPages()
    {
        Assert.Contains("open https://play.google.com/store/apps/developer?id=CyleLix", Frames("click 200 850"));
        Assert.Contains("open market://details?id=com.cylelix.commando.army.sniper", Frames("click 500 850"));
    }

    [Fact]
    public void EscapeOpensTheQuitDialogWithAnAdAndEscapeAgainClosesItWithout()
    {
        Assert.StartsWith("cross-promotion ad shown" + Environment.NewLine + "ads show", Frames("esc"));
        // The dot does not match a newline, so each drawn item must be on its own line, in this
        // order.
        Assert.Matches("draw QuitBg.*\n.*button YesBtn.*\n.*button NoBtn", Frames(""));

        string closed = Frames("esc");
        Assert.False(mainmenu.isQuit);
        Assert.DoesNotContain("ad shown", closed);
        Assert.DoesNotContain("ads show", closed);
        Assert.Contains("draw GameTitle", closed);
    }

    [Fact]
    public void QuitDialogNoReturnsToTheMenuAndYesQuits()
    {
        // Both lines run in one batch, so the click comes on the frame after Escape opened the
        // dialog.
        Frames("esc", "click 1300 700");
        Assert.False(mainmenu.isQuit);
        Assert.False(Application.hasQuit);

        Frames("esc", "click 700 700");
        Assert.True(Application.hasQuit);
    }
}
