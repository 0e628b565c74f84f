/*
 * Checks the services the game drives around a round by reading the lines they print: sound,
 * ranking sign-up and score posting, play-video posting, ads and sharing, plus saved data that
 * must survive a fresh start. Tests that need only the title load it and wait; the rest play
 * rounds through the shared helpers.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Kayac.Lobi.SDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ServiceTests : GameTest
{
    [Fact]
    public void SoundFollowsTheGame()
    {
        SceneManager.LoadScene("TitleScene");
        Wait(0.1f);
        Assert.Contains("Sound: play top (loop)", Output());
        Press("PushStartButton");
        Assert.Contains("Sound: stop top", Output());
        Wait(3.5f);
        Press("PushButton " + Lit()[0]);
        Assert.Contains("Sound: play tap", Output());
        // One past the lit button, wrapping 24 to 0, is unlit while a single light is on, so this
        // tap is a miss.
        Press("PushButton " + (Lit()[0] + 1) % 25);
        Assert.Contains("Sound: play notap", Output());
    }

    [Fact]
    public void RankingSignsUpWithTheSavedNameAndSendsEachScore()
    {
        // Saved data holding only a name is enough for sign-up to use it.
        PlayerPrefs.SetString("UserData", "{\"rankingName\":\"Alice\"}");
        StartGame();
        Assert.Contains("Lobi: signed up as Alice", Output());
        Tap(3);
        FinishRound();
        Assert.Contains("Lobi: score 3 sent to Rank_HighScore", Output());
        Assert.Contains("\"rankingName\":\"Alice\"", PlayerPrefs.GetString("UserData"));

        var ranking = SingletonMonoBehaviour<RankingManager>.Instance;
        // An empty name leaves the saved one unchanged; offline, a new name is still saved but
        // neither call prints a Lobi line.
        ranking.SignUp("");
        Assert.Equal("Alice", PlayData.userData.rankingName);
        Application.internetReachability = NetworkReachability.NotReachable;
        ranking.SignUp("Bob");
        Assert.Contains("\"rankingName\":\"Bob\"", PlayerPrefs.GetString("UserData"));
        Assert.DoesNotContain("Lobi", Output());
    }

    [Fact]
    public void RefusedSignUpIsAskedAgainAMinuteLater()
    {
        LobiCoreAPIBridge.refusing = true;
        SceneManager.LoadScene("TitleScene");
        // While sign-up is refused, 59 s hold one refusal, and once allowed, 61 s in brings a
        // sign-up under the default name.
        Wait(59);
        Assert.Single(Regex.Matches(Output(), "Lobi: sign-up refused"));
        LobiCoreAPIBridge.refusing = false;
        Wait(2);
        Assert.Contains("Lobi: signed up as Player", Output());
    }

    [Fact]
    public void PlayVideoIsPostedOnceThenTheListOpens()
    {
        StartGame();
        Tap(2);
        FinishRound();
        Press("PushPlayRecButton");
        // The first press posts the video and turns the button into the list link; a new round
        // turns it back.
        Assert.Contains("のプレイ動画です。 / 2 / プレイ動画", Output());
        Assert.Equal("<color=green>プ</color>レイ動画一覧", TextOf("PlayRecButtonText"));
        Press("PushPlayRecButton");
        Assert.Contains("Lobi: video list", Output());
        Restart();
        FinishRound();
        Assert.Equal("<color=green>プ</color>レイ動画投稿", TextOf("PlayRecButtonText"));
    }

    [Fact]
    public void SavedDataOutlivesTheRun()
    {
        SceneManager.LoadScene("TitleScene");
        var playData = SingletonMonoBehaviour<PlayData>.Instance;
        playData.AddPlayCount();
        playData.ReviewFinish();
        playData.NameChange("Carol");
        for (int i = 1; i <= 5; i++)
        {
            playData.AddInterstitialCount();
            // The interstitial count wraps at 5: 1, 2, 3, 4, then 0.
            Assert.Equal(i % 5, PlayData.userData.interstitialCount);
        }
        // Resetting the engine and dropping the loaded data mimics a new run; reloading the title
        // must read back all three values.
        Engine.Reset();
        PlayData.userData = null;
        SceneManager.LoadScene("TitleScene");
        Assert.Equal(1, PlayData.userData.playCount);
        Assert.Equal(1, PlayData.userData.reviewCheck);
        Assert.Equal("Carol", PlayData.userData.rankingName);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TitleShowsTheNendCanvasOnlyOnceBothAdsLoad(bool adsLoad)
    {
        SceneManager.LoadScene("TitleScene");
        var start = (StartManager)Object.FindObjectOfType(typeof(StartManager));
        // With the left ad view inactive, the canvas is hidden at first and shows within a second
        // only when both views are active, staying hidden even after 241 s otherwise.
        start.nendAdView_Left.gameObject.SetActive(adsLoad);
        Wait(0.1f);
        Assert.False(start.nendCanvas.activeSelf);
        Wait(adsLoad ? 1 : 241);
        Assert.Equal(adsLoad, start.nendCanvas.activeSelf);
        Press("PushStartButton");
        Assert.NotNull(GameObject.Find("GameManager"));
    }

    [Fact]
    public void BannerShowsOnTheResultAndTheInterstitialAfterTheSecondAndFourthGame()
    {
        StartGame();
        for (int game = 1; game <= 4; game++)
        {
            // The console here holds what StartGame or Restart printed, the lead-in to the round.
            var round = Output();
            Assert.Contains("Ads: banner hidden", round);
            Assert.DoesNotContain("Ads: banner shown", round);
            FinishRound();
            var result = Output();
            Assert.Contains("Ads: banner shown", result);
            // On even games the interstitial is shown, destroyed and reloaded in that order.
            Assert.Equal(game % 2 == 0, result.Contains("Ads: interstitial shown\nAds: interstitial destroyed\nAds: interstitial loaded"));
            Restart();
        }
    }

    [Fact]
    public void NoAdOffPhones()
    {
        Application.platform = RuntimePlatform.LinuxPlayer;
        StartGame();
        FinishRound();
        Assert.DoesNotContain("Ads:", Output());
    }

    [Theory]
    [InlineData("ja-JP", "動体視力テスト結果: 40回 \nクラス：パンダさん")]
    [InlineData("en-US", "Result: 40pt \nClass：Panda")]
    public void ShareSendsTheScreenshotAndTheResult(string culture, string text)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        StartGame();
        // Forty taps give the Panda class; sharing prints the result text and store link and saves
        // ScreenShot.png in the test's data folder.
        Tap(40);
        FinishRound();
        Output();
        Press("PushShareButton");
        Wait(0.1f);
        var shared = Output();
        Assert.Contains(text, shared);
        Assert.Contains("URL: https://play.google.com/store/apps/details?id=com.TelteBex.WataDou", shared);
        Assert.True(System.IO.File.Exists(System.IO.Path.Combine(Application.persistentDataPath, "ScreenShot.png")));
    }
}
