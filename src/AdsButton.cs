/*
 * Exposes parameterless public methods suited to UI button events. Most forward to Api_Ads native
 * calls, and the rest open a web page, load the scene named in SceneForLoad, write the
 * adsOnmapStatus preference, or activate ShowPopup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;


public class AdsButton : MonoBehaviour
{

    public GameObject ShowPopup ;
    /// <summary>
    /// Scene name passed to SceneManager.LoadScene by _NextScene; it must match a scene included in
    /// the build.
    /// </summary>
    public string SceneForLoad;

    public void _CallserverGame()
    {
        Api_Ads.CallServer();
    }

    public void _ADS_LoadInterstitials()
    {
        Api_Ads.InterstitialLoaded();
    }

    public void _ADS_ShowInterstitials()
    {
        Api_Ads.InterstitialShowad();
    }

    public void _ADS_ShowBanners()
    {
        Api_Ads.BannerShowad();
    }

    public void _CP_LoadInterstitialsCP()
    {
        Api_Ads.LoadInterstitialsCP();
    }
    public void _CP_ShowInterstitialsCP()
    {
        Api_Ads.ShowInterstitialsCP();
    }

    public void _CP_ShowInterstitialsCPMini()
    {
        Api_Ads.ShowInterstitialsCPmini();
    }

    public void _ppbtn()
    {
        Application.OpenURL("https://studio-site.example/home");
    }

    public void _NextScene()
    {
        SceneManager.LoadScene(SceneForLoad);
    }

    public void _CPonMapActive()
    {
        Debug.Log("Aktifkan Mini Cross Promotion in Maps");
        // Writing 0 here lets adsmap count map visits again on its next Start, so the mini
        // cross-promotion can show once more.
        PlayerPrefs.SetInt("adsOnmapStatus", 0);
    }



    public void showpopup()
    {
        StartCoroutine(delayshowad());
        ShowPopup.SetActive(true);
    }

    IEnumerator delayshowad()
    {
         yield return new WaitForSeconds(0.2f);
    }
}
