/*
 * Keeps the player's counters and ranking name in a static UserData that is stored as JSON under
 * one PlayerPrefs key. Awake loads the saved copy or creates a new one, and each mutating method
 * changes one field and saves at once.
 */
using UnityEngine;

public class PlayData : SingletonMonoBehaviour<PlayData>
{
    /// <summary>
    /// Because it is static, every instance shares it. It stays null until an Awake has run.
    /// </summary>
    public static UserData userData;
    private string keyString = "UserData";//保存時に必要なキー
    private void Awake()
    {
        //キーが<UserData>のデータがない場合
        if (!PlayerPrefs.HasKey(keyString))
        {
            //データを新規作成
            // A new save starts at zero counts with the name "Player" until the first save.
            userData = new UserData();
        }
        else
        {
            //データをロード
            userData = GetObject<UserData>(keyString);
        }
    }

    //データ保存
    public void SaveCurrentData()
    {
        // PlayerPrefs.SetString keeps the value in memory; Unity writes it to disk on quit or on
        // PlayerPrefs.Save.
        SetObject<UserData>(keyString, userData);
    }

    // データをセット
    public void SetObject<T>(string key, T obj)
    {
        // データをjsonに変換
        string json = JsonUtility.ToJson(obj);
        // jsonをPlayerPrefsに保存
        PlayerPrefs.SetString(key, json);
    }

    // データを取得
    public T GetObject<T>(string key)
    {
        //保存済みデータを取得
        string json = PlayerPrefs.GetString(key);
        //データに変換
        T obj = JsonUtility.FromJson<T>(json);
        //返す
        return obj;
    }

    //プレイ回数を追加
    public void AddPlayCount()
    {
        userData.playCount += 1;
        SaveCurrentData();
    }

    //インタースティシャルのカウントを追加
    public void AddInterstitialCount()
    {
        userData.interstitialCount += 1;
        // The count wraps from 5 back to 0, so it cycles 1, 2, 3, 4, 0. A value of 0 after the
        // call marks every fifth call.
        if (userData.interstitialCount == 5) userData.interstitialCount = 0;
        SaveCurrentData();
    }

    //レビューしたので値を変更
    public void ReviewFinish()
    {
        // Stored as the int 1; the field defaults to 0 before any review.
        userData.reviewCheck = 1;
        SaveCurrentData();
    }

    //名前を変更した場合に実行
    public void NameChange(string val)
    {
        userData.rankingName = val;
        SaveCurrentData();
    }

    public class UserData
    {
        public int playCount;
        public int reviewCheck;
        public int interstitialCount;
        public string rankingName = "Player";
    }
}
