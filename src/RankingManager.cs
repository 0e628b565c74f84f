/*
 * Keeps one persistent manager for Lobi ranking and play recording. Start signs up with the stored
 * ranking name, and the string names passed to the bridge calls match the callback methods here. A
 * signed-in callback sends the pending score and then fetches the player's own ranking row. While
 * signed out, SendRanking keeps the highest score and tries to sign up again. The recording
 * methods set the capture options before capture starts.
 */
using UnityEngine;
using Kayac.Lobi.SDK;

public class RankingManager : SingletonMonoBehaviour<RankingManager> {

	public int recStatus;
	string RankingType = "Rank_HighScore";
	/// <summary>
	/// Highest score offered while signed out, or zero if there was none.
	/// </summary>
	int pendingScore;

	void Awake() {
		// Only the object the singleton lookup returns survives; a duplicate removes just this
		// component and keeps its GameObject.
		if (this != SingletonMonoBehaviour<RankingManager>.Instance) {
			Destroy(this);
			return;
		}
		DontDestroyOnLoad(gameObject);
	}

	void Start() {
		SignUp(PlayData.userData.rankingName);
	}

	public void ShowRanking() {
		LobiRankingBridge.PresentRanking();
	}

	public void SignUp(string userName) {
		if (!CanSignUp(userName)) {
			return;
		}

		LobiCoreAPIBridge.SignupWithBaseName(name, "SignupWithBaseNameCallback", userName);
	}

	bool CanSignUp(string userName) {
		if (string.IsNullOrEmpty(userName)) {
			return false;
		}

		// The name is saved before the reachability check, so it is stored even when there is no
		// network and sign-up is skipped.
		SingletonMonoBehaviour<PlayData>.Instance.NameChange(userName);

		if (Application.internetReachability == NetworkReachability.NotReachable) {
			return false;
		}

		return true;
	}

	void SignupWithBaseNameCallback(string message) {
		if (LobiCoreBridge.IsSignedIn()) {
			// Sends the best score held while signed out (zero if none) right after signing in, then
			// reads the ranking back.
			LobiRankingAPIBridge.SendRanking(name, "FirstSendRankingCallback", RankingType, pendingScore);
		} else if (!IsInvoking("Start")) {
			// Start retries sign-up with the stored name a minute later, until it reports signed in.
			Invoke("Start", 60f);
		}
	}

	void FirstSendRankingCallback(string message) {
		GetRankingData();
	}

	public void SendRanking(int score) {
		if (LobiCoreBridge.IsSignedIn()) {
			LobiRankingAPIBridge.SendRanking(name, "SendRankingCallback", RankingType, score);
		} else {
			// For example, scores of 30, then 50, then 40 leave 50, which is sent once sign-in
			// succeeds.
			pendingScore = System.Math.Max(pendingScore, score);
			SignUp(PlayData.userData.rankingName);
		}
	}

	void SendRankingCallback(string message) {
		GetRankingData();
	}

	void GetRankingData() {
		LobiRankingAPIBridge.GetRanking(name, "GetRankingCallback", RankingType, LobiRankingAPIBridge.RankingRange.All, LobiRankingAPIBridge.RankingCursorOrigin.Top, 1, 1);
	}
	void GetRankingCallback(string message) {
		JSONObject json = new JSONObject(message)["result"];

		string rankingName = json["self_order"]["name"].str;
		// A non-empty name from the server replaces the local name, so the two stay the same.
		if (!string.IsNullOrEmpty(rankingName)) {
			SingletonMonoBehaviour<PlayData>.Instance.NameChange(rankingName);
		}
		string join_count = json["ranking"]["join_count"].str;
		string myRank = json["self_order"]["rank"].str;
	}

	public void StartRecording() {
		LobiRecBridge.SetMicEnable(false);
		LobiRecBridge.SetMicVolume(1.0f);
		LobiRecBridge.SetGameSoundVolume(0.2f);
		LobiRecBridge.SetLiveWipeStatus(LobiRecBridge.LiveWipeStatus.None);
		LobiRecBridge.SetWipePositionX(100f);
		LobiRecBridge.SetWipePositionY(100f);
		LobiRecBridge.SetWipeSquareSize(100f);
		LobiRecBridge.SetCapturePerFrame(2);
		recStatus = 1;
		LobiRecBridge.StartCapturing();
	}

	public void StopRecording() {
		LobiRecBridge.StopCapturing();
	}

	public void PresentLobiPost(int score) {
		LobiRecBridge.PresentLobiPost("わたしの動体視力がこんなに低いわけがない！", "アプリ『わたしの動体視力がこんなに低いわけがない！』のプレイ動画です。", score, "プレイ動画");
	}

	public void PresentLobiPlay() {
		LobiRecBridge.PresentLobiPlay();
	}
}
