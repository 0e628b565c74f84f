// Each test starts the game afresh through the example's scenes, on its own saved-data folder,
// with the console captured. The engine stand-in is static, so tests run one at a time.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Kayac.Lobi.SDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    readonly StringWriter console = new StringWriter();

    protected GameTest()
    {
        Engine.Reset();
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Application.platform = RuntimePlatform.Android;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        LobiCoreAPIBridge.refusing = false;
        Screen.width = 1080;
        Screen.height = 1920;
        CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
        Console.SetOut(console);
        Scenes.Register();
    }

    public void Dispose() => Directory.Delete(Application.persistentDataPath, true);

    protected static void Press(string line) => Program.Command(line);

    protected static void Wait(float seconds) => Engine.Run(seconds);

    // What the console printed since the last call.
    protected string Output()
    {
        var text = console.ToString();
        console.GetStringBuilder().Clear();
        return text;
    }

    protected static string TextOf(string name) => GameObject.Find(name)?.GetComponent<Text>().text;

    protected static int[] Lit() =>
        Enumerable.Range(0, 25).Where(i => GameObject.Find("Button" + i)?.GetComponent<Image>().sprite.name == "On").ToArray();

    // From the title to the first lit button.
    protected static void StartGame()
    {
        SceneManager.LoadScene("TitleScene");
        Wait(1);
        Press("PushStartButton");
        Wait(3.5f);
    }

    protected static void Tap(int times)
    {
        for (int i = 0; i < times; i++) Press("PushButton " + Lit()[0]);
    }

    // Plays out the round and the result screen.
    protected static void FinishRound() => Wait(38);

    protected static void Restart()
    {
        Press("PushReStartButton");
        Wait(3.5f);
    }
}
