// The host's part: the game's two scenes, built in code as the scenes hold them (the scene files
// are not written; missing art is a blank placeholder sprite or clip).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using NendUnityPlugin.AD.Native;

public static class Scenes
{
    static readonly string[] animals = { "Turtle", "Panda", "Mouse", "Elephant", "Bear", "Giraffe", "Rabbit", "Cheetah" };

    public static void Register()
    {
        SceneManager.builders["TitleScene"] = TitleScene;
        SceneManager.builders["GameScene"] = GameScene;
    }

    static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        var g = new GameObject(name, components);
        g.transform.SetParent(parent?.transform);
        return g;
    }

    static GameObject Ui(string name, GameObject parent, float width, float height, params Type[] components)
    {
        var g = Make(name, parent, components.Prepend(typeof(RectTransform)).ToArray());
        g.GetComponent<RectTransform>().sizeDelta = new Vector2(width, height);
        return g;
    }

    static Text Label(string name, GameObject parent, string text, bool localized = false)
    {
        var label = Ui(name, parent, 400, 100, localized ? new[] { typeof(Text), typeof(TextLocalize) } : new[] { typeof(Text) }).GetComponent<Text>();
        label.text = text;
        return label;
    }

    static T[] Placeholders<T>(params string[] names) where T : UnityEngine.Object, new() =>
        names.Select(n => new T { name = n }).ToArray();

    // The objects that both scenes hold; in GameScene the duplicates remove themselves.
    static void Shared()
    {
        if (Make("AudioManager", null, typeof(AudioManager)).GetComponent<AudioManager>() is AudioManager audio)
        {
            audio.bgmClips = Placeholders<AudioClip>("top", "game", "result");
            audio.seClips = Placeholders<AudioClip>("button", "count", "start", "tap", "notap", "move", "jump", "drumplay", "drumfinish");
        }
        Make("PlayData", null, typeof(PlayData));
        Make("RankingManager", null, typeof(RankingManager));
        Make("GoogleAds", null, typeof(GoogleAds));
    }

    static void TitleScene()
    {
        Shared();
        var canvas = Ui("NendCanvas", null, 1080, 1920, typeof(Image));
        canvas.GetComponent<Image>().sprite = Placeholders<Sprite>("nend")[0];
        var panel = Ui("NendPanel", canvas, 1000, 270, typeof(NendAdLargeScaleParentPanel));
        Ui("NendFlame", panel, 1000, 300, typeof(NendAdLargeScaleFlame));
        Ui("NendAdLarge", panel, 1000, 300, typeof(NendAdLargeScale));
        Make("TitleLogo", null, typeof(ScaleController));
        var start = Make("StartManager", null, typeof(StartManager)).GetComponent<StartManager>();
        start.nendCanvas = canvas;
        start.nendAdView_Right = Make("NendAdView_Right", null, typeof(NendAdNativeView)).GetComponent<NendAdNativeView>();
        start.nendAdView_Left = Make("NendAdView_Left", null, typeof(NendAdNativeView)).GetComponent<NendAdNativeView>();
    }

    static void GameScene()
    {
        Shared();
        var game = Make("GameManager", null, typeof(GameManager)).GetComponent<GameManager>();
        game.gameCamera = Make("GameCamera", null);
        game.resultCamera = Make("ResultCamera", null, typeof(Animation));
        game.resultCamera.transform.position = new Vector3(0, 10, -30);
        game.animCamera = game.resultCamera.GetComponent<Animation>();
        var herd = Make("Animals", null, typeof(Animation));
        game.animAnimal = herd.GetComponent<Animation>();
        game.animalObject = animals.Select(n => Make(n, herd)).ToArray();
        for (int i = 0; i < 8; i++) game.animalObject[i].transform.position = new Vector3(i * 5 - 17.5f, 0, 100);

        game.gamePanel = Ui("GamePanel", null, 1080, 1920);
        game.playButton = Enumerable.Range(0, 25).Select(i => Ui("Button" + i, game.gamePanel, 200, 200, typeof(Image))).ToArray();
        game.countText = Label("CountText", game.gamePanel, "0");
        game.timeText = Label("TimeText", game.gamePanel, "TIME:30.0");
        game.countDownText = Label("CountDownText", game.gamePanel, "3").gameObject;
        var sprites = Placeholders<Sprite>("On", "Off", "Ribbon", "Ribbon1");
        game.img_On = sprites[0];
        game.img_Off = sprites[1];
        game.ribonImage = sprites.Skip(2).ToArray();

        game.resultPanel = Ui("ResultPanel", null, 1080, 1920);
        game.resultFirst = Ui("ResultFirst", game.resultPanel, 1080, 400);
        game.resultCountText = Label("ResultCountText", game.resultFirst, "0").gameObject;
        game.resultImage = Ui("ResultImage", game.resultPanel, 1080, 400);
        game.resultRibonImage = Ui("RibbonImage", game.resultImage, 600, 200, typeof(Image)).GetComponent<Image>();
        game.resultAnimalClassText = Label("ResultAnimalClassText", game.resultImage, "", true).gameObject;
        game.resultLast = Ui("ResultLast", game.resultPanel, 1080, 800);
        game.resultMessageText = Label("ResultMessageText", game.resultLast, "", true);
        game.resultPlayRecButtonText = Label("PlayRecButtonText", game.resultLast, "<color=green>プ</color>レイ動画投稿", true);
        game.resultPlayRecButtonText.GetComponent<TextLocalize>().englishText = "<color=green>P</color>ost movie";
        game.reviewPanel = Label("ReviewPanel", game.resultPanel, "Review? PushReviewAnswer 1 / PushReviewAnswer 0").gameObject;
        Make("PlayData", null, typeof(PlayData));
    }
}
