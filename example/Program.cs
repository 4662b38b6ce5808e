using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for the scripts in src/: sets the player settings, builds each scene in code
/// as the inspector would, runs its frames on the stand-in and presses buttons as a player would.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Application.identifier = "com.example.game";
        Application.companyName = "Example Studio";

        // Loading: at a speed of 20 the bar is full after 5 s, between the native calls at about 4 s
        // and 6 s, so the last of them is not sent.
        GameObject loadingBar = new GameObject("LoadingBar");
        loadingBar.AddComponent<Image>();
        G_StartLoading loading = new GameObject("Loading").AddComponent<G_StartLoading>();
        loading.LoadingBar = loadingBar.transform;
        typeof(G_StartLoading).GetField("speed", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(loading, 20f);
        Engine.RunFrames(70, 0.1f);

        // Home
        privacypolicy privacy = new GameObject("Privacy").AddComponent<privacypolicy>();
        privacy.Privacypolicypanel = Panel("PrivacyPanel");
        RatePopup rate = new GameObject("Rate").AddComponent<RatePopup>();
        rate.ratePanel = Panel("RatePanel");
        AdsButton buttons = new GameObject("Buttons").AddComponent<AdsButton>();
        buttons.ShowPopup = Panel("Popup");
        buttons.SceneForLoad = "Map";
        winpopup closer = new GameObject("Closer").AddComponent<winpopup>();
        closer.popupclose = buttons.ShowPopup;
        Engine.RunFrames(30, 0.1f);
        privacy.accept();
        buttons._ADS_ShowInterstitials();
        buttons.showpopup();
        closer.nonAktif();
        buttons._NextScene();
        Engine.RunFrames(1, 0.1f);

        // Map
        new GameObject("Map").AddComponent<adsmap>();
        Engine.RunFrames(1, 0.1f);
    }

    /// <summary>
    /// A panel as the scene holds it: hidden until a script shows it.
    /// </summary>
    static GameObject Panel(string name)
    {
        GameObject panel = new GameObject(name);
        panel.SetActive(false);
        return panel;
    }
}
