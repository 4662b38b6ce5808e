using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job the scripts offer, through src/'s scripts joined as the example joins them.
/// The stand-in's state is static, so the tests share one class and run one after another.
/// </summary>
public class JobTests
{
    /// <summary>
    /// The expected start of every call on the current activity; its text depends on the identifier
    /// set in the constructor.
    /// </summary>
    const string Activity = "Java: com.example.game.UnityPlayerActivity.currentActivity.";

    /// <summary>
    /// xUnit builds a new instance for each test, so each test reads only its own output.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        // Ending the scene and running one frame drops the behaviours and coroutines left by an
        // earlier test; this happens before SetOut, so its LoadScene line never reaches this
        // test's output.
        SceneManager.LoadScene("Empty");
        Engine.RunFrames(1, 0.1f);
        // These values appear in the expected text, as in the store URL's id and
        // getGdevname(Example Studio).
        Application.identifier = "com.example.game";
        Application.companyName = "Example Studio";
        Console.SetOut(output);
    }

    [Fact]
    public void LoadingScreenFillsTheBarSwitchesToHomeAndSendsNothingAfter()
    {
        GameObject bar = new GameObject("LoadingBar");
        Image image = bar.AddComponent<Image>();
        G_StartLoading loading = new GameObject("Loading").AddComponent<G_StartLoading>();
        loading.LoadingBar = bar.transform;
        typeof(G_StartLoading).GetField("speed", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(loading, 20f);

        // With speed 20 the bar fills in 5 s, so 25 frames of 0.1 s (2.5 s) give 0.5.
        Engine.RunFrames(25, 0.1f);
        Assert.Equal(0.5f, image.fillAmount, 0.01f);
        // The run reaches 7 s; the bar stays at 1 because Image clamps fillAmount.
        Engine.RunFrames(45, 0.1f);

        Assert.Equal(1f, image.fillAmount);
        Assert.Equal(new[]
        {
            "Java: com.example.game.App.DataUnity.getGdevname(Example Studio)",
            Activity + "CallServer()",
            Activity + "LoadInterstitialsCP()",
            "LoadScene: Home",
        }, Printed());
    }

    [Fact]
    public void PrivacyPanelShowsOnEveryStartUntilAccepted()
    {
        GameObject panel = Panel("PrivacyPanel");
        // Prefs are empty on this first start, so the panel shows.
        Launch<privacypolicy>(script => script.Privacypolicypanel = panel);
        Assert.True(panel.activeSelf);

        panel = Panel("PrivacyPanel");
        privacypolicy privacy = Launch<privacypolicy>(script => script.Privacypolicypanel = panel);
        Assert.True(panel.activeSelf);
        privacy.PPbtn();
        privacy.accept();
        Assert.False(panel.activeSelf);

        // The third start sees the saved acceptance and leaves the panel hidden.
        panel = Panel("PrivacyPanel");
        Launch<privacypolicy>(script => script.Privacypolicypanel = panel);
        Assert.False(panel.activeSelf);
        // PPbtn's URL is checked here, once the panel's states are settled.
        Assert.Contains("OpenURL: https://privacy-policy.example/home", Printed());
    }

    [Fact]
    public void RatePopupShowsOnEveryFourthStartUntilRated()
    {
        // On each start the panel is still hidden after 1.5 s; by 2.5 s it is shown only on starts
        // 4 and 8.
        for (int start = 1; start <= 12; start++)
        {
            GameObject panel = Panel("RatePanel");
            RatePopup rate = Launch<RatePopup>(script => script.ratePanel = panel);
            Engine.RunFrames(15, 0.1f);
            Assert.False(panel.activeSelf);
            Engine.RunFrames(10, 0.1f);
            Assert.Equal(start == 4 || start == 8, panel.activeSelf);
            if (start == 4)
            {
                // Choosing later hides the panel without stopping it from showing again at start
                // 8.
                rate.LaterBtn();
            }
            if (start == 8)
            {
                // Rating stops the popup, so start 12 stays hidden.
                rate.RateBtn();
            }
            Assert.False(panel.activeSelf);
        }

        Assert.Equal(1, PlayerPrefs.GetInt("RatedOn"));
        Assert.Equal(0, PlayerPrefs.GetInt("GamesPlayedOn"));
        Assert.Single(Printed(), "OpenURL: https://play.google.com/store/apps/details?id=com.example.game");
    }

    [Fact]
    public void MapShowsTheMiniCrossPromotionOnceUntilReactivated()
    {
        // Two starts in a row print the mini call only once.
        Launch<adsmap>(script => { });
        Launch<adsmap>(script => { });
        Assert.Single(Printed(), Activity + "ShowInterstitialsCPmini()");

        // This re-enables the mini call, so the next start prints it again, for a count of 2.
        new GameObject("Buttons").AddComponent<AdsButton>()._CPonMapActive();
        Launch<adsmap>(script => { });
        Assert.Equal(2, Printed().Count(line => line == Activity + "ShowInterstitialsCPmini()"));
    }

    [Fact]
    public void AdButtonsMakeTheirJavaCalls()
    {
        AdsButton buttons = new GameObject("Buttons").AddComponent<AdsButton>();
        buttons._CallserverGame();
        buttons._ADS_LoadInterstitials();
        buttons._ADS_ShowInterstitials();
        buttons._ADS_ShowBanners();
        buttons._CP_LoadInterstitialsCP();
        buttons._CP_ShowInterstitialsCP();
        buttons._CP_ShowInterstitialsCPMini();

        // The calls are expected in the order the buttons were pressed.
        Assert.Equal(new[]
        {
            Activity + "CallServer()",
            Activity + "loadInterstitialsAD()",
            Activity + "ShowInterstitialsAD()",
            Activity + "ShowBannersAD()",
            Activity + "LoadInterstitialsCP()",
            Activity + "ShowInterstitialsCP()",
            Activity + "ShowInterstitialsCPmini()",
        }, Printed());
    }

    [Fact]
    public void ButtonsOpenTheStudioPageSwitchSceneAndShowAndHideThePopup()
    {
        AdsButton buttons = new GameObject("Buttons").AddComponent<AdsButton>();
        buttons.ShowPopup = Panel("Popup");
        buttons.SceneForLoad = "Map";
        winpopup closer = new GameObject("Closer").AddComponent<winpopup>();
        closer.popupclose = buttons.ShowPopup;

        buttons.showpopup();
        Assert.True(buttons.ShowPopup.activeSelf);
        closer.nonAktif();
        Assert.False(buttons.ShowPopup.activeSelf);
        buttons._ppbtn();
        // Loads SceneForLoad, here "Map".
        buttons._NextScene();

        Assert.Equal(new[] { "OpenURL: https://studio-site.example/home", "LoadScene: Map" }, Printed());
    }

    [Fact]
    public void NativeCallsForOtherScriptsReachTheirJavaObjects()
    {
        Api_Ads.sentTextBadai();
        Api_Ads.godevname();
        Api_Ads.ShowRateUS();

        // Contains is used because only the presence of these calls is checked, not their order.
        string text = output.ToString();
        Assert.Contains("Java: com.example.game.UnityPlayerActivity.DataUnity.getGdevname(" + Api_Ads.badai + ")", text);
        Assert.Contains("Java: com.example.game.App.DataUnity.getGdevname(Example Studio)", text);
        Assert.Contains(Activity + "ShowRateApp()", text);
    }

    /// <summary>
    /// Starts the app anew: a new scene with the script, wired by the caller, and its first frame.
    /// </summary>
    static T Launch<T>(Action<T> wire) where T : MonoBehaviour, new()
    {
        // The scene ends before the script is added, so the old script and its coroutines stop
        // while PlayerPrefs stay.
        SceneManager.LoadScene("Restart");
        Engine.RunFrames(1, 0.1f);
        T script = new GameObject(typeof(T).Name).AddComponent<T>();
        // Wiring comes before the frame, since Start runs on that frame and reads the wired
        // fields.
        wire(script);
        Engine.RunFrames(1, 0.1f);
        return script;
    }

    static GameObject Panel(string name)
    {
        GameObject panel = new GameObject(name);
        // A hidden panel means activeSelf is true only if a script showed it.
        panel.SetActive(false);
        return panel;
    }

    /// <summary>
    /// The printed Java calls, opened URLs and scene loads, less the test's own restarts.
    /// </summary>
    string[] Printed()
    {
        // Shown and hidden lines and Launch's Restart loads are dropped; each remaining line is a
        // call or load the scripts made.
        return output.ToString().Split('\n')
            .Where(line => (line.StartsWith("Java: ") || line.StartsWith("OpenURL: ") || line.StartsWith("LoadScene: "))
                && line != "LoadScene: Restart")
            .ToArray();
    }
}
