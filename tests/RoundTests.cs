/*
 * Plays rounds through the shared helpers and checks the round's rules from outside: how taps
 * count, where new lights go, when the result opens and which class it shows, what a restart
 * resets, and when the review prompt appears. State is read back only through object names, button
 * sprites, saved data and console lines, so each timing check rests on how far Wait has moved the
 * engine clock.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : GameTest
{
    [Fact]
    public void RoundCountsLitTapsThenOpensTheResultAtThirtySeconds()
    {
        StartGame();
        var first = Assert.Single(Lit());
        Assert.Contains("Sound: play start", Output());
        Press("PushButton " + first);
        Assert.Equal("1", TextOf("CountText"));
        Assert.NotEqual(first, Assert.Single(Lit()));
        // The button the light just left is now unlit, so tapping it is a miss and the count stays
        // at 1.
        Press("PushButton " + first);
        Assert.Equal("1", TextOf("CountText"));
        Assert.Contains("Sound: play tap", Output());

        Wait(20);
        Assert.Equal("??", TextOf("CountText"));
        // The clock starts half a second before StartGame returns (a restart reads TIME:29.5 after
        // its 3.5 s wait), so the 30 s round ends 29.5 s after it: at 29.4 s no result, at 29.6 s
        // the result is open.
        Wait(9.4f);
        Assert.Null(GameObject.Find("ResultPanel"));
        Wait(0.2f);
        Assert.NotNull(GameObject.Find("ResultPanel"));
        Assert.Null(GameObject.Find("GamePanel"));
        Wait(8);
        Assert.Equal("1", TextOf("ResultCountText"));
    }

    [Fact]
    public void NewLightAvoidsTheTappedButtonAndThePreviousGroupAndDoublesAtFifty()
    {
        StartGame();
        var previousGroups = new List<int>();
        for (int taps = 1; taps <= 60; taps++)
        {
            var before = Lit();
            Press("PushButton " + before[0]);
            // Buttons that were already lit, other than the tapped one, are removed, leaving only
            // the new lights; after the fiftieth tap two are lit and the untapped one carries
            // over.
            var lit = Lit().Except(before.Skip(1)).ToArray();
            Assert.DoesNotContain(before[0], lit);
            // Groups are index / 10, that is 0-9, 10-19 and 20-24, so after a new light at 13 the
            // next must be in 0-9 or 20-24.
            Assert.DoesNotContain(lit, n => previousGroups.Contains(n / 10));
            Assert.Equal(taps == 50 ? 2 : 1, lit.Length);
            previousGroups = lit.Select(n => n / 10).ToList();
        }
    }

    /// <summary>
    /// Rows bracket the class boundary at 40 taps, check that the English culture swaps the texts,
    /// and show that 100 taps picks the other ribbon sprite.
    /// </summary>
    [Theory]
    [InlineData(39, "ja-JP", "カメさん　クラス", "うわぁ・・・\nわたしの動体視力低すぎ・・・", "Ribbon")]
    [InlineData(40, "ja-JP", "パンダさん　クラス", "うわぁ・・・\nわたしの動体視力低すぎ・・・", "Ribbon")]
    [InlineData(40, "en-US", "Panda Class", "Wow...\nMy reflexes are too low...", "Ribbon")]
    [InlineData(100, "ja-JP", "チーターさん　クラス", "だから言ったでしょ！\nわたしの動体視力 ナメんじゃないわよ！", "Ribbon1")]
    public void ResultClassFollowsTheScoreInTheSystemLanguage(int taps, string culture, string animalClass, string message, string ribbon)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        StartGame();
        Tap(taps);
        FinishRound();
        Assert.Equal(taps.ToString(), TextOf("ResultCountText"));
        Assert.Equal(animalClass, TextOf("ResultAnimalClassText"));
        Assert.Equal(message, TextOf("ResultMessageText"));
        Assert.Equal(ribbon, GameObject.Find("RibbonImage").GetComponent<Image>().sprite.name);
        var output = Output();
        Assert.True(output.IndexOf("Sound: play drumplay") < output.IndexOf("Sound: play drumfinish"));
        Assert.Contains("Sound: play result (loop)", output);
    }

    [Fact]
    public void RestartPutsTheRoundBackAndStopsTheSpin()
    {
        StartGame();
        Tap(3);
        FinishRound();
        var turtle = GameObject.Find("Turtle").transform;
        var spin = turtle.rotation;
        Wait(0.5f);
        Assert.NotEqual(spin, turtle.rotation);
        Assert.Equal(1.5f, turtle.localScale.x);

        Press("PushReStartButton");
        Assert.Equal("0", TextOf("CountText"));
        Assert.Empty(Lit());
        Assert.Equal("3", TextOf("CountDownText"));
        string[] animals = { "Turtle", "Panda", "Mouse", "Elephant", "Bear", "Giraffe", "Rabbit", "Cheetah" };
        for (int i = 0; i < 8; i++)
        {
            var animal = GameObject.Find(animals[i]).transform;
            // The animals stand 5 apart from x = -17.5 for the first to 17.5 for the eighth, all
            // at z = 100.
            Assert.Equal(new Vector3(i * 5 - 17.5f, 0, 100), animal.position);
            Assert.Equal(new Vector3(1, 1, 1), animal.localScale);
        }
        Wait(3.5f);
        Assert.Equal("TIME:29.5", TextOf("TimeText"));
        Assert.Single(Lit());
        // Seven seconds on, the rotation holds still over a further second, so no spin from the
        // old result goes on.
        Wait(7);
        spin = turtle.rotation;
        Wait(1);
        Assert.Equal(spin, turtle.rotation);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void ReviewPromptAfterTheSixthGameUntilAnswered(int answer)
    {
        StartGame();
        // With the count set to 4 during the first game, that game's result shows no prompt and
        // the next one's does.
        PlayData.userData.playCount = 4;
        FinishRound();
        Assert.Null(GameObject.Find("ReviewPanel"));
        Restart();
        FinishRound();
        Assert.NotNull(GameObject.Find("ReviewPanel"));
        Output();
        Press("PushReviewAnswer " + answer);
        Assert.Equal(answer == 1, Output().Contains("OpenURL: market://details?id=com.TelteBex.WataDou"));
        // Either answer stores reviewCheck 1 in the saved JSON, and later results show no prompt.
        Assert.Contains("\"reviewCheck\":1", PlayerPrefs.GetString("UserData"));
        Restart();
        FinishRound();
        Assert.Null(GameObject.Find("ReviewPanel"));
    }
}
