using UnityEngine;
using UnityEngine.Advertisements;

public class ADV : MonoBehaviour {

	/// <summary>
	/// Restarts so far, saved under "counterShowsSave". Restart raises and saves it before ShowAd.
	/// </summary>
	public static int counterShows;
	public GameObject getCoins;

	void Start () {
		counterShows = PlayerPrefs.GetInt("counterShowsSave");
	}

	//Interstitial
	public void ShowAd () {
		// Every third restart, unless no ads was bought.
		if (counterShows % 3 == 0 && PlayerPrefs.GetInt("noAdsSave") == 0) {
			Advertisement.Show();
		}
	}

	//NoAds
	public void NoAdsBought () {
		PlayerPrefs.SetInt("noAdsSave", 1);
	}

	//GetCoins
	public void GetCoinsAds () {
		getCoins.SetActive(true);
	}

	public void GetCoinsClose () {
		getCoins.SetActive(false);
	}

	public void GetCoinsVideo () {
		ShowOptions options = new ShowOptions();
		options.resultCallback = GetCoinsResult;
		Advertisement.Show("rewardedVideo", options);
	}

	void GetCoinsResult (ShowResult result) {
		// Only a video watched to the end pays the 20 coins.
		if (result == ShowResult.Finished) {
			GetComponent<GUIManager>().GetCoins();
			GetCoinsClose();
		}
	}
}
