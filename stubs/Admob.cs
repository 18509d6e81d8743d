// Stand-ins for the ad services (AdmobVNTIS banner, AdmobVNTIS_Interstitial, AdmobMIRETRA banner):
// they show nothing and print what they would show.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public void showBanner ()
	{
		Debug.Log ("ads: banner shown");
	}

	public void hideBanner ()
	{
		Debug.Log ("ads: banner hidden");
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public void prepareInterstitial ()
	{
		Debug.Log ("ads: interstitial prepared");
	}

	public void showInterstitialImmediately ()
	{
		Debug.Log ("ads: interstitial shown");
	}
}

public class AdmobMIRETRA : MonoBehaviour
{
	public void hideBanner ()
	{
		Debug.Log ("ads: MIRETRA banner hidden");
	}
}
