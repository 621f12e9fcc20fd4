// Stand-in for the ConsoliAds ad SDK: the ad service is not rebuilt, so it prints which ad was asked for.
using System;

public class ConsoliAds {
	public static readonly ConsoliAds Instance = new ConsoliAds();

	public void ShowAd(int sceneIndex) {
		Console.WriteLine("ad " + sceneIndex + " asked for");
	}
}
