/*
 * Runs a timed tapping game on a 25-button grid and then a result sequence. NewGame resets the
 * state and starts StartCountDown; when it finishes, Update runs the clock. Each tap on a lit
 * button goes through PushButton, which calls ChangeColor to light another button. When time runs
 * out, EndGame starts EndCoroutine, which ranks the tap count into one of eight animal classes and
 * stages the result scene. The onGame field gates all of this: 0 during reset and countdown, 1
 * while playing, 2 on the result screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// The inspector arrays must be long enough for the fixed loops: playButton needs at least 25
/// entries to match buttonStatusList, and animalObject needs at least 8 entries to match
/// defaultAnimalPosition and the eight-entry name and message tables.
/// </summary>
public class GameManager : MonoBehaviour {

    private const string REVIEW_IOS = "itms-apps://itunes.apple.com/app/idYOUR_APP_ID?mt=8";
    private const string REVIEW_ANDROID = "market://details?id=com.TelteBex.WataDou";

    public GameObject gameCamera;
    public GameObject resultCamera;
	public GameObject gamePanel;
    public GameObject resultPanel;
    public GameObject resultFirst;
    public GameObject resultImage;
    public GameObject resultLast;
    public Text resultMessageText;
    public Image resultRibonImage;
    /// <summary>
    /// Index 0 is the normal result ribbon, and index 1 is used only for the top class (100 or more
    /// taps).
    /// </summary>
    public Sprite[] ribonImage;
    public Text resultPlayRecButtonText;
    public GameObject reviewPanel;

    public GameObject[] playButton;
	public Text countText;
	public Text timeText;
	public GameObject countDownText;
    public GameObject resultCountText;
    public GameObject resultAnimalClassText;

    public Animation animCamera;
    public Animation animAnimal;

    public GameObject[] animalObject;


    /// <summary>
    /// Inspector-set length of a round in seconds, copied into gamePlayTime by every NewGame.
    /// </summary>
    public float setGamePlayTime = 30;
	private float gamePlayTime = 30;
	/// <summary>
	/// One entry per grid button: 1 means lit and tappable, 0 means off. Only ChangeColor sets
	/// entries to 1, and only PushButton and NewGame set them back to 0.
	/// </summary>
	private int[] buttonStatusList = new int[25];

	private int onGame;
	private int touchCount;
	private int colorCount;
	/// <summary>
	/// Number of buttons ChangeColor lights in one call. It is 2 only when touchCount is exactly
	/// 50, 100 or 150, so at each of those scores one extra lit button stays on the grid for the
	/// rest of the round.
	/// </summary>
	private int gameStage = 1;
	/// <summary>
	/// Update ends the round when gamePlayTime falls to this value. It is not assigned here, so it
	/// keeps its default of 0.
	/// </summary>
	private float gameEndTime;
    private int resultAnimal;
    /// <summary>
    /// Groups (button index / 10: 0–9, 10–19, 20–24) of the buttons lit by the last ChangeColor
    /// call. The next call skips these groups so the new light appears away from the previous one.
    /// </summary>
    private List<int> preGroupNo = new List<int>();

    public Sprite img_On;
    public Sprite img_Off;

    private string[] animalName = new string[8] { "カメ", "パンダ", "ネズミ", "ゾウ", "クマ", "キリン", "ウサギ", "チーター" };
    private string[] resultMessageList = new string[8] { "うわぁ・・・\nわたしの動体視力低すぎ・・・", "うわぁ・・・\nわたしの動体視力低すぎ・・・", "うわぁ・・・\nわたしの動体視力低すぎ・・・",
                                                                "うわぁ・・・\nわたしの動体視力低すぎ・・・", "うわぁ・・・\nわたしの動体視力低すぎ・・・", "うわぁ・・・\nこれでもまだわたしマシなほうなんだ・・・",
                                                                "ぐぬぬ・・・\nまだいけるわ！ 次こそは本気だすから！","だから言ったでしょ！\nわたしの動体視力 ナメんじゃないわよ！"};

    private string[] shareMessageList = new string[8] { "うわぁ・・・わたしの動体視力低すぎ・・・", "うわぁ・・・わたしの動体視力低すぎ・・・", "うわぁ・・・わたしの動体視力低すぎ・・・", "うわぁ・・・わたしの動体視力低すぎ・・・",
                                                                "うわぁ・・・わたしの動体視力低すぎ・・・", "うわぁ・・・まだわたしマシなほうなのかな・・・？", "ぐぬぬ・・・まだいけるわ！ 次こそは本気だすから！",
                                                                "だから言ったでしょ！わたしの動体視力 ナメんじゃないわよ！" };
    
    //　英語版
    private string[] animalName_Eng = new string[8] { "Turtle", "Panda", "Mouse", "Elephant", "Bear", "Giraffe", "Rabbit", "Cheetah" };
    //　結果コメント
    private string[] resultMessageList_Eng = new string[8] { "Wow...\nMy reflexes are too low...", "Wow...\nMy reflexes are too low...", "Wow...\nMy reflexes are too low...",
                                                                "Wow...\nMy reflexes are too low...", "Wow...\nMy reflexes are too low...", "Wow...\nMy reflexes are the general level...",
                                                                "Damn it!\nI can be a more well!","Come oooonnn!!\nI did it!!!!!!"};
    //　シェアメッセージ
    private string[] shareMessageList_Eng = new string[8] { "Wow...My reflexes are too low...", "Wow...My reflexes are too low...", "Wow...My reflexes are too low...", "Wow...My reflexes are too low...",
                                                                "Wow...My reflexes are too low...", "Wow...My reflexes are the general level...", "Damn it!I can be a more well!",
                                                                "Come oooonnn!!I did it!!!!!!" };

    /// <summary>
    /// Starting positions captured once by SetDefaultPosition(0) and restored before every round,
    /// because EndCoroutine moves the animals.
    /// </summary>
    private Vector3[] defaultAnimalPosition = new Vector3[8];
    private Quaternion defaultAnimalRotate = new Quaternion();
    private Vector3 defaultCameraPosition = new Vector3();

    //ストアリンク
    private string STORE_IOS_URL = "https://itunes.apple.com/jp/app/idYOUR_APP_ID";
    private string STORE_ARD_URL = "https://play.google.com/store/apps/details?id=com.TelteBex.WataDou";

    // Use this for initialization
    void Start () {

        // Positions must be captured before NewGame calls SetDefaultPosition(1). Reversing the
        // order would move every animal to the zero vectors this array starts with.
        SetDefaultPosition(0);
        NewGame();
    }

    //　ニューゲーム
    void NewGame()
    {
        gameCamera.SetActive(true);
        resultCamera.SetActive(false);
        gamePanel.SetActive(true);
        resultPanel.SetActive(false);
        gamePlayTime = setGamePlayTime;
        gameStage = 1;
        touchCount = 0;
        colorCount = 0;
        onGame = 0;
        // Empty history, so the first ChangeColor of a round may pick from all three groups.
        preGroupNo = new List<int>();
        countText.text = touchCount.ToString();

        for (int i = 0; i < buttonStatusList.Length; i++)
        {
            buttonStatusList[i] = 0;
            playButton[i].GetComponent<Image>().sprite = img_Off;
        }

        // Undoes EndCoroutine's moves and 1.5×/0.5× scaling. Rotation is not restored here.
        SetDefaultPosition(1);
        SingletonMonoBehaviour<GoogleAds>.Instance.adsHide();
        SingletonMonoBehaviour<RankingManager>.Instance.StartRecording();
        StartCoroutine(StartCountDown());
    }

    //　各オブジェクトのポジションを初期化
    private void SetDefaultPosition(int val)
    {
        // Any value other than 0 or 1 does nothing.
        if (val == 0)    //　初回のみ
        {
            //　どうぶつのポジション
            for (int i = 0; i < defaultAnimalPosition.Length; i++)
            {
                defaultAnimalPosition[i] = animalObject[i].transform.position;
            }

            //　回転
            defaultAnimalRotate = animalObject[0].transform.rotation;
            //　カメラ
            defaultCameraPosition = resultCamera.transform.position;

        }
        else if (val == 1) //　リセットごと
        {
            Vector3 initScale = new Vector3(1, 1, 1);

            for (int i = 0; i < defaultAnimalPosition.Length; i++)
            {
                animalObject[i].transform.position = defaultAnimalPosition[i];
                animalObject[i].gameObject.transform.localScale = initScale;
            }
            resultCamera.transform.position = defaultCameraPosition;
        }


    }

    //　カウントダウン
    IEnumerator StartCountDown()
    {
        // Each digit grows from 0 to full size over 0.7 s. Each digit is shown for 1 s, so it
        // stays at full size for about 0.3 s.
        float animationSpeed = 0.7f;
        Vector3 scale = new Vector3(0, 0, 0);

        countDownText.SetActive(true);
        countDownText.GetComponent<Text>().text = "3";
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("count");
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1f, "time",
            animationSpeed, "easeType", "easeInCubic", "onupdate", "OnUpdateCountDownScale"));
        yield return new WaitForSeconds(1);
        countDownText.GetComponent<Text>().text = "2";
        // Shrinks the text to nothing before the next digit's tween, so "2" doesn't flash at the
        // size "3" ended at.
        countDownText.gameObject.transform.localScale = scale;
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("count");
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1f, "time",
            animationSpeed, "easeType", "easeInCubic", "onupdate", "OnUpdateCountDownScale"));
        yield return new WaitForSeconds(1);
        countDownText.GetComponent<Text>().text = "1";
        countDownText.gameObject.transform.localScale = scale;
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("count");
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1f, "time",
            animationSpeed, "easeType", "easeInCubic", "onupdate", "OnUpdateCountDownScale"));
        yield return new WaitForSeconds(1);
        SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("game");
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("start");
        countDownText.SetActive(false);

        // Play starts only here, 3 seconds after NewGame. Update ignores the clock and all buttons
        // stay unlit until this point.
        onGame = 1;
        int firstNo = Random.Range(0, buttonStatusList.Length);
        // firstNo is passed as the "just tapped" button, so ChangeColor removes it from the
        // candidates. The first lit button is a random button other than firstNo.
        ChangeColor(firstNo);

    }

    //カウントダウン　スケール変更
    void OnUpdateCountDownScale(float val)
    {
        Vector3 s = new Vector3(val, val, val);
        countDownText.gameObject.transform.localScale = s;
    }

    //　ゲームオーバー
    void EndGame()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.StopBGM();

        gameCamera.SetActive(false);
        resultCamera.SetActive(true);
        gamePanel.SetActive(false);
        resultPanel.SetActive(true);
        resultFirst.SetActive(false);
        resultImage.SetActive(false);
        resultLast.SetActive(false);
        reviewPanel.SetActive(false);
        resultPlayRecButtonText.text = "<color=green>プ</color>レイ動画投稿";
        resultPlayRecButtonText.GetComponent<TextLocalize>().ChangeEnglishText("<color=green>P</color>ost movie");

        // onGame = 2 stops Update from running the clock and allows the result spin in RotateObj.
        onGame = 2;
        // Forces the displayed time to "TIME:0.0", whatever negative remainder the last frame's
        // subtraction left.
        gamePlayTime = 0;
        timeText.text = "TIME:" + gamePlayTime.ToString("F1");
        resultAnimalClassText.GetComponent<Text>().text = string.Empty;
        SingletonMonoBehaviour<RankingManager>.Instance.SendRanking(touchCount);
        // The play count is raised before EndCoroutine reads it, so this round already counts
        // toward the review-prompt threshold of more than 5 plays.
        SingletonMonoBehaviour<PlayData>.Instance.AddPlayCount();
        SingletonMonoBehaviour<PlayData>.Instance.AddInterstitialCount();

        StartCoroutine(EndCoroutine());
    }


    //　終了時Coroutine
    IEnumerator EndCoroutine()
    {
        // The result sequence is paced by fixed waits: animal animation at 1 s, camera move at 2
        // s, score drumroll at 3 s, real score and class at 5 s, scene rearranged at 6 s, final
        // panel, ads and endless spin at 7 s.
        yield return new WaitForSeconds(1);
        animAnimal.Play();
        StartCoroutine(JumpSE());

        yield return new WaitForSeconds(1);
        animCamera.Play();
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("move");

        yield return new WaitForSeconds(1);
        resultFirst.SetActive(true);

        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("drumplay");
        // Tweens from -1 to touchCount over 2 s. OnUpdateScore shows random numbers until the
        // tween reaches exactly touchCount.
        iTween.ValueTo(gameObject, iTween.Hash("from", -1f, "to", touchCount, "time",
            2f, "easeType", "easeInCubic", "onupdate", "OnUpdateScore"));

        yield return new WaitForSeconds(2);
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("drumfinish");
        // Writes the real score regardless of whether the tween's last update matched touchCount
        // exactly.
        resultCountText.GetComponent<Text>().text = touchCount.ToString();
        resultRibonImage.sprite = ribonImage[0];
        //　結果アニマル判定
        if (0 <= touchCount && touchCount < 40)
        {
            resultAnimal = 0;
        }
        else if (40 <= touchCount && touchCount < 50)
        {
            resultAnimal = 1;
        }
        else if (50 <= touchCount && touchCount < 60)
        {
            resultAnimal = 2;
        }
        else if (60 <= touchCount && touchCount < 70)
        {
            resultAnimal = 3;
        }
        else if (70 <= touchCount && touchCount < 80)
        {
            resultAnimal = 4;
        }
        else if (80 <= touchCount && touchCount < 90)
        {
            resultAnimal = 5;
        }
        else if (90 <= touchCount && touchCount < 100)
        {
            resultAnimal = 6;
        }
        else if (100 <= touchCount)
        {
            resultAnimal = 7;
            resultRibonImage.sprite = ribonImage[1];
        }

        resultMessageText.text = resultMessageList[resultAnimal];
        resultMessageText.GetComponent<TextLocalize>().ChangeEnglishText(resultMessageList_Eng[resultAnimal]);
        resultAnimalClassText.GetComponent<Text>().text = animalName[resultAnimal] + "さん　クラス";
        resultAnimalClassText.GetComponent<TextLocalize>().ChangeEnglishText(animalName_Eng[resultAnimal] + " Class");
        yield return new WaitForSeconds(1);

        SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("result");
        //　ポジション変更
        Vector3 scorePos = new Vector3(5, -15, 40);
        Vector3 otherPos = new Vector3(-10, 0, 145);

        // The winning animal moves to the fixed spot in front of the result camera.
        animalObject[resultAnimal].gameObject.transform.position = scorePos;

        for (int i = 0; i < animalObject.Length; i++)
        {
            if (resultAnimal != i)
            {
                // The other animals keep their own x, so their spacing is preserved, but they all
                // move back to the same y and z.
                otherPos.x = animalObject[i].gameObject.transform.position.x;
                animalObject[i].gameObject.transform.position = otherPos;
            }

        }
        //　アニマルスケール変更
        iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 1.5f, "time",
            1f, "easeType", "easeInCubic", "onupdate", "OnUpdateAnimalScaleMain"));
        iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 0.5f, "time",
            1f, "easeType", "easeInCubic", "onupdate", "OnUpdateAnimalScaleOther"));

        resultImage.SetActive(true);

        yield return new WaitForSeconds(1);
        // The review panel appears only while reviewCheck is still 0, and only from the sixth
        // counted play on.
        if (PlayData.userData.reviewCheck == 0 && PlayData.userData.playCount > 5)
        {
            reviewPanel.SetActive(true);
        }

        SingletonMonoBehaviour<GoogleAds>.Instance.adsShow();
        resultLast.SetActive(true);
        SingletonMonoBehaviour<RankingManager>.Instance.StopRecording();
        // Starts the spin loop. Each finished 360° turn calls RotateObj again until onGame leaves
        // 2.
        RotateObj(animalObject[resultAnimal]);

        yield return new WaitForSeconds(0.5f);
        // Shows an interstitial only when the counter is exactly 2 or 4, so at most twice for any
        // run of that counter.
        if (PlayData.userData.interstitialCount == 2 || PlayData.userData.interstitialCount == 4)
        {
            SingletonMonoBehaviour<GoogleAds>.Instance.displayInterstitial();
        }
    }

    //飛び跳ねる　SE
    IEnumerator JumpSE()
    {

        // Eight jump sounds 0.1 s apart, played alongside the animal animation.
        for (int i = 0; i < 8; i++)
        {
            SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("jump");
            yield return new WaitForSeconds(0.1f);
        }
    }


    //　スコアアップデート
    void OnUpdateScore(float val)
    {
        // Float equality succeeds only when the tween delivers its exact end value. Earlier frames
        // show a random 10–98, since the integer Random.Range excludes 99.
        if (val == touchCount)
        {
            resultCountText.GetComponent<Text>().text = touchCount.ToString();
        }
        else
        {
            resultCountText.GetComponent<Text>().text = Random.Range(10,99).ToString();
        }
    }

    //　アニマルスケール変更　メイン
    void OnUpdateAnimalScaleMain(float val)
    {
        Vector3 a = new Vector3(val, val, val);
        animalObject[resultAnimal].gameObject.transform.localScale = a;
    }

    //　アニマルスケール変更　その他
    void OnUpdateAnimalScaleOther(float val)
    {

        Vector3 a = new Vector3(val, val, val);

        for (int i = 0; i < animalObject.Length; i++)
        {
            if (resultAnimal != i)
            {
                animalObject[i].gameObject.transform.localScale = a;
            }

        }
    }

    //　回す
    void RotateObj(GameObject obj)
    {
        // Stops the self-repeating spin once a new game sets onGame to 0. The turn already in
        // progress still finishes.
        if (onGame != 2) { return; }

        // On completion iTween calls RotateObj on this component with obj as its argument, which
        // queues the next 7-second linear turn.
        iTween.RotateAdd(obj, iTween.Hash("y", 360, "time", 7f, "oncomplete", "RotateObj",
             "oncompletetarget", gameObject, "oncompleteparams", obj, "easeType", "linear"));
    }
    // Update is called once per frame
    void Update()
    {
        // Only the playing state runs the clock, so EndGame fires once per round.
        if (onGame != 1) { return; }

        if (gamePlayTime <= gameEndTime)
        {
            EndGame();
            return;
        }
        gamePlayTime -= Time.deltaTime;
        timeText.text = "TIME:" + gamePlayTime.ToString("F1");

        // From 10 seconds left the counter shows "??". PushButton stops writing the count at the
        // same point, so the final score stays hidden until the result screen.
        if (gamePlayTime < 10)
        {
            countText.text = "??";
        }

    }
    //　ボタンタッチ
    public void PushButton(int no)
    {

        // Tapping an unlit button only plays a sound. There is no penalty and the score is
        // unchanged.
        if (buttonStatusList[no] == 1)
        {
            SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("tap");
            playButton[no].GetComponent<Image>().sprite = img_Off;
            buttonStatusList[no] = 0;
            touchCount++;
            // colorCount tracks how many buttons are lit: ChangeColor raises it and each valid tap
            // lowers it.
            colorCount--;

            if (gamePlayTime > 10)
            {
                countText.text = touchCount.ToString();
            }

            // Passing the tapped index keeps ChangeColor from relighting the same button straight
            // away.
            ChangeColor(no);

        }
        else
        {
            SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("notap");
        }

    }

    //　色変更
    void ChangeColor(int no)
    {
        // Repeats whole picks until at least one chosen button was actually off. A pick can land
        // on a button that is still lit, for example the extra one added at score 50, and then
        // lights nothing.
        bool noneLit = true;
        List<int> groupNo = new List<int>();

        while (noneLit)
        {
            List<int> candidates = new List<int>();
            List<int> changeList = new List<int>();

            for (int i = 0; i < buttonStatusList.Length; i++)
            {

                // Integer division maps 0–9 to group 0, 10–19 to 1 and 20–24 to 2. For example, if
                // button 13 was lit last, group 1 is skipped and the 15 candidates are 0–9 and
                // 20–24.
                if (!preGroupNo.Contains(i / 10))
                {
                    candidates.Add(i);
                }

            }

            // Checked against the score after the tap. Reaching 50 lights two buttons in this
            // call, so the grid goes from one lit button to two. The same happens again at 100 and
            // 150.
            if (touchCount == 50 || touchCount == 100 || touchCount == 150)
            {
                gameStage = 2;
            }
            else
            {
                gameStage = 1;
            }

            if (candidates.Contains(no))
            {
                int noIndex = candidates.IndexOf(no);
                candidates.RemoveAt(noIndex);
            }

            // Picks without repetition by removing each chosen candidate, so with gameStage 2 two
            // different buttons are chosen.
            for (int si = 0; si < gameStage; si++)
            {
                int pick = Random.Range(0, candidates.Count);
                changeList.Add(candidates[pick]);
                candidates.RemoveAt(pick);
            }

            // Rebuilt on every pass, so only the groups of buttons lit in the successful pass are
            // kept for the next call.
            groupNo = new List<int>();

            for (int ci = 0; ci < changeList.Count; ci++)
            {
                if (buttonStatusList[changeList[ci]] == 0)
                {
                    buttonStatusList[changeList[ci]] = 1;
                    colorCount++;

                    playButton[changeList[ci]].GetComponent<Image>().sprite = img_On;
                    noneLit = false;
                    groupNo.Add(changeList[ci] / 10);
                }

            }
        }
        // Replaces the whole history, so only the latest call's groups are excluded next time.
        preGroupNo = groupNo;
    }

    //　ゲームスタート
    public void PushReStartButton()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("button");
        SingletonMonoBehaviour<AudioManager>.Instance.StopBGM();
        // NewGame sets onGame to 0, which ends the result-screen spin loop, and hides the banner
        // ad again.
        NewGame();

    }

    public void PushReviewAnswer(int val)
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("button");
        // The review is marked finished whatever the answer. Only an answer of 1 opens the store
        // link.
        SingletonMonoBehaviour<PlayData>.Instance.ReviewFinish();
        reviewPanel.SetActive(false);
        if (val == 1)
        {
            Application.OpenURL(REVIEW_ANDROID);
        }


    }

    //　シェアボタン
    public void PushShareButton()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("button");
        StartCoroutine(ShareCoroutine());
    }

    IEnumerator ShareCoroutine()
    {
        var captureDirectory = Application.persistentDataPath;
        var captureFileName = "ScreenShot.png";
        var capturePath = System.IO.Path.Combine(captureDirectory, captureFileName);

        // Removes the previous capture so the wait below can't be satisfied by an old file.
        if (System.IO.File.Exists(capturePath))
        {
            System.IO.File.Delete(capturePath);
        }

        // Hides the final buttons and turns the winner forward, then waits one frame so the
        // capture is taken without them.
        resultLast.SetActive(false);
        animalObject[resultAnimal].transform.rotation = defaultAnimalRotate;

        yield return null;
        Application.CaptureScreenshot(captureFileName);
        Handheld.StartActivityIndicator();
        // Polls each frame until the file appears: the bare file name in the editor, the full path
        // under persistentDataPath on a device.
        yield return new WaitUntil(
            () => System.IO.File.Exists(Application.isEditor ? captureFileName : capturePath));
        Handheld.StopActivityIndicator();

        resultLast.SetActive(true);
        var shareText = string.Empty;
        // Any system language other than Japanese gets the English text.
        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            shareText = "「" + shareMessageList_Eng[resultAnimal] + "」\nResult: " + touchCount + "pt " + "\nClass：" + animalName_Eng[resultAnimal] + "\n#My_reflexes_couldn't_be_this_low";
        }
        else
        {
            shareText = "「" + shareMessageList[resultAnimal] + "」\n動体視力テスト結果: " + touchCount + "回 " + "\nクラス：" + animalName[resultAnimal] + "さん\n#わたしの動体視力がこんなに低いわけがない";
        }

        // Sharing happens only on iPhone and Android. On other platforms the screenshot is taken
        // and nothing is shared.
        switch (Application.platform)
        {
        case RuntimePlatform.IPhonePlayer:
            SocialConnector.Share(shareText, STORE_IOS_URL, capturePath);
            break;
        case RuntimePlatform.Android:
            SocialConnector.Share(shareText, STORE_ARD_URL, capturePath);
            break;
        }
    }

    private void OnResultShare(SWorker.SocialWorkerResult ret)
    {
        var finishContent = string.Empty;
        // Any result not listed leaves finishContent empty, and an empty toast is shown.
        switch (ret)
        {
            case SWorker.SocialWorkerResult.Success:
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    finishContent = "Thank you for share!";
                }
                else
                {
                    finishContent = "シェアありがとうございます。";
                }
                break;

            case SWorker.SocialWorkerResult.NotAvailable:
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    finishContent = "Failed to certification.";
                }
                else
                {
                    finishContent = "認証に失敗しました。";
                }
                break;
            case SWorker.SocialWorkerResult.Error:
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    finishContent = "Failed to share.";
                }
                else
                {
                    finishContent = "失敗しました。";
                }
                break;
        }
        Anz.Utils.NativeMessenger.ShowToast(finishContent);
    }

    //　プレイレック
    public void PushPlayRecButton()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("button");
        // A nonzero recStatus means a recording is ready to post. Posting sets it to 0 and
        // relabels the button, so the next press opens the movie list instead.
        if(SingletonMonoBehaviour<RankingManager>.Instance.recStatus != 0){
            SingletonMonoBehaviour<RankingManager>.Instance.PresentLobiPost(touchCount);
            SingletonMonoBehaviour<RankingManager>.Instance.recStatus = 0;
            resultPlayRecButtonText.text = "<color=green>プ</color>レイ動画一覧";
            resultPlayRecButtonText.GetComponent<TextLocalize>().ChangeEnglishText("<color=green>M</color>ovie List");
        }else{
            SingletonMonoBehaviour<RankingManager>.Instance.PresentLobiPlay();
        }
    }

}
