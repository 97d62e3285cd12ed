/*
 * Drives the demo scene for the SDK wrappers. Start reads the rating-dialog text from
 * ConstantSdk.sdkControl, creates a banner and an interstitial control, and registers the
 * interstitial listener and its handlers. It then wires three more-game buttons either to icons
 * and package ids from ConstantSdk.listMoreApp or to three fixed package ids. Update sends the
 * Escape key to the exit ad when one is loaded and quits otherwise, and the public methods pass
 * button presses on to the SDK controls. ConstantSdk.sdkControl has to exist before Start and
 * Update run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SDK.Api;
using UnityEngine.UI;

public class DemoScript : MonoBehaviour {
    
    private static SDKControl sdkControl;

    private static int countPlay = 0;

    private InterstitialAdControl interAdControl;

    private BannerAdControl bannerAd;

    private bool isLoadedPlayGame;
    public Image btn_mg1,btn_mg2,btn_mg3;
    private int countbanner;

    void Start()
    {
        string _dataRate = ConstantSdk.sdkControl.getRatingDialog();

        // A null result is not equal to string.Empty, so it takes the else branch and logs an
        // empty content string.
        if (string.Equals(_dataRate, string.Empty))
        {
            Debug.Log("Không ép rate");

        }
        else
        {
            Debug.Log("Content Rate : " + _dataRate);
        }
        bannerAd = new BannerAdControl();
        interAdControl = new InterstitialAdControl();
        // Registers the Java callback proxy; the AdLoaded and AdError handlers added below only
        // hear what that proxy forwards.
        interAdControl.setAdListener();

        interAdControl.AdLoaded += HandleAdLoaded;
        interAdControl.AdError += onAdError;
        // Entries 0 to 2 are read, so a list of fewer than three apps falls back to the default pages.
        if (ConstantSdk.listMoreApp != null && ConstantSdk.listMoreApp.Count>2)
        {
            // Each icon loads in its own coroutine, so the three buttons fill in independently and
            // in any order.
            StartCoroutine(DisplayMoregame(ConstantSdk.listMoreApp[0].icon,btn_mg1));
            StartCoroutine(DisplayMoregame(ConstantSdk.listMoreApp[1].icon,btn_mg2));
            StartCoroutine(DisplayMoregame(ConstantSdk.listMoreApp[2].icon,btn_mg3));
            // The lambdas read listMoreApp when clicked, not now, so a list replaced after Start
            // changes where the buttons lead.
            btn_mg1.GetComponent<Button>().onClick.AddListener(() => OnClickMoregame(ConstantSdk.listMoreApp[0].url));
            btn_mg2.GetComponent<Button>().onClick.AddListener(() => OnClickMoregame(ConstantSdk.listMoreApp[1].url));
            btn_mg3.GetComponent<Button>().onClick.AddListener(() => OnClickMoregame(ConstantSdk.listMoreApp[2].url));

        }
        else
        {
            btn_mg1.GetComponent<Button>().onClick.AddListener(() => OnClickMoregame("com.example.games.mazeone"));
            btn_mg2.GetComponent<Button>().onClick.AddListener(() => OnClickMoregame("com.example.games.herotwo"));
            btn_mg3.GetComponent<Button>().onClick.AddListener(() => OnClickMoregame("com.example.games.forestthree"));

        }
        
    }
    /// <summary>
    /// Downloads an icon and turns it into a sprite with its pivot at the bottom-left corner; a failed
    /// download leaves the image as it was.
    /// </summary>
    IEnumerator DisplayMoregame(string url, Image img)
    {
        WWW www = new WWW(url);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            img.GetComponent<Image>().sprite = Sprite.Create(www.texture, new Rect(0.0f, 0.0f, www.texture.width, www.texture.height), Vector2.zero);
            Debug.Log("Lay dc data anh");
        }
        www.Dispose();

        
    }

    public void OnClickMoregame(string url)
    {
        Application.OpenURL("market://details?id=" + url);
    }

    void Awake()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // On Android the back button also arrives as KeyCode.Escape; the exit ad is shown only
        // when the SDK reports it loaded, otherwise the app quits at once.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (ConstantSdk.sdkControl.isExitAdsLoad())
            {
                ConstantSdk.sdkControl.showExitAds();
            }
            else
            {
                Application.Quit();
            }
           
        }

        
    }

    public void LogEventTest()
    {
        ConstantSdk.sdkControl.LogEventFirebase("Level_10",
            "Play_game");
    }

    public void RateGame()
    {
        ConstantSdk.sdkControl.LogEventFirebase("Rate_button",
            "Click_button");
        ConstantSdk.sdkControl.RateGame();
    }
    public void gamePlayOnclick()
    {
        interAdControl.loadAndShowAds("game_over");
    }

    public  void ShowTimeAds()
    {
        interAdControl.showTimeAds();
    }

    public void ShowBanner()
    {
        countbanner++;
        // The counter is passed as the position, so the first call sends 1, the second 2, and so
        // on for the life of this component.
        bannerAd.showBanner(countbanner);
    }

    public void onAdError(object sender, AdListenerEventAgr arg)
    {
        Debug.Log("Load ads error " + arg.error);
    }
    public void HandleAdLoaded(object sender, AdListenerEventAgr args)
    {
        Debug.Log("Load ads completed "+args.adsType);
    }

    public void HandleAdError(object sender,AdListenerEventAgr args)
    {
    }

    public void HandleAdDismissed(object sender, AdListenerEventAgr args)
    {
    }
}
