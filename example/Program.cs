// The host: loads TitleScene, then reads commands from standard input to its end.
//   wait S           runs S seconds of frames
//   show             prints each Text and Image on screen
//   Method [int]     a button press: SendMessage to every active object
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("TitleScene");
        string line;
        while ((line = Console.ReadLine()) != null) Command(line);
    }

    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        if (words[0] == "wait") Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
        else if (words[0] == "show") Show();
        else
        {
            foreach (GameObject g in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
            {
                if (g != null && g.activeInHierarchy) g.SendMessage(words[0], words.Length > 1 ? int.Parse(words[1]) : null);
            }
        }
    }

    static void Show()
    {
        Console.WriteLine("--- screen");
        foreach (Graphic graphic in UnityEngine.Object.FindObjectsOfType(typeof(Graphic)))
        {
            if (graphic is Text text) Console.WriteLine(text.name + ": " + text.text);
            if (graphic is Image image) Console.WriteLine(image.name + ": [" + image.sprite?.name + "]");
        }
    }
}
