/*
 * Exercises MainScript through Program.Launch and Program.Frame, and judges each result by the
 * console lines that the engine, ad, audio, Android and store classes print, and by the scene's
 * canvases, labels, button colours and PlayerPrefs. Output is captured in one StringWriter; Said
 * reads and empties it, so a test calls Said() to drop earlier output before the step it checks.
 * PlayerPrefs, the ad and store singletons, the scene-by-name table and Console's writer are all
 * process-wide statics, which is why test parallelization is turned off for the assembly.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a first launch of the example's scene, from cleared PlayerPrefs, an unpaid store and
// no ad loaded, driven line by line as the example drives it.
public class GameTests
{
    // PlayPiano's characters in the order of the samples they play: the n-th plays s(n).wav.
    const string NoteKeys = "1!2@34$5%6^78*9(0qQwWeErtTyYuiIoOpPasSdDfgGhHjJklLzZxcCvVbBnmM?";
    /// <summary>
    /// The five canvases that LoadScene creates shown; the first test expects every one hidden once
    /// launch is over.
    /// </summary>
    static readonly string[] Canvases = { "CanvasChosen1", "CanvasButtonChosen", "CanvasExit", "CanvasAds", "CanvasVpop" };
    /// <summary>
    /// Read once for the whole test class. Chords and the title test find a song's number as a line
    /// of its own and read fixed offsets after it.
    /// </summary>
    static readonly string[] Input = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "input.txt"));

    readonly StringWriter output = new StringWriter();
    readonly admob.Admob ad = admob.Admob.Instance();
    GameObject main;

    /// <summary>
    /// The order matters: prefs are cleared and Console redirected before Launch, so the launch is
    /// a first launch and its own output is captured.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        IAPManager.Instance.paid = false;
        // The handlers are nulled so that the first test's NotNull checks prove this launch set
        // them, not an earlier test.
        ad.bannerEventHandler = ad.interstitialEventHandler = ad.rewardedVideoEventHandler = null;
        ad.rewardedVideoReady = false;
        Console.SetOut(output);
        main = Program.Launch();
    }

    /// <summary>
    /// Read through main on each use because tests reassign main when they launch again.
    /// </summary>
    MainScript Game => main.GetComponent<MainScript>();

    void Press(params string[] lines)
    {
        // Each line is one frame: its handler runs, then Update.
        foreach (string line in lines) Program.Frame(main, line);
    }

    // What the stand-ins printed since the last call.
    string Said()
    {
        string said = output.ToString();
        output.GetStringBuilder().Clear();
        return said;
    }

    /// <summary>
    /// Said() empties the buffer, so two calls in a row never see the same play line; Trim drops a
    /// trailing carriage return.
    /// </summary>
    string[] Played() => Said().Split('\n').Where(line => line.StartsWith("play ")).Select(line => line.Substring(5).Trim()).ToArray();

    /// <summary>
    /// Find returns the object made last under the name, so after a relaunch this reads the new
    /// scene's canvas.
    /// </summary>
    static bool Shown(string canvas) => GameObject.Find(canvas).GetComponent<Canvas>().enabled;

    static string Label(string text) => GameObject.Find(text).GetComponent<Text>().text;

    static string[] Colours() =>
        new[] { "ButtonChon1", "ButtonChon2", "ButtonChon3" }.Select(b => GameObject.Find(b).GetComponent<Button>().colors.normalColor.ToString()).ToArray();

    /// <summary>
    /// A key that was never set reads 0, the same as a stored 0.
    /// </summary>
    static int Pref(string key) => PlayerPrefs.GetInt(key);

    /// <summary>
    /// For song 305 this takes the line two after the line "305" and returns each double-quoted
    /// piece of it, one string per chord.
    /// </summary>
    static string[] Chords(int song) =>
        Regex.Matches(Input[Array.IndexOf(Input, song.ToString()) + 2], "\"([^\"]*)\"").Select(m => m.Groups[1].Value).ToArray();

    [Fact]
    public void LaunchInitialisesAdsAudioCanvasesAndRange2()
    {
        Assert.NotNull(ad.bannerEventHandler);
        Assert.NotNull(ad.interstitialEventHandler);
        Assert.NotNull(ad.rewardedVideoEventHandler);
        Assert.Contains("ads: banner shown", Said());
        Assert.Equal(72, Game.s.Distinct().Count());
        Assert.DoesNotContain(0, Game.s);
        Assert.All(Canvases, canvas => Assert.False(Shown(canvas)));
        Assert.Equal(2, Pref("Mode"));
        Assert.Equal(new[] { "grey", "white", "grey" }, Colours());
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal(1, Pref("MenuBai"));
    }

    [Fact]
    public void RangeButtonsSetModeHighlightAndLabels()
    {
        Press("OnChon3");
        Assert.Equal((3, "C6", "C7"), (Pref("Mode"), Label("TextTone1"), Label("TextTone2")));
        Assert.Equal(new[] { "grey", "grey", "white" }, Colours());
        Press("OnChon1");
        Assert.Equal((1, "C2", "C3"), (Pref("Mode"), Label("TextTone1"), Label("TextTone2")));
        Assert.Equal(new[] { "white", "grey", "grey" }, Colours());
        Press("OnChon2");
        Assert.Equal((2, "C4", "C5"), (Pref("Mode"), Label("TextTone1"), Label("TextTone2")));
        Assert.Equal(new[] { "grey", "white", "grey" }, Colours());
    }

    [Fact]
    public void KeyPlaysItsSampleInTheRangeAndNothingInAnUnknownMode()
    {
        Said();
        Press("OnChon3", "OnB13");
        Assert.Equal(new[] { "s61.wav" }, Played());
        // Play returns stream ids from 1 upward, so a nonzero value here means something was
        // stored after the key played.
        Assert.NotEqual(0, Game.p[60]);
        Press("OnChon1", "OnB1");
        Assert.Equal(new[] { "s1.wav" }, Played());
        Press("OnChon2", "OnB24");
        Assert.Equal(new[] { "s48.wav" }, Played());
        // Mode is written straight to the prefs, as no range button sets 7.
        PlayerPrefs.SetInt("Mode", 7);
        Press("OnB5");
        Assert.Empty(Played());
    }

    [Fact]
    public void SongPickerOpensWithAdOverlayAndShowsOrRequestsRewardedVideo()
    {
        Said();
        Press("ButtonSetting");
        Assert.True(Shown("CanvasChosen1") && Shown("CanvasButtonChosen") && Shown("CanvasAds"));
        string said = Said();
        Assert.Contains("ads: rewarded video requested", said);
        Assert.Contains("ads: banner shown", said);
        Assert.DoesNotContain("ads: rewarded video shown", said);
        // From here isRewardedVideoReady answers true, so the same press should now show the
        // video.
        ad.rewardedVideoReady = true;
        Press("ButtonSetting");
        Assert.Contains("ads: rewarded video shown", Said());
    }

    [Fact]
    public void OverlayWaitsHalfASecondForAnInterstitial()
    {
        Press("ButtonSetting");
        Assert.True(Shown("CanvasAds"));
        Said();
        // The handler is invoked directly, as the ad network would; the second delivery checks a
        // loaded interstitial is shown only once.
        ad.interstitialEventHandler(admob.AdmobEvent.onAdLoaded, "");
        Assert.Contains("ads: interstitial shown", Said());
        Assert.False(Shown("CanvasAds"));
        ad.interstitialEventHandler(admob.AdmobEvent.onAdLoaded, "");
        Assert.DoesNotContain("ads: interstitial shown", Said());

        Press("ButtonSetting");
        // Time.time follows the real clock, so the test must really wait; 600 ms leaves a margin
        // over the half second.
        Thread.Sleep(600);
        main.SendMessage("Update");
        Assert.False(Shown("CanvasAds"));
        Said();
        ad.interstitialEventHandler(admob.AdmobEvent.onAdLoaded, "");
        ad.bannerEventHandler(admob.AdmobEvent.onAdLoaded, "banner");
        ad.rewardedVideoEventHandler(admob.AdmobEvent.onRewarded, "3");
        string said = Said();
        Assert.DoesNotContain("ads: interstitial shown", said);
        Assert.Contains("handler onAdmobBannerEvent---onAdLoaded", said);
        Assert.Contains("Rewarding player...rewarded count3", said);
    }

    [Fact]
    public void MenuButtonShowsItsSixteenTitlesFromInput()
    {
        Press("ButtonCh24Click");
        for (int slot = 1; slot <= 16; slot++)
        {
            // A slot's title is the line just after its number: slot 1 of menu 24 is the line
            // after "2401".
            Assert.Equal(Input[Array.IndexOf(Input, (2400 + slot).ToString()) + 1], Label("TextB" + slot));
        }
    }

    [Fact]
    public void ChoosingASongLoadsItFromTheMenuAndStartsSongMode()
    {
        Press("ButtonSetting", "ButtonCh3Click", "Bai5Click");
        Assert.Equal(305, Game.BaiChon_Id);
        Assert.Equal(Chords(305), Game.BaiChon);
        // Mode 0 is not one of the three ranges that OnChon1 to OnChon3 set.
        Assert.Equal(0, Pref("Mode"));
        Assert.False(Shown("CanvasChosen1") || Shown("CanvasButtonChosen"));
        Assert.Equal(2, Pref("SoLanPlay"));
    }

    [Fact]
    public void EveryKeyPlaysTheWholeChordAndTheSongRepeatsAfterItsLast()
    {
        Press("ButtonCh3Click", "Bai5Click");
        Said();
        string[] chords = Chords(305);
        for (int i = 0; i <= chords.Length; i++)
        {
            // A different key each tap; OnB1 taps the last chord.
            Press("OnB" + ((i + 25 - chords.Length) % 24 + 1));
            // A chord's character at index k of NoteKeys is expected to play s(k+1).wav, so '1'
            // plays s1.wav.
            var notes = chords[i % chords.Length].Select(note => "s" + (NoteKeys.IndexOf(note) + 1) + ".wav");
            Assert.Equal(notes, Played());
        }
    }

    [Fact]
    public void BackKeyTogglesTheExitDialogAndYesQuits()
    {
        Said();
        Press("Escape");
        Assert.True(Shown("CanvasExit"));
        Assert.Contains("click", Said());
        Press("Escape");
        Assert.False(Shown("CanvasExit"));
        Assert.Contains("click", Said());
        Press("OnBack");
        Assert.True(Shown("CanvasExit"));
        Press("onNO");
        Assert.False(Shown("CanvasExit"));
        Press("onYes");
        // Frame never reads quit, so later tests still run frames; only Main's loop stops on it.
        Assert.True(Application.quit);
    }

    [Fact]
    public void UnpaidNoAdsPurchaseKeepsTheAds()
    {
        Press("OnNoAds");
        Assert.Contains("click", Said());
        Assert.Equal(0, Pref("DaNoAds"));
        Press("ButtonSetting");
        Assert.True(Shown("CanvasAds"));
    }

    [Fact]
    public void PaidNoAdsPurchaseSkipsOverlayAndBanner()
    {
        // Set before the press, since Buynoads only writes DaNoAds when paid is true.
        IAPManager.Instance.paid = true;
        Press("OnNoAds");
        Assert.Equal(1, Pref("DaNoAds"));
        Said();
        Press("ButtonSetting");
        Assert.True(Shown("CanvasChosen1"));
        Assert.False(Shown("CanvasAds"));
        // The prefs file is not cleared between launches inside a test, so this launch sees
        // DaNoAds as 1; the check covers output from the press and the launch.
        main = Program.Launch();
        Assert.DoesNotContain("ads: banner shown", Said());
    }

    [Fact]
    public void ShareSendsAPlainTextIntentThroughTheChooser()
    {
        Said();
        Press("ShareClick");
        string said = Said();
        Assert.Contains("click", said);
        Assert.Contains("android.content.Intent.setAction(ACTION_SEND)", said);
        Assert.Contains("android.content.Intent.setType(text/plain)", said);
        // The pattern only demands a non-space character after the comma, so any non-empty subject
        // passes.
        Assert.Matches(@"putExtra\(EXTRA_SUBJECT, \S", said);
        Assert.Matches(@"putExtra\(EXTRA_TEXT, \S", said);
        // The intent object prints as its class name, and CallStatic returns an object named after
        // the method, so startActivity shows createChooser as its argument.
        Assert.Contains("createChooser(android.content.Intent, Share Via)", said);
        Assert.Contains("currentActivity.startActivity(createChooser)", said);
    }

    [Fact]
    public void StoreLinksClickAndOpenTheirAddresses()
    {
        Said();
        Press("RateClick", "MoreClick", "MoreClick2");
        string[] said = Said().Split('\n');
        Assert.Equal(3, said.Count(line => line.Trim() == "click"));
        var opened = said.Where(line => line.StartsWith("open ")).Distinct().ToArray();
        // Distinct lines are counted, so the three buttons must open three different addresses.
        Assert.Equal(3, opened.Length);
        Assert.All(opened, line => Assert.Matches(@"^open (market://details\?id=|https://play\.google\.com/store/apps/)\S+", line));
    }

    [Fact]
    public void GuideShowsOnTheFirstLaunchOnly()
    {
        // LoadScene makes the guide canvas hidden, so shown here means the first launch turned it
        // on.
        Assert.True(Shown("CanvasGuide"));
        Assert.False(Shown("CanvasVpop"));
        Press("OKClick");
        Assert.False(Shown("CanvasGuide"));
        main = Program.Launch();
        Assert.False(Shown("CanvasGuide"));
    }

    [Fact]
    public void StorePromptShowsAfterASongUntilTwoYes()
    {
        // A relaunch with no song chosen yet must not bring up the prompt.
        main = Program.Launch();
        Assert.False(Shown("CanvasVpop"));
        Press("Bai1Click");
        for (int i = 0; i < 2; i++)
        {
            main = Program.Launch();
            Assert.True(Shown("CanvasVpop"));
            Said();
            Press("YesVpop");
            Assert.Contains("open market://", Said());
            Assert.False(Shown("CanvasVpop"));
        }
        main = Program.Launch();
        Assert.False(Shown("CanvasVpop"));
    }

    [Fact]
    public void StorePromptStopsAfterThreeNo()
    {
        Press("Bai1Click");
        for (int i = 0; i < 3; i++)
        {
            main = Program.Launch();
            Assert.True(Shown("CanvasVpop"));
            Press("NoVpop");
            Assert.False(Shown("CanvasVpop"));
        }
        main = Program.Launch();
        Assert.False(Shown("CanvasVpop"));
    }
}
