// Stand-in for the Zallalin ad and billing SDK (ZallalinSDK): shows no ads and sells nothing, records the requests.
using System.Collections.Generic;

public class ZallalinSDK
{
	static ZallalinSDK instance;

	public readonly List<string> shownInterstitials = new List<string> (); // host hook
	public readonly List<string> billedItems = new List<string> (); // host hook
	public bool payForTests; // host hook: only a test's own call sets it

	public static ZallalinSDK Instance ()
	{
		if (instance == null)
			instance = new ZallalinSDK ();
		return instance;
	}

	// Ads are not removed.
	public bool isAdmobInterstitialOpen { get { return true; } }

	public void ShowInterstisialAdmob (string unitId)
	{
		shownInterstitials.Add (unitId);
	}

	// Answers unpaid: the caller hears nothing back unless payForTests is set.
	public void BillItem (ZallalinComponent caller, string productKey)
	{
		billedItems.Add (productKey);
		if (payForTests)
			caller.BuySucceeded ();
	}
}
