/*
 * Draws the main menu with Unity's immediate-mode GUI and keeps the music and sound settings in
 * PlayerPrefs as the strings "True" or "False". Start normalizes both keys and then loads button
 * and title textures from Resources into the styles assigned in the inspector. On each frame,
 * Update toggles the static quit flag on Escape and turns the menu audio object on or off to match
 * the stored music setting. OnGUI reads that same flag to draw either the main menu or the quit
 * dialog. isQuit and isPlay are public and static, so other code can read them without this
 * instance.
 */
using System;
using UnityEngine;
[System.Serializable]
public class mainmenu : MonoBehaviour
{
    bool isPause;
    public GUIStyle missionBtn;
    public GUIStyle musicOnText;
    public GUIStyle musicOffText;
    public GUIStyle texShare;
    public GUIStyle texApp;
    public GUIStyle texSoundOn;
    public GUIStyle texSoundOff;
    public Texture texTitle;
    public Texture texBGQuit;
    public GUIStyle texQuit;
    public GUIStyle texNo;
    public static bool isQuit;
    public GUISkin mySkin;
    public int playerHealth;
    public static bool   isPlay;
    
    /// <summary>
    /// The screen size is captured once in Awake, and every GUI rectangle is a fraction of it. On a
    /// 1920x1080 screen, for example, the play button is at x=691, y=540 and is 614 wide by 194
    /// high.
    /// </summary>
    float SW;
    float SH;
    Rect rectTryMe;
    bool istexTryMe;

    public GameObject MenuAudio;
	public virtual void Awake()
	{
		SW = Screen.width;
		SH = Screen.height;
		rectTryMe = new Rect(0,Screen.height - Screen.height * 0.256f,Screen.height * 0.256f,Screen.height * 0.256f);
		istexTryMe = true;
	}

    public virtual void Start()
    {
        // Only an exact "False" stays off. A missing key or any other value is rewritten as
        // "True", so later code sees only the two expected strings.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }

        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
        LoadGraphicsFromResource();
    }

    public virtual void Update()
    {

        // Keeps the screen from dimming or sleeping while the menu is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape switches between the menu and the quit dialog, and pressing it again closes
            // the dialog.
            mainmenu.isQuit = !mainmenu.isQuit;
						
			// The ad is shown only when the dialog opens, not when it closes.
			if (isQuit)
			{
				CrossMarket.Instance.ShowAd();
			
				Debug.Log("ads show");
			}

        }

        // The music object follows the stored setting every frame, so a toggle made in OnGUI takes
        // effect on the next Update.
        if (PlayerPrefs.GetString("MusicOn") == "True")
            MenuAudio.gameObject.SetActive(true);
        if (PlayerPrefs.GetString("MusicOn") == "False")
            MenuAudio.gameObject.SetActive(false);
    }

    public virtual void OnGUI()
    {
        // GUI.skin must be assigned inside each OnGUI call for it to apply.
        GUI.skin = mySkin;

        if (!isQuit)
        {
            GUI.DrawTexture (new Rect (SW * 0.15f, SH * 0.1f, SW * 0.7f, SH * 0.3f), texTitle);

            // The button's style shows the current state. A click stores the opposite value and
            // saves it at once, and the new style appears on the next GUI pass.
            if (PlayerPrefs.GetString ("MusicOn") == "True") {
                if (GUI.Button (new Rect (SW - SW * 0.18f, SH * 0.73f, SW * 0.13f, SH * 0.13f), "", musicOnText)) {
                    PlayerPrefs.SetString ("MusicOn", "False");
                    PlayerPrefs.Save ();
                }
            } else {
                if (GUI.Button (new Rect (SW - SW * 0.18f, SH * 0.73f, SW * 0.13f, SH * 0.13f), "", musicOffText)) {
                    PlayerPrefs.SetString ("MusicOn", "True");
                    PlayerPrefs.Save ();
                }
            }

            // This class only stores and displays the sound setting; nothing here plays audio from
            // it.
            if (PlayerPrefs.GetString ("SoundOn") == "True") {
                if (GUI.Button (new Rect (SW - SW * 0.34f, SH * 0.73f, SW * 0.13f, SH * 0.13f), "", texSoundOn)) {
                    PlayerPrefs.SetString ("SoundOn", "False");
                    PlayerPrefs.Save ();
                }
            } else {
                if (GUI.Button (new Rect (SW - SW * 0.34f, SH * 0.73f, SW * 0.13f, SH * 0.13f), "", texSoundOff)) {
                    PlayerPrefs.SetString ("SoundOn", "True");
                    PlayerPrefs.Save ();
                }
            }
            		
            // Play hides both ad displays, starts the loading-indicator coroutine, loads scene
            // index 1 and then sets the static isPlay flag.
            if (GUI.Button(new Rect(SW  * 0.36f, SH * 0.5f, SW * 0.32f, SH * 0.18f), "", missionBtn))
            {
				AdmobVNTIS._hideBanner();
				CrossMarket.Hide();
                StartCoroutine(Load());
				Application.LoadLevel(1);
				mainmenu.isPlay = true;
            }

            					
            if (GUI.Button(new Rect(SW * 0.05f, SH * 0.73f, SW * 0.13f, SH * 0.13f),"",texApp))			
            	
            {
            	Application.OpenURL("https://play.google.com/store/apps/developer?id=CyleLix");
							
			}
			
			// This button uses the Rate textures and opens the game's store listing through the
			// market scheme.
			if (GUI.Button(new Rect(SW * 0.21f, SH * 0.73f, SW * 0.13f, SH * 0.13f),"",texShare))
            	
            {
            	Application.OpenURL("market://details?id=com.cylelix.commando.army.sniper");
            }
        }
        else
        {
            // The dialog covers the middle of the screen. Yes quits the application, and No clears
            // isQuit, which has the same effect as pressing Escape again.
            GUI.DrawTexture(new Rect(SW * 0.25f, SH * 0.25f, SW * 0.55f, SH * 0.55f), texBGQuit);

            if (GUI.Button(new Rect(SW * 0.30f, SH * 0.30f + SH*0.30f, SW * 0.13f, SH * 0.13f),"", texQuit))
            {
                Application.Quit();
            }
			
			// No sits 0.325 of the screen width to the right of Yes. On a 1920-wide screen that
			// puts Yes at x=576 and No at x=1200.
			if (GUI.Button(new Rect(SW * 0.30f + SW*0.325f, SH * 0.30f + SH*0.30f , SW * 0.13f, SH * 0.13f),"", texNo))
			{
                mainmenu.isQuit = false;
			}
						
        }
    }


    /// <summary>
    /// Hover and active share the "1" texture variant, while the toggle styles get only a normal
    /// background. A missing resource leaves a null background.
    /// </summary>
    public virtual void LoadGraphicsFromResource()
    {
        missionBtn.normal.background = (Texture2D)Resources.Load("PlayBtn");
        missionBtn.hover.background = (Texture2D)Resources.Load("PlayBtn1");
        missionBtn.active.background = (Texture2D)Resources.Load("PlayBtn1");

        musicOnText.normal.background = (Texture2D)Resources.Load("musicOnBtn");
        musicOffText.normal.background = (Texture2D)Resources.Load("musicOffBtn");



        texShare.normal.background = (Texture2D)Resources.Load("RateBtn");
        texShare.hover.background = (Texture2D)Resources.Load("RateBtn1");
        texShare.active.background = (Texture2D)Resources.Load("RateBtn1");

        texApp.normal.background = (Texture2D)Resources.Load("MoreBtn");
        texApp.hover.background = (Texture2D)Resources.Load("MoreBtn1");
        texApp.active.background = (Texture2D)Resources.Load("MoreBtn1");
		
		texSoundOn.normal.background = (Texture2D)Resources.Load ("SoundOn");
		texSoundOff.normal.background = (Texture2D)Resources.Load ("SoundOff");

        texTitle = (Texture)Resources.Load("GameTitle", typeof(Texture));
        texBGQuit = (Texture)Resources.Load("QuitBg", typeof(Texture));

        texQuit.normal.background = (Texture2D)Resources.Load("YesBtn");
        texQuit.hover.background = (Texture2D)Resources.Load("YesBtn1");
        texQuit.active.background = (Texture2D)Resources.Load("YesBtn1");

        texNo.normal.background = (Texture2D)Resources.Load("NoBtn");
        texNo.hover.background = (Texture2D)Resources.Load("NoBtn1");
        texNo.active.background = (Texture2D)Resources.Load("NoBtn1");
		
		
    }

    /// <summary>
    /// Starts the large platform activity indicator, then finishes after a zero-second wait.
    /// </summary>
    public virtual System.Collections.IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new  WaitForSeconds(0);
    }

    public virtual void Main()
    {
    }
}
