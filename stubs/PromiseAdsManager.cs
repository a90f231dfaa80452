// Stand-in for the ad service: prints the ad that it would show.
using System;

public enum GameState { MENU, LEVEL_COMPLETE, LEVEL_FAIL }

public class PromiseAdsManager {

	public static PromiseAdsManager Instance = new PromiseAdsManager();

	public void ShowAd (GameState state) {
		Console.WriteLine("ad " + state);
	}

	public void ShowMoreGamesNew () {
		Console.WriteLine("ad more games");
	}
}
