/*
 * Runs the mini-game menu and a battery meter kept in PlayerPrefs. count_pin starts at 5, and
 * SetPin, called here and from Game_Manager, lowers it by one when at least 120 seconds have
 * passed since time_start, then redraws the pin images. At 1 or below, a popup offers a rewarded
 * video; a finished video, or no ad being ready, refills the meter to 5. Click_Button and
 * Tap_minigame pick a 1-based id_game, and Load_button shows only that game's button and panel.
 */
using System;
using SDK.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Midi_Game : MonoBehaviour {
     public static Midi_Game Instance;
public InterstitialAdControl interAdControl;
	public GameObject pn_minigame;
	// Use this for initialization
	public GameObject[] img_button;
    public GameObject[] pn_game;
	public GameObject[] btn_mussic;
    public GameObject partical1;
    public GameObject partical2;
    public Image[] img_pin;
    public GameObject popup_hetpin;
	void Awake()
	{
        Instance = this;
        if (!PlayerPrefs.HasKey("count_pin"))
        {
            // Every default below is written only if its key is absent, so the saved battery level
            // and game choice persist.
            PlayerPrefs.SetInt("count_pin",5);
        }
        if (!PlayerPrefs.HasKey("time_start"))
        {
            PlayerPrefs.SetString("time_start", DateTime.UtcNow.ToString());
        }
        if (!PlayerPrefs.HasKey("music1"))
        {
            PlayerPrefs.SetInt("music1", 0);
        }
         if (!PlayerPrefs.HasKey("music2"))
        {
            PlayerPrefs.SetInt("music2", 0);
        }
         if (!PlayerPrefs.HasKey("music3"))
        {
            PlayerPrefs.SetInt("music3", 0);
        }
         if (!PlayerPrefs.HasKey("music4"))
        {
            PlayerPrefs.SetInt("music4", 0);
        }
        if (!PlayerPrefs.HasKey("id_game"))
        {
            PlayerPrefs.SetInt("id_game", 1);
        }
        if (!PlayerPrefs.HasKey("index_ads"))
        {
            PlayerPrefs.SetInt("index_ads", 1);
        }
         if (!PlayerPrefs.HasKey("index_song"))
        {
            PlayerPrefs.SetInt("index_song",0);
        }
        
    }
    /// <summary>
    /// Shows the first count_pin images and hides the rest. All of them get one color above 3,
    /// another for 2 to 3, and a third for 1 or less; count_pin 3 shows images 0 to 2 in the middle
    /// color.
    /// </summary>
    public void Load_imgPin()
    {
        for (int i = 0; i < img_pin.Length; i++)
        {
            if(i < PlayerPrefs.GetInt("count_pin"))
            {
                img_pin[i].gameObject.SetActive(true);
            }
            else
            {
                img_pin[i].gameObject.SetActive(false);
            }
            if(PlayerPrefs.GetInt("count_pin") >3)
            {
                img_pin[i].color = new Color32(0,255,33,255);
            }
            else  if(PlayerPrefs.GetInt("count_pin") <=3 && PlayerPrefs.GetInt("count_pin") >1)
            {
                 img_pin[i].color = new Color32(255,248,0,255);
            }
            else  
            {
                 img_pin[i].color = new Color32(255,0,0,255);
            }
        }
    }
    public void SetPin()
    {
        // Elapsed seconds since time_start, truncated to an int. Only one step is removed per call
        // however long the gap, and the clock restarts from now: after 300 seconds the level drops
        // by 1, not 2.
        var countsec = (int)(DateTime.UtcNow - Convert.ToDateTime(PlayerPrefs.GetString("time_start"))).TotalSeconds;
        if (countsec>=120)
        {
            PlayerPrefs.SetString("time_start", System.DateTime.UtcNow.ToString());
            PlayerPrefs.SetInt("count_pin", PlayerPrefs.GetInt("count_pin") - 1);
            Load_imgPin();
            if(PlayerPrefs.GetInt("count_pin")<=1)
            {
                popup_hetpin.SetActive(true);
                popup_hetpin.GetComponentInChildren<Text>().text ="你的手机电量快要用光了,观看视频让你的手机充满电量";
            }
        }
    }
    public void View_Ads()
    {
        print("激励视频");
       
		// The refill only happens once an ad finishes, via HandleAdResult. If no ad is ready, the
		// meter is refilled at once instead.
		if (Advertisement.IsReady())
		{
             var options = new ShowOptions { resultCallback = HandleAdResult };
             Advertisement.Show("rewardedVideo", options);
        }else
        {
            popup_hetpin.SetActive(false);
            PlayerPrefs.SetString("time_start", System.DateTime.UtcNow.ToString());
            PlayerPrefs.SetInt("count_pin", 5);
            Load_imgPin();
        }
    }
    void HandleAdResult(ShowResult result)
    {
        // Skipped or failed videos leave the popup open and the level unchanged.
        if (result == ShowResult.Finished)
        {
            popup_hetpin.SetActive(false);
            PlayerPrefs.SetString("time_start", System.DateTime.UtcNow.ToString());
            PlayerPrefs.SetInt("count_pin", 5);
            Load_imgPin();
        }
    }
 
	public void Click_Button(int id)
	{
		Instance.SetPin();
		PlayerPrefs.SetInt("id_game",id);
		Load_button();
	}
		public void Load_button()
	{
		for(int i = 0 ; i < btn_mussic.Length ; i++)
		{
			if(i == (PlayerPrefs.GetInt("id_game")-1 ))
			{
				btn_mussic[i].SetActive(true);
			}
			else
				{
				 btn_mussic[i].SetActive(false);
			}
		}
         // index_ads starts at 1 and the ad fires when it reaches 10, so every ninth Load_button
         // call shows an interstitial and then preloads the next.
         PlayerPrefs.SetInt("index_ads",PlayerPrefs.GetInt("index_ads")+1);
         if(PlayerPrefs.GetInt("index_ads") == 10)
         {
           interAdControl.showAds("mini_game");
            interAdControl.loadAds("mini_game");
             PlayerPrefs.SetInt("index_ads", 1);
         }
		// pn_game is indexed alongside img_button, so it must have at least as many entries.
		for(int i = 0 ; i < img_button.Length; i++)
		{
			if (( i + 1)== PlayerPrefs.GetInt("id_game"))
			{
				img_button[i].SetActive(true);
				pn_game[i].SetActive(true);
			}
			else
				{
				img_button[i].SetActive(false);
				pn_game[i].SetActive(false);
			}
		}
	}
	public void Tap_minigame()
	{
            SetPin();
            partical1.SetActive(false);
            partical2.SetActive(false);
            pn_minigame.SetActive(true);
            Load_button();
	}
    /// <summary>
    /// Closes the mini-game panel and restores the particles that Tap_minigame hid.
    /// </summary>
    public void Back_minigame()
	{
        
        SetPin();
        partical1.SetActive(true);
            partical2.SetActive(true);
		 pn_minigame.SetActive(false);
		  print("插屏");
		 SetPin();
	
	}
	// Update is called once per frame
		void Start()
	{
		interAdControl = new InterstitialAdControl();
	}
	void Update () {
		
	}
    public void click_moregame(string a)
	{
		// Opens a market URI with the given package id appended.
		Application.OpenURL("market://details?id=" + a);
	}
}
