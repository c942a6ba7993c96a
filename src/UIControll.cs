/*
 * Runs the in-game HUD and the pause and game-over overlays. The first instance to wake becomes
 * the static uiControll, through which the tank and life counters and these screens can be driven.
 * Pause freezes play by setting Time.timeScale to 0, so continue, reset and back-to-menu all set
 * it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UIControll : MonoBehaviour {
    public static UIControll uiControll;
    public Text txtlevel,txtCountTank,txtCountLife;
    
    public GameObject panal;

    public Image bgLocation;
    [Header("Game Over UI")]
    public Image OverLogo;
    public Button OverBack,OverReplay,OverAds;
    [Header("Pause UI")]
    public GameObject Pause;
    public Image PauseLogo;
    public Button PauseBack, PauseContinue, PauseReset;
	// Use this for initialization
	void Awake () {
	    
        if(uiControll == null)
        {
            uiControll = this;
        }
        // Makes the background a square as tall as the screen, 1080 by 1080 on a 1920 by 1080
        // screen.
        bgLocation.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.height, Screen.height);
	}
	
	void Start () {
        txtlevel.text = "" + (PlayerPrefs.GetInt("Map") + 1);
	}
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
            BackToMenu();
    }
     public void ChangeTank(int n)
    {
        txtCountTank.text = "x"+n;
    }
    public void ChangeLife(int n)
    {
        txtCountLife.text = "x"+n;
    }
    public void ShowGameOver()
    {
        StartCoroutine(GameOver());
    }
    public void ShowPause()
    {
        panal.SetActive(true);
        Pause.SetActive(true);
        Time.timeScale = 0;
    }
    IEnumerator GameOver()
    {
        panal.SetActive(true);
        // The logo moves to y 1.2 over 2.5 seconds, and the wait below matches it, so the buttons
        // appear once the move ends.
        iTween.MoveTo(OverLogo.gameObject, iTween.Hash("y", 1.2f, "time", 2.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.5f);
        OverBack.gameObject.SetActive(true);
        OverReplay.gameObject.SetActive(true);
        OverAds.gameObject.SetActive(true);
    }
    public void BackToMenu()
    {
        Time.timeScale = 1;
        Application.LoadLevel("StartGame");
    }
    public void Continue()
    {
        
        panal.SetActive(false);
        Pause.SetActive(false);
        Time.timeScale = 1;
    }
    public void ResetGamePlay()
    {
        Time.timeScale = 1;
        Application.LoadLevel("GamePlay");
    }
}
