// Stand-in for the ad network's interstitials: it logs what it was asked and shows no ad.
using UnityEngine;

public class AD : MonoBehaviour {

	public void RequestInterstitial () {
		Debug.Log ("AD: interstitial requested");
	}

	public void ShowInterstitial () {
		Debug.Log ("AD: interstitial asked for, none shown");
	}
}
