/*
 * Drives interstitial ads from the game screen for three cases: "play_game" loads and shows at
 * once; "back_to_menu" and "game_over" are first loaded with a loading object shown, then shown
 * once HandleAdLoaded has set their flag. Start must run before any ad method, since it creates
 * interAdControl, registers the native listener and subscribes the three handlers. The flags are
 * cleared after each show, so every show needs a fresh load. Dismissal or failure of
 * "back_to_menu" goes to the "demo" scene, while for "game_over" it shows the popup and requests
 * another ad.
 */
using UnityEngine;
using SDK.Api;

public class GamePlay : MonoBehaviour
{
	public GameObject loadingTH2;
	public GameObject loadingTH3;

	private InterstitialAdControl interAdControl;
	/// <summary>
	/// Set by HandleAdLoaded for the matching param and cleared by the matching show method.
	/// </summary>
	private bool 	isLoadedBackToMenu;
	private bool	isLoadedGameOver;

	
	public void loadAndShowAdsTH1 ()
	{
		interAdControl.loadAndShowAds("play_game");
	}

	public void loadAdsTH2 ()
	{
		interAdControl.loadAds("back_to_menu");
		loadingTH2.SetActive(true);
	}

	public void showAdsTH2 ()
	{
		if (isLoadedBackToMenu) {
			interAdControl.showAds("back_to_menu");
			isLoadedBackToMenu = false;
		} else {
			// With no loaded ad the menu scene opens directly instead of waiting.
			Application.LoadLevel("demo");
		}
	}

	public void loadAdsTH3 ()
	{
		interAdControl.loadAds("game_over");
		loadingTH3.SetActive(true);
	}

	public void showAdsTH3 ()
	{
		if (isLoadedGameOver) {
			interAdControl.showAds("game_over");
			isLoadedGameOver = false;
		} else {
			// No ad ready: the popup is shown instead and a new load is requested, so a later call
			// can show one.
			interAdControl.showTest("Show popup Game Over");
			interAdControl.loadAds("game_over");
		}
	}

	// Use this for initialization
	void Start ()
	{
		interAdControl = new InterstitialAdControl();
		interAdControl.setAdListener();		
		interAdControl.AdLoaded += HandleAdLoaded;
		interAdControl.AdError += HandleAdError;
		interAdControl.AdDismissed += HandleAdDismissed;
	}
	
	// Update is called once per frame
	void Update () {
        //If we press the Back button.
        if (Input.GetKeyDown(KeyCode.Escape) == true)
        {
            // Go back to the menu, unfrozen if the match was paused.
			Time.timeScale = 1;
			Application.LoadLevel("demo");
        }		
	}

	public void HandleAdLoaded(object sender, AdListenerEventAgr args)
	{
		// Params other than these two, such as "play_game", change no state and are only reported
		// through showTest.
		if (args.param == "back_to_menu")
		{
			isLoadedBackToMenu = true;
			loadingTH2.SetActive(false);
		} 
		else if (args.param == "game_over") 
		{
			isLoadedGameOver = true;
			loadingTH3.SetActive(false);
		}
		interAdControl.showTest("HandleAdLoaded event received with param = " + args.param);
	}
	
	public void HandleAdError(object sender, AdListenerEventAgr args)
	{
		if (args.param == "back_to_menu")
		{
			Application.LoadLevel("demo");
		}
		else if (args.param == "game_over") 
		{
			interAdControl.showTest("Show popup Game Over");
			interAdControl.loadAds("game_over");
		}

		interAdControl.showTest("HandleAdFailed event received with param = " + args.param);
	}
	
	public void HandleAdDismissed(object sender, AdListenerEventAgr args)
	{
		if (args.param == "back_to_menu")
		{
			Application.LoadLevel("demo");
		}
		else if (args.param == "game_over") 
		{
			interAdControl.showTest("Show popup Game Over");
			interAdControl.loadAds("game_over");
		}
		interAdControl.showTest("HandleAdDismissed event received with param = " + args.param);
	}
}
