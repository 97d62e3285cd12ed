/*
 * The SDK sample screen is checked by loading the scene and typing DemoScript handlers, and each
 * SDK control is checked on Android, where its calls go to AndroidJavaObject and are compared as
 * text through Calls(). Java's callbacks are played by invoking methods on the proxy that the code
 * passed as the last argument of a recorded call, fetched with Proxy(method). The tests then read
 * the events or log lines those callbacks raise. Each Android test sets the platform itself, since
 * the base constructor resets it to LinuxEditor and clears the recorded calls and the more-apps
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SDK.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The SDK sample screen in the scene, then each control on Android through the JNI stand-in, with
/// callbacks made through the proxies that the project handed to it.
/// </summary>
public class SdkTests : SceneTest
{
    [Fact]
    public void DemoStartLogsRatingAndWiresTheFallbackButtons()
    {
        // These are the package ids the three buttons are expected to open when the more-apps list
        // has no usable entry for them.
        string[] fallback = { "com.example.games.mazeone", "com.example.games.herotwo", "com.example.games.forestthree" };
        // No more-apps list, then a list of two apps, too few for the three buttons.
        foreach (int count in new[] { 0, 2 })
        {
            // listMoreApp is not cleared between passes, but the first pass adds nothing, so the
            // second pass holds just its two apps.
            for (int i = 0; i < count; i++)
            {
                ConstantSdk.listMoreApp.Add(new MoreApp { icon = "icon" + i + ".png", url = "com.example.app" + i });
            }
            // The log is cleared before each Load, so the rating message must come from this
            // pass's Start.
            log.Clear();
            Load();
            Assert.Contains("Không ép rate", log);
            for (int i = 1; i <= 3; i++)
            {
                // Invoking onClick runs the listeners the scene added at Start, as a tap would.
                // Even with two apps listed, all three buttons are expected to open the fallback
                // ids.
                Get<Button>("btn_mg" + i).onClick.Invoke();
                Assert.Contains("Open URL market://details?id=" + fallback[i - 1], log);
            }
        }
    }

    [Fact]
    public void DemoStartShowsEachMoreAppIconAndOpensItsPage()
    {
        // Three one-byte files in a new temp folder serve as icons, given as file URIs. Each
        // file's byte is its index, so the texture bytes show which file a button loaded.
        string folder = Directory.CreateTempSubdirectory().FullName;
        for (int i = 1; i <= 3; i++)
        {
            string icon = Path.Combine(folder, "icon" + i + ".png");
            File.WriteAllBytes(icon, new byte[] { (byte)i });
            ConstantSdk.listMoreApp.Add(new MoreApp { icon = new Uri(icon).AbsoluteUri, url = "com.example.app" + i });
        }
        Load();
        for (int i = 1; i <= 3; i++)
        {
            Sprite sprite = Get<Image>("btn_mg" + i).sprite;
            // The sprite is expected to carry the file name without its extension.
            Assert.Equal("icon" + i, sprite.name);
            Assert.Equal(new[] { (byte)i }, sprite.texture.bytes);
            Get<Button>("btn_mg" + i).onClick.Invoke();
            Assert.Contains("Open URL market://details?id=com.example.app" + i, log);
        }
        Directory.Delete(folder, true);
    }

    [Fact]
    public void EscapeQuitsWithoutAnExitAd()
    {
        Load();
        bool quit = false;
        // Application.quitting is static, so the handler is removed before asserting, to keep it
        // from firing in later tests.
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Type("key Escape");
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Fact]
    public void DemoLogsEventsAndRates()
    {
        Load();
        Type("DemoScript LogEventTest");
        Type("DemoScript RateGame");
        // The two spaces between the event names are part of the expected text.
        Assert.Contains("Dummy call Log Event Firebase : Level_10  Play_game", log);
        Assert.Contains("Dummy call Log Event Firebase : Rate_button  Click_button", log);
        Assert.Contains("Open URL market://details?id=baby.phone", log);
    }

    [Fact]
    public void DemoInterstitialsAndTheirEvents()
    {
        Load();
        Type("DemoScript gamePlayOnclick");
        Type("DemoScript ShowTimeAds");
        Assert.Contains("Dummy load & show ad with activity, param = game_over", log);
        Assert.Contains("Dummy show ad with activity, param = Time_ads", log);

        // Switching to Android and loading a new scene makes it register its listener through a
        // recorded setAdListener call. Invoking that proxy then plays Java's load and error
        // callbacks, and the scene is expected to log each.
        Application.platform = RuntimePlatform.Android;
        Load();
        Proxy("setAdListener").Invoke("onLoaded", new object[] { "game_over" });
        Proxy("setAdListener").Invoke("onError", new object[] { "game_over", "no fill" });
        Assert.Contains("Load ads completed ", log);
        Assert.Contains("Load ads error no fill", log);
    }

    [Fact]
    public void DemoBannerPassesOneThenTwo()
    {
        Load();
        Type("DemoScript ShowBanner");
        Type("DemoScript ShowBanner");
        Assert.Contains("Show Banner Ads with activity, position = 1", log);
        Assert.Contains("Show Banner Ads with activity, position = 2", log);
    }

    [Fact]
    public void AndroidSdkStartsAndFinishes()
    {
        Application.platform = RuntimePlatform.Android;
        SDKControl control = new SDKControl();
        control.startSDK();
        control.initSDK("flurry", "app", "key");
        // The activity, 163 and the keys are passed through as given. start and init each end with
        // a listener proxy, which appears in the text by its Java interface name.
        Assert.Equal(new[] {
            "baby.phone.App.start(" + Activity + ", 163, baby.phone.SDKListener)",
            "baby.phone.App.init(163, " + Activity + ", flurry, app, key, baby.phone.SDKListener)" }, Calls());

        // onFinish from Java must reach the C# onFinish event, with its int and string as paramInt
        // and paramString.
        SDKInitListenerEventArgs finished = null;
        control.onFinish += (sender, e) => finished = e;
        Proxy("start").Invoke("onFinish", new object[] { 1, "ready" });
        Assert.Equal(1, finished.paramInt);
        Assert.Equal("ready", finished.paramString);
    }

    [Fact]
    public void AndroidAnalyticsExitAdsAndPluginData()
    {
        Application.platform = RuntimePlatform.Android;
        SDKControl control = new SDKControl();
        control.LogEventFirebase("Level_10", "Play_game");
        control.loadExitAds();
        control.showExitAds();
        // isExitAdsLoad records its own call without the activity and is expected to report false
        // here.
        Assert.False(control.isExitAdsLoad());
        control.getMoreApp();
        control.getRatingDialog();
        control.setDefaultAds("p", "t", "id", 1, 2, 3, 4, 5, 6);
        Assert.Equal(new[] {
            "baby.phone.FB.logEvent(" + Activity + ", Level_10, Play_game)",
            "baby.phone.AdConfig.loadExitAds(" + Activity + ")",
            "baby.phone.AdConfig.showExitAds(" + Activity + ")",
            "baby.phone.AdConfig.isExitAdLoaded()",
            "baby.phone.AdConfig.getMoreApp(" + Activity + ")",
            "baby.phone.AdConfig.getRatingDialog(" + Activity + ")",
            "baby.phone.AdConfig.setDefaultAds(" + Activity + ", p, t, id, 1, 2, 3, 4, 5, 6)" }, Calls());
    }

    [Fact]
    public void AndroidInterstitialCallsAndEvents()
    {
        Application.platform = RuntimePlatform.Android;
        InterstitialAdControl control = new InterstitialAdControl();
        control.setAdListener();
        control.loadAds("game_over");
        control.loadAndShowAds("game_over");
        control.showAds("game_over");
        // showTimeAds records showAds with only the activity, and LoadAndShowTimeAds records
        // loadAds then showAds, all three without a placement.
        control.showTimeAds();
        control.LoadAndShowTimeAds();
        string ads = "baby.phone.AdConfig.";
        Assert.Equal(new[] {
            ads + "setAdListener(baby.phone.AdsListener)",
            ads + "loadAds(game_over, " + Activity + ")",
            ads + "loadAndShowAds(game_over, " + Activity + ")",
            ads + "showAds(game_over, " + Activity + ")",
            ads + "showAds(" + Activity + ")",
            ads + "loadAds(" + Activity + ")",
            ads + "showAds(" + Activity + ")" }, Calls());

        List<string> events = new List<string>();
        control.AdLoaded += (sender, e) => events.Add("loaded " + e.param);
        control.AdError += (sender, e) => events.Add("error " + e.param + " " + e.error);
        control.AdDismissed += (sender, e) => events.Add("dismissed " + e.param);
        // Each Java callback maps to one event, carrying the placement as e.param: onLoaded to
        // AdLoaded, onError to AdError with the message as e.error, and onDismissed to
        // AdDismissed.
        Proxy("setAdListener").Invoke("onLoaded", new object[] { "game_over" });
        Proxy("setAdListener").Invoke("onError", new object[] { "game_over", "no fill" });
        Proxy("setAdListener").Invoke("onDismissed", new object[] { "game_over" });
        Assert.Equal(new[] { "loaded game_over", "error game_over no fill", "dismissed game_over" }, events);
    }

    [Fact]
    public void AndroidRewardedCallsAndEvents()
    {
        Application.platform = RuntimePlatform.Android;
        RewaredAdControl control = new RewaredAdControl();
        control.setRewardedVideoListener();
        control.loadRewarded();
        control.loadAndShowRewarded();
        // Both load calls pass ConstantSdk.IDRewarded after the activity.
        Assert.Equal(new[] {
            "baby.phone.Rewarded.setRewardedVideoListener(baby.phone.RewardedVideoListener)",
            "baby.phone.Rewarded.loadRewarded(" + Activity + ", " + ConstantSdk.IDRewarded + ")",
            "baby.phone.Rewarded.loadAndShowRewarded(" + Activity + ", " + ConstantSdk.IDRewarded + ")" }, Calls());

        List<string> events = new List<string>();
        control.AdRewardedFinish += (sender, e) => events.Add("rewarded");
        control.AdRewardedVideoAdLoaded += (sender, e) => events.Add("loaded");
        control.AdRewardedVideoCloseWithoutRewarded += (sender, e) => events.Add("closed");
        control.AdRewardedVideoAdFailedToLoad += (sender, e) => events.Add("failed " + e.param);
        // Callback names differ from event names: onRewarded raises AdRewardedFinish, and
        // onVideoCloseWithOutRewarded raises AdRewardedVideoCloseWithoutRewarded. The failure
        // message arrives as e.param.
        AndroidJavaProxy proxy = Proxy("setRewardedVideoListener");
        proxy.Invoke("onRewarded", new object[0]);
        proxy.Invoke("onRewardedVideoAdLoaded", new object[0]);
        proxy.Invoke("onVideoCloseWithOutRewarded", new object[0]);
        proxy.Invoke("onRewardedVideoAdFailedToLoad", new object[] { "no fill" });
        Assert.Equal(new[] { "rewarded", "loaded", "closed", "failed no fill" }, events);
    }

    [Fact]
    public void AndroidBannerShowsAndHides()
    {
        Application.platform = RuntimePlatform.Android;
        BannerAdControl control = new BannerAdControl();
        // The position is passed after the activity; hideBanner takes only the activity.
        control.showBanner(2);
        control.hideBanner();
        Assert.Equal(new[] {
            "baby.phone.AdConfig.showBanner(" + Activity + ", 2)",
            "baby.phone.AdConfig.hideBanner(" + Activity + ")" }, Calls());
    }
}
