/*
 * Keeps this object across scene loads and, while no ad is flagged ready, counts down a shared
 * 60-second timer before requesting an interstitial ad.
 */
using UnityEngine;

public class BgSoundScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);	
	}


	void Update()
	{
		if (!GameManager.Instance.isAdReady)
		{
			GameManager.Instance.TimerObject -= Time.deltaTime;
			if (GameManager.Instance.TimerObject <= 0)
			{
				GameManager.Instance.TimerObject = 60;
				if (!GameManager.Instance.isAdReady)
				{
					GameManager.Instance.isAdReady = true;
					AdsHandler.Instance.InitializeAdmobInterstitial();
				}
			}
		}

	}

}
