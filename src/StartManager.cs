/*
 * Runs the title screen. It plays the title music, hides the native ad canvas, and checks both ad
 * views once a second. The canvas is shown only if both views report loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using NendUnityPlugin.AD.Native;

public class StartManager : MonoBehaviour {

	public GameObject nendCanvas;

	public NendAdNativeView nendAdView_Right;
	public NendAdNativeView nendAdView_Left;

    void Start() {
		AudioManager.Instance.PlayBGM("top");
		nendCanvas.SetActive(false);
		StartCoroutine(NendAdsCheckCoroutine());

	}
	public void PushStartButton() {
		AudioManager.Instance.StopBGM();
		AudioManager.Instance.PlaySE("button");
		SceneManager.LoadScene("GameScene");
	}

	IEnumerator NendAdsCheckCoroutine() {
		int count = 0;
		while (!nendAdView_Left.Loaded || !nendAdView_Right.Loaded) {
			// After 240 one-second waits the loop stops. The check below then keeps the canvas
			// hidden unless both ads have loaded.
			if (count == 240) {
				break;
			}
			yield return new WaitForSeconds(1);
			count++;
		}

		if (nendAdView_Left.Loaded && nendAdView_Right.Loaded) {
			nendCanvas.SetActive(true);
		}
	}
}
