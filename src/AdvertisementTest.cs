/*
 * Initializes Unity Ads with precaching on supported platforms. Twenty seconds after Start it
 * shows the default ad with the game paused and logs the show result.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdvertisementTest : MonoBehaviour {

	public bool StatAdd;
    // Use this for initialization
	void Awake () {
		if(Advertisement.isSupported) {
			Advertisement.allowPrecache = true;
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		}else {
			Debug.Log("Platform not supported");
		}
	}

    void Start()
    {
		Invoke("ShowUnityAdd",20);
    }

	void ShowUnityAdd()
	{
		ShowOptions options = new ShowOptions();
		options.pause = true;
		options.resultCallback = result => {
			Debug.Log (result.ToString ());
		};
		Advertisement.Show (null, options);
	}
}
