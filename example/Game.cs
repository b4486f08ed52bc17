// The start: it does Unity's part for the game's scripts. It builds the scene that a Unity scene would
// hold from the project's own classes, runs its frames on a fixed step of simulated time, and turns
// typed commands into touches, keys, contacts and button clicks.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Game {
    // Seconds of simulated time in a frame.
    public const float Step = 0.02f;

    /// <summary>
    /// Shared by every UseItem as RacketMat; it starts with racket_0's texture, and Status reports
    /// that texture's name as the skin.
    /// </summary>
    public readonly Material racketMaterial = new Material();
    /// <summary>
    /// Given to ChangeBGColor as mat; Status reads its color back as the hex after background.
    /// </summary>
    public readonly Material background = new Material();
    /// <summary>
    /// Run treats its active flag as the mode: play is taken only while it is inactive, menu only
    /// while it is active.
    /// </summary>
    private readonly GameObject racket;
    private readonly GameObject popup;
    private readonly myGUI gui;
    private readonly Death death;
    private readonly CoinsSpawner spawner;

    public Game() {
        // Drops every object of an earlier scene and any held finger or key, so a second Game
        // starts from an empty scene; PlayerPrefs is untouched.
        SceneRunner.Clear();
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        GameObject audio = new GameObject("Audio");
        audio.AddComponent<AudioSource>();
        audio.AddComponent<AudioEngine>();
        new GameObject("Admob").AddComponent<Admob>();
        gui = new GameObject("GUI").AddComponent<myGUI>();
        gui.scoreStyle = new GUIStyle();
        ChangeBGColor changeBG = new GameObject("Background").AddComponent<ChangeBGColor>();
        changeBG.mat = background;
        changeBG.colors = new[] { new Color32(231, 76, 60, 255), new Color32(46, 204, 113, 255), new Color32(155, 89, 182, 255), new Color32(241, 196, 15, 255) };
        changeBG.initColor = new Color32(52, 152, 219, 255);
        foreach (string pos in new[] { "top", "left", "right", "bottom" }) {
            new GameObject("Wall " + pos).AddComponent<TopBorderFitting>().pos = pos;
        }
        racket = new GameObject("Racket");
        racket.AddComponent<Racket>();
        racket.AddComponent<RacketMovement>().rotationFactor = 10f;

        // Prefabs, kept out of the scene.
        GameObject particles = new GameObject("Particles");
        particles.AddComponent<PartclesDestroy>();
        // Instantiate names each copy Ball(Clone), the name Run looks for; the prefab itself
        // leaves the scene below, so only a spawned copy is found.
        GameObject ballPrefab = new GameObject("Ball") { tag = "ball" };
        ballPrefab.AddComponent<ball>();
        ballPrefab.AddComponent<BallRigidbody>();
        ballPrefab.AddComponent<Rigidbody>();
        ballPrefab.AddComponent<SphereCollider>();
        GameObject coin = new GameObject("Coin") { tag = "coin" };
        coin.AddComponent<Coin>().particles = particles.transform;
        coin.AddComponent<SphereCollider>();
        coin.AddComponent<AudioSource>();
        for (int i = 0; i < 4; i++) {
            Child("Piece", coin).AddComponent<Rigidbody>().isKinematic = true;
        }
        GameObject donut = new GameObject("Donat") { tag = "coin" };
        donut.AddComponent<DonutStayStill>();
        // The donut's collider and Donut script sit on this child, not on the tagged root, so
        // Run's coin command finds the collider through GetComponentsInChildren and sends the
        // trigger to the child.
        GameObject ring = Child("Donut", donut);
        ring.AddComponent<Donut>().particles = particles.transform;
        ring.AddComponent<AudioSource>();
        ring.AddComponent<SphereCollider>();
        // Removed only after all four are built, since each new GameObject joins the scene; from
        // here Find, tag searches and frames ignore them and their children.
        foreach (GameObject prefab in new[] { particles, ballPrefab, coin, donut }) {
            SceneRunner.Prefab(prefab);
        }

        death = new GameObject("Death").AddComponent<Death>();
        death.ball = ballPrefab.transform;
        spawner = new GameObject("CoinsSpawner").AddComponent<CoinsSpawner>();
        spawner.coin1 = coin.transform;
        spawner.coin2 = donut.transform;
        new GameObject("Splash").AddComponent<SplashScreen>();
        new GameObject("Screenshots").AddComponent<HiResScreenShots>();
        GameObject menuCoins = new GameObject("Coins");
        menuCoins.AddComponent<Text>();
        menuCoins.AddComponent<CoinsUI>();
        GameObject highscore = new GameObject("Highscore");
        highscore.AddComponent<Text>();
        highscore.AddComponent<HighscoreUI>();

        // The store: racket_0 is owned from the start; the others have a price and a buy button.
        GameObject store = new GameObject("Store");
        popup = new GameObject("Popup");
        popup.AddComponent<HidePopup>();
        Refresher refresher = new GameObject("Refresher").AddComponent<Refresher>();
        refresher.coinsMainMenu = menuCoins.transform;
        refresher.coinsStore = Child("Store coins", store).transform;
        refresher.coinsStore.gameObject.AddComponent<Text>();
        // The index is both the item's suffix, which buy n and use n look up as racket_n, and its
        // price; price 0 is never shown.
        int[] prices = { 0, 100, 250 };
        for (int n = 0; n < prices.Length; n++) {
            GameObject item = Child("racket_" + n, store);
            Image image = item.AddComponent<Image>();
            image.mainTexture = new Texture { name = "racket_" + n };
            GameObject useBtn = Child("Use", item);
            useBtn.AddComponent<Button>();
            UseItem use = useBtn.AddComponent<UseItem>();
            use.items = store.transform;
            use.RacketMat = racketMaterial;
            use.matImg = image;
            use.thisItem = item.transform;
            // Item 0 needs no buying: its texture becomes the racket's starting skin and its Use
            // button stays active.
            if (n == 0) {
                racketMaterial.mainTexture = image.mainTexture;
                continue;
            }
            // Hidden until bought: GetComponentsInChildren skips inactive objects, so use 1 finds
            // no UseItem while this stays off.
            useBtn.SetActive(false);
            GameObject price = Child("Price", item);
            price.AddComponent<Text>().text = prices[n] + "";
            GameObject buyBtn = Child("Buy", item);
            buyBtn.AddComponent<Button>();
            BuyItem buy = buyBtn.AddComponent<BuyItem>();
            buy.itemObj = item.transform;
            buy.priceObj = price.transform;
            buy.useBtnObj = useBtn.transform;
            buy.popupObj = popup.transform;
            buy.refresherObj = refresher.transform;
        }
        // Start runs only inside a frame, so this one lets every script start before the first
        // Status is printed.
        SceneRunner.Frame(Step);
    }

    private static GameObject Child(string name, GameObject parent) {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    // Carries out one command, runs a frame and answers with the status line, or says what is wrong.
    public string Run(string line) {
        // A blank line gives no words, so command is empty and falls to the default answer; words
        // after the second are ignored.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.FirstOrDefault() ?? "", arg = words.Length > 1 ? words[1] : "";
        float number;
        // Invariant culture so 0.5 parses the same on any machine; an empty arg is not a number.
        bool isNumber = float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        // Every lookup is done up front for every command and sees only active objects in the
        // scene, so ball is null while no spawned ball is live.
        GameObject ball = GameObject.Find("Ball(Clone)");
        GameObject item = GameObject.Find("racket_" + arg);
        // Only wall and racket name a target; any other argument looks up an empty name.
        GameObject other = GameObject.Find(arg == "wall" ? "Wall top" : arg == "racket" ? "Racket" : "");
        // The first collider on or under an active coin-tagged object, in scene order; null when
        // none is on screen.
        Collider target = GameObject.FindGameObjectsWithTag("coin").SelectMany(o => o.GetComponentsInChildren<Collider>()).FirstOrDefault();
        BuyItem buy = item?.GetComponentsInChildren<BuyItem>().FirstOrDefault();
        UseItem use = item?.GetComponentsInChildren<UseItem>().FirstOrDefault();
        switch (command) {
            // A case whose when-guard fails falls through to default, so play during a game or
            // menu in the menu is refused without a frame.
            case "play" when !racket.activeSelf:
                Admob.HideBanner();
                gui.setHide(false);
                racket.SetActive(true);
                death.Respawn();
                spawner.spawnCoins();
                break;
            case "menu" when racket.activeSelf:
                death.RemoveBall();
                death.RemoveAllCoins();
                gui.setHide(true);
                racket.SetActive(false);
                Admob.ShowBanner();
                CoinsUI.setCoinsText();
                HighscoreUI.setHighscoreText();
                break;
            case "touch" when isNumber:
                // The argument is a fraction of the screen's width, not clamped; the height is
                // fixed, so touch 0.5 puts the finger at 540, 422.4 on the 1080 by 1920 screen.
                Input.Touch(new Vector3(number * Screen.width, Screen.height * 0.22f, 0));
                break;
            case "release":
                Input.Release();
                break;
            // Each side gets OnCollisionEnter naming the other body, the hit object first and then
            // the ball.
            case "hit" when ball != null && other != null:
                other.SendMessage("OnCollisionEnter", new Collision(ball.transform));
                ball.SendMessage("OnCollisionEnter", new Collision(other.transform));
                break;
            // The first coin or donut on screen that still has a trigger.
            case "coin" when ball != null && target != null:
                // The ball's SphereCollider is what GetComponent<Collider> returns, handed over as
                // the trigger's other collider.
                target.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
                break;
            case "fall" when ball != null:
                death.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
                break;
            case "buy" when buy != null:
                buy.buy();
                break;
            case "use" when use != null && use.GetComponent<Button>().interactable:
                use.changeMat();
                break;
            case "key" when arg != "":
                // GetKeyUp sees the key only in the frame that follows, then Input.EndFrame
                // forgets it.
                Input.ReleaseKey(arg);
                break;
            case "wait" when isNumber:
                // Runs one frame fewer than number over Step, since the frame after the switch
                // makes up the count: wait 1 gives 49 here plus 1, fifty frames or one second;
                // wait 0 still gives one.
                for (int i = 1; i < Math.Round(number / Step); i++) {
                    SceneRunner.Frame(Step);
                }
                break;
            default:
                return "can't do \"" + line.Trim() + "\" now: see the README's commands";
        }
        // Every accepted command ends with this frame, in which scripts see the touch or key set
        // above before Input.EndFrame clears it.
        SceneRunner.Frame(Step);
        return Status();
    }

    // What a player sees.
    public string Status() {
        // Coins and donuts are told apart by the script on the tagged root: Coin on a coin,
        // DonutStayStill on a donut.
        GameObject[] items = GameObject.FindGameObjectsWithTag("coin");
        // The implicit conversion clamps and rounds each channel to a byte, so white prints as
        // #FFFFFF.
        Color32 bg = background.color;
        // Twice atan2(z, w) is the turn about z in degrees, leaving x and y aside: z = sin 5°, w =
        // cos 5° prints tilt 10.0.
        Quaternion tilt = racket.transform.rotation;
        return string.Join(" | ", "score " + myGUI.getScore(), "highscore " + myGUI.getHighScore(), "coins " + Coins.getCoins(),
            $"background #{bg.r:X2}{bg.g:X2}{bg.b:X2}",
            "on screen: " + items.Count(o => o.GetComponent<Coin>() != null) + " coins, " + items.Count(o => o.GetComponent<DonutStayStill>() != null) + " donuts",
            FormattableString.Invariant($"racket x {racket.transform.position.x:0.00} tilt {2 * Math.Atan2(tilt.z, tilt.w) * 180 / Math.PI:0.0} skin {racketMaterial.mainTexture.name}"),
            "popup " + (popup.activeSelf ? "shown" : "hidden"));
    }
}
