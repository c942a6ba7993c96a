/*
 * Runs the level-select menu: the player steps through states from 0 up to the highest saved
 * level, sees the choice as a one-based label, and starts it by storing it under "Map" and loading
 * GamePlay. A "sound" preference in PlayerPrefs, where 0 means on and any other value off, decides
 * whether button presses play the press clip and whether the attached AudioSource runs. Ad and SDK
 * setup happens in Awake only on the first load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using SDK.Api;
public class StartGame : MonoBehaviour {
    public Button Next,Pre,btnSound;
    public Text State;
    public Sprite sprNext,SoundOn,SoundOff;
    public AudioClip press;
    static SDKControl sdkControl;
    int state,max;
    /// <summary>
    /// Static so it survives scene reloads; once above zero, Awake skips ad and SDK setup when the
    /// menu loads again.
    /// </summary>
    static int countPlay=0;
    void Awake()
    {
        if (countPlay == 0)
        {
            if (Advertisement.isSupported)
                Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

            sdkControl = new SDKControl();
            sdkControl.startSDK("tankbattle");
            countPlay += 1;
        }
    }
	// Use this for initialization
	void Start () {
        // Both start at the saved maxlevel, which reads as 0 if never written, so a new player
        // sees only STATE 1.
        state = max = PlayerPrefs.GetInt("maxlevel");
        State.text = "STATE "+(state+1);
        SwitchState(state);
        if (PlayerPrefs.GetInt("sound") != 0)
        {
            btnSound.GetComponent<Image>().sprite = SoundOff;
            GetComponent<AudioSource>().enabled = false;
        }
        
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();
	}
    /// <summary>
    /// At 0 the previous arrow stops animating and shows sprNext, and at 19 the next arrow does the
    /// same; other states enable both Animators.
    /// </summary>
    void SwitchState(int n)
    {
        if (n == 0)
        {
            Pre.gameObject.GetComponent<Animator>().enabled = false;
            Pre.gameObject.GetComponent<Image>().sprite = sprNext;
        }
        else
        {
            Pre.gameObject.GetComponent<Animator>().enabled = true;
            Next.gameObject.GetComponent<Animator>().enabled = true;
            if (n == 19)
            {
                Next.gameObject.GetComponent<Animator>().enabled = false;
                Next.gameObject.GetComponent<Image>().sprite = sprNext;
            }
        }
    }
    public void NextState()
    {
        state += 1;
        // Clamping keeps the choice within unlocked levels; with max 3 and state 3, next leaves
        // state at 3 and the label at STATE 4.
        state =Mathf.Clamp(state, 0, max);
        State.text = "STATE "+(state+1);
        SwitchState(state);
        if (PlayerPrefs.GetInt("sound") == 0)
            AudioSource.PlayClipAtPoint(press, transform.position);
    }
    public void PreState()
    {
        state -= 1;
        state = Mathf.Clamp(state, 0, max);
        State.text = "STATE " + (state + 1);
        SwitchState(state);
        if (PlayerPrefs.GetInt("sound") == 0)
            AudioSource.PlayClipAtPoint(press, transform.position);
    }
    public void VaoGame()
    {
        // UIControll shows this value plus one as the level label.
        PlayerPrefs.SetInt("Map", state);
        if (PlayerPrefs.GetInt("sound") == 0)
            AudioSource.PlayClipAtPoint(press, transform.position);
        Application.LoadLevel("GamePlay");
    }
    public void SwitchSound()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            btnSound.GetComponent<Image>().sprite = SoundOff;
            // The click plays before the flag flips, so turning sound off still sounds;
            // PlayClipAtPoint does not use the disabled AudioSource.
            AudioSource.PlayClipAtPoint(press, transform.position);
            GetComponent<AudioSource>().enabled = false;
            PlayerPrefs.SetInt("sound", 1);
        }
        else
        {
            btnSound.GetComponent<Image>().sprite = SoundOn;
            GetComponent<AudioSource>().enabled = true;
            PlayerPrefs.SetInt("sound", 0);
        }
    }
    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dortatix.tankbattle");
        if (PlayerPrefs.GetInt("sound") == 0)
            AudioSource.PlayClipAtPoint(press, transform.position);
    }
}
