/*
 * Returns to the Menu scene and asks AdmobAd to load an interstitial ad.
 */
using UnityEngine;

public class WordsEndeMenu : MonoBehaviour {

	void OnMouseUpAsButton () {
		Application.LoadLevel ("Menu");

		AdmobAd.Instance().LoadInterstitialAd();
	}
}
