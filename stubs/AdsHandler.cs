// Stand-in for the ad services (AdMob interstitials and Chartboost): no network and no ads, only a
// printed line for each ad that would load or show.
using UnityEngine;

public class AdsHandler
{
	private static AdsHandler instance = null;
	bool loaded;

	public static AdsHandler Instance
	{
		get
		{
			if(instance == null)
				instance = new AdsHandler();
			return instance;
		}
	}

	public void InitializeAdmobInterstitial()
	{
		loaded = true;
		Engine.Print("ad: interstitial loaded");
	}

	/// <summary>
	/// Shows a loaded interstitial and clears isAdReady, so the 60 s count runs again.
	/// </summary>
	public void ShowAdmobInterstitial()
	{
		if(!loaded)
			return;
		loaded = false;
		GameManager.Instance.isAdReady = false;
		Engine.Print("ad: interstitial shown");
	}

	public void ShowChartboost()
	{
		Engine.Print("ad: chartboost shown");
	}
}
