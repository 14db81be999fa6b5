// Stand-in for the ad service: it shows no ad and only says, and counts, that one was asked for.
using System;

public class AddMobManager {
	public static AddMobManager instance = new AddMobManager();

	public int adsAsked;

	public void ShowAd() {
		adsAsked++;
		Console.WriteLine("[AddMobManager] an ad was asked for; none is shown here");
	}
}
