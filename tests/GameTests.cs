/*
 * Plays the game through xUnit facts. Each fact resets shared state in the constructor, builds a
 * Game and feeds it text commands through Run. It then checks scene objects found by name or tag,
 * the static counters, PlayerPrefs, and the text the game wrote to the console. Spawning and the
 * interstitial threshold are random, so several facts loop many times and collect every outcome
 * rather than trusting a single draw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics and PlayerPrefs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game through the start's scene and commands, as a player would.
public class GameTests {
    /// <summary>
    /// Receives everything the game prints. Facts search it with ToString, and one clears its
    /// builder so that only later output counts.
    /// </summary>
    private readonly StringWriter output = new StringWriter();
    private readonly Game game;

    /// <summary>
    /// xUnit makes a new instance for each fact, so this reset runs before every test. The output
    /// is redirected before the Game is built, so anything printed while the scene is set up is
    /// captured too.
    /// </summary>
    public GameTests() {
        Coins.setCoins(0);
        myGUI.setHighScore(0);
        PlayerPrefs.SetInt("currentracket", 0);
        PlayerPrefs.SetString("item1", "none");
        PlayerPrefs.SetString("item2", "none");
        CoinsSpawner.spawn = false;
        Console.SetOut(output);
        game = new Game();
    }

    /// <summary>
    /// Donuts carry the "coin" tag as well, as the donut facts show. Each read searches again and
    /// returns a new array, so a snapshot kept in a local stays fixed while the scene changes.
    /// </summary>
    private static GameObject[] Items => GameObject.FindGameObjectsWithTag("coin");

    [Fact]
    public void RacketFollowsTheFingerAndTilts() {
        game.Run("play");
        // Touch values are fractions of the screen width. The check allows a difference at the
        // first decimal place, and the tilt is the racket's x times rotationFactor around z.
        game.Run("touch 0.3");
        game.Run("touch 0.7");
        Transform racket = GameObject.Find("Racket").transform;
        float x = racket.position.x;
        Assert.Equal(0.7f * Screen.width, Camera.main.WorldToScreenPoint(racket.position).x, 1);
        Assert.Equal(Quaternion.Euler(0, 0, x * racket.GetComponent<RacketMovement>().rotationFactor), racket.rotation);
        game.Run("release");
        game.Run("wait 1");
        Assert.Equal(x, racket.position.x);
    }

    [Fact]
    public void RacketHitScoresAndWallHitOnlySounds() {
        game.Run("play");
        game.Run("hit wall");
        Assert.Equal("ball", AudioEngine.audioSource.clip.name);
        Assert.Equal(0, myGUI.getScore());
        game.Run("hit racket");
        Assert.Equal("racket", AudioEngine.audioSource.clip.name);
        Assert.Equal(1, myGUI.getScore());
        Assert.Equal(1, Coins.getCoins());
    }

    [Fact]
    public void ScoreLabelShowsOnlyWhilePlaying() {
        game.Run("wait 0.5");
        Assert.DoesNotContain("Score:", output.ToString());
        game.Run("play");
        game.Run("hit racket");
        Assert.Contains("Score: 1", output.ToString());
        game.Run("menu");
        // Score would become 6 here, but in the menu the label is no longer printed.
        myGUI.incScore(5);
        game.Run("wait 0.5");
        Assert.DoesNotContain("Score: 6", output.ToString());
    }

    [Fact]
    public void CoinsScoreEightAndGoAfterTenSecondsThenTheNextBatchSpawns() {
        game.Run("play");
        // Two seconds lets the first batch appear. Each "coin" command collects one item for 8
        // points, so a batch of 3 gives 24.
        game.Run("wait 2");
        int batch = Items.Length;
        for (int i = 0; i < batch; i++) {
            game.Run("coin");
        }
        Assert.Equal(8 * batch, myGUI.getScore());
        // Collecting the whole batch brings a new one. Its coin is still whole at 9.5 s and gone
        // by 10.5 s, showing as "Broken Coin" in between.
        Assert.NotNull(GameObject.Find("Coin(Clone)"));
        game.Run("wait 9.5");
        Assert.NotNull(GameObject.Find("Broken Coin"));
        game.Run("wait 1");
        Assert.Null(GameObject.Find("Broken Coin"));
    }

    [Fact]
    public void DonutScoresTenAndGoesWithinASecondThenTheNextBatchSpawns() {
        myGUI.incScore(150);
        // Score 150 makes donuts possible. Toggling play and menu respawns until a batch holds one
        // lone donut, with at most 200 tries.
        for (int i = 0; i < 200 && !(Items.Length == 1 && Items[0].name == "Donat(Clone)"); i++) {
            game.Run(i % 2 == 0 ? "play" : "menu");
        }
        GameObject donut = Items.Single(o => o.name == "Donat(Clone)");
        game.Run("wait 2");
        game.Run("coin");
        // 150 plus the donut's 10.
        Assert.Equal(160, myGUI.getScore());
        game.Run("wait 0.3");
        Assert.Equal(new[] { donut }, Items);
        // Still present 0.3 s after collection but gone after a full second, with a new batch
        // already in place.
        game.Run("wait 0.7");
        Assert.DoesNotContain(donut, Items);
        Assert.NotEmpty(Items);
    }

    [Fact]
    public void BatchSizeAndDonutsFollowTheScore() {
        game.Run("play");
        // Each row gives a score, the batch sizes that must all appear, and whether donuts appear.
        // For example, score 0 must yield sizes 1 to 4 and no donut over 60 respawns.
        foreach ((int score, int[] sizes, bool donuts) in new[] { (0, new[] { 1, 2, 3, 4 }, false), (150, new[] { 1, 2 }, true), (250, new[] { 1 }, true) }) {
            var seen = new SortedSet<int>();
            bool donutSeen = false;
            for (int i = 0; i < 60; i++) {
                myGUI.resetScore();
                myGUI.incScore(score);
                game.Run("menu");
                game.Run("play");
                seen.Add(Items.Length);
                donutSeen |= Items.Any(o => o.name == "Donat(Clone)");
            }
            // SortedSet keeps sizes ascending, so it compares element by element with the sorted
            // array.
            Assert.Equal(sizes, seen);
            Assert.Equal(donuts, donutSeen);
        }
    }

    [Fact]
    public void BackgroundChangesAtEachHundredAndResetsOnFall() {
        Color32 colour = game.background.color, initial = colour;
        game.Run("play");
        for (int hundred = 1; hundred <= 12; hundred++) {
            // From score 0, adding 99 leaves 99 with no change. The racket hit then crosses 100
            // and the colour changes. The next round goes 199 to 200, and so on up to 1200.
            myGUI.incScore(99);
            game.Run("wait 1.5");
            Assert.Equal(colour, (Color32)game.background.color);
            game.Run("hit racket");
            game.Run("wait 1.5");
            Assert.NotEqual(colour, (Color32)game.background.color);
            colour = game.background.color;
        }
        game.Run("fall");
        Assert.Equal(initial, (Color32)game.background.color);
    }

    [Fact]
    public void FallKeepsABeatenHighscoreClearsTheCoinsAndDropsOneBall() {
        // The 5 scored does not beat 10, so the high score stays at 10. After the fall, 15 beats
        // it.
        myGUI.setHighScore(10);
        game.Run("play");
        myGUI.incScore(5);
        GameObject[] before = Items.Concat(GameObject.FindGameObjectsWithTag("ball")).ToArray();
        game.Run("fall");
        Assert.Equal(10, myGUI.getHighScore());
        Assert.Equal(0, myGUI.getScore());
        // Every coin and ball from before the fall is gone, and the single ball left is a new one.
        Assert.Empty(before.Intersect(Items));
        GameObject ball = Assert.Single(GameObject.FindGameObjectsWithTag("ball"));
        Assert.DoesNotContain(ball, before);
        myGUI.incScore(15);
        game.Run("fall");
        Assert.Equal(15, myGUI.getHighScore());
    }

    [Fact]
    public void InterstitialShowsFromTheFifthToTheNinthFallAndTheBannerOnlyInTheMenu() {
        game.Run("play");
        Assert.Contains("BANNER_AD_UNIT_ID hidden", output.ToString());
        game.Run("menu");
        Assert.Contains("BANNER_AD_UNIT_ID shown at Bottom", output.ToString());
        // The threshold is drawn anew on every fall: many rounds, each a fresh scene.
        for (int round = 0; round < 200; round++) {
            Game next = new Game();
            next.Run("play");
            // Cleared after play so that text from earlier rounds and banners does not count.
            output.GetStringBuilder().Clear();
            for (int fall = 1; fall <= 9; fall++) {
                next.Run("fall");
                // No interstitial through the fourth fall, but one has shown by the ninth.
                if (fall == 4) {
                    Assert.DoesNotContain("interstitial", output.ToString());
                }
            }
            Assert.Contains("INTERSTITIAL_AD_UNIT_ID shown", output.ToString());
        }
    }

    [Fact]
    public void BuyingTakesThePriceOrShowsThePopupForTwoSeconds() {
        Coins.setCoins(99);
        game.Run("buy 1");
        // At 99 coins the price of item 1 is not met. The purchase at 130 leaving 30 shows the
        // price is 100.
        Assert.Equal(99, Coins.getCoins());
        game.Run("wait 1.5");
        game.Run("buy 1");
        game.Run("wait 1.5");
        // The second buy restarts the popup. It is present 1.5 s after that buy, which is 3 s
        // after the first, and gone by 2.1 s.
        Assert.NotNull(GameObject.Find("Popup"));
        game.Run("wait 0.6");
        Assert.Null(GameObject.Find("Popup"));

        Coins.setCoins(130);
        // Taken before buying, because after the purchase the BuyItem is replaced by a UseItem.
        BuyItem buy = GameObject.Find("racket_1").GetComponentsInChildren<BuyItem>()[0];
        game.Run("buy 1");
        Assert.Equal(30, Coins.getCoins());
        Assert.Equal("30", GameObject.Find("Coins").GetComponent<Text>().text);
        Assert.Equal("30", GameObject.Find("Store coins").GetComponent<Text>().text);
        Assert.Equal("bought", buy.getState());
        Assert.Single(GameObject.Find("racket_1").GetComponentsInChildren<UseItem>());
        Assert.Empty(GameObject.Find("racket_1").GetComponentsInChildren<BuyItem>());
    }

    [Fact]
    public void UsingARacketSkinsItAndIsRememberedForTheNextRun() {
        Coins.setCoins(500);
        // 500 minus 250 leaves the 250 checked later.
        game.Run("buy 2");
        game.Run("use 2");
        Assert.Equal("racket_2", game.racketMaterial.mainTexture.name);
        Assert.Equal(2, PlayerPrefs.GetInt("currentracket"));
        // Maps each owned item to whether its use button is enabled. The racket in use is the one
        // disabled.
        Dictionary<string, bool> Usable() => GameObject.Find("Store").GetComponentsInChildren<UseItem>().ToDictionary(u => u.thisItem.name, u => u.GetComponent<Button>().interactable);
        Assert.Equal(new Dictionary<string, bool> { ["racket_0"] = true, ["racket_2"] = false }, Usable());

        // A new Game rebuilds the store from PlayerPrefs, keeping owned rackets, the current
        // choice and the coins.
        new Game().Run("wait 0.1");
        Assert.Equal(new Dictionary<string, bool> { ["racket_0"] = true, ["racket_2"] = false }, Usable());
        Assert.Equal(250, Coins.getCoins());
    }

    [Fact]
    public void LettingGoOfSpaceAsksForADoubleSizeScreenshot() {
        game.Run("key space");
        // The file name holds the date and time, and the capture is requested at twice the size.
        Assert.Matches(@"screenshot \d{4}-\d\d-\d\d_\d\d-\d\d-\d\d\.png at 2x", output.ToString());
    }

    [Fact]
    public void SplashGoesWallsStandOutsideTheScreenAndParticlesFade() {
        // Splash is still shown at 1.4 s and gone by 1.6 s.
        game.Run("wait 1.4");
        Assert.NotNull(GameObject.Find("Splash"));
        game.Run("wait 0.2");
        Assert.Null(GameObject.Find("Splash"));
        Vector3 Wall(string pos) => Camera.main.WorldToScreenPoint(GameObject.Find("Wall " + pos).transform.position);
        // Each wall stands past its own screen edge.
        Assert.True(Wall("top").y > Screen.height && Wall("bottom").y < 0 && Wall("left").x < 0 && Wall("right").x > Screen.width);

        game.Run("play");
        game.Run("coin");
        Assert.NotNull(GameObject.Find("Particles(Clone)"));
        game.Run("wait 1");
        Assert.Null(GameObject.Find("Particles(Clone)"));
    }

    [Fact]
    public void CommandsWithNothingToActOnSaySoAndTheRunGoesOn() {
        foreach (string line in new[] { "jump", "touch left", "hit racket", "coin", "fall", "menu", "buy 0", "use 0" }) {
            // Each command fails with "can't do" because nothing in the current scene can act on
            // it, yet the game keeps running and play still works.
            Assert.StartsWith("can't do", game.Run(line));
        }
        Assert.StartsWith("score 0", game.Run("play"));
    }
}
