using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the English text of a Text and shows it in place of the Japanese one wherever the
/// system language is not Japanese.
/// </summary>
public class TextLocalize : MonoBehaviour
{
    public string englishText; //英語版のテキスト

    void Start()
    {
        ChangeEnglishText(englishText);
    }

    //英語版のテキストを変更
    public void ChangeEnglishText(string english)
    {
        englishText = english;
        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            GetComponent<Text>().text = englishText;
        }
    }
}
