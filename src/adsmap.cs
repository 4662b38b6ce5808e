/*
 * Start counts visits under adsOnmap and calls showandClose when the count passes the limit.
 * showandClose shows the mini cross-promotion and sets adsOnmapStatus to 1. That stops counting
 * until AdsButton._CPonMapActive writes 0 again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;


public class adsmap : MonoBehaviour
{
    int showAdsOnMaps;
    int adsOnmapStatusCount;
    int gamesPlayed;

    void Start()
    {

        adsOnmapStatusCount = PlayerPrefs.GetInt("adsOnmapStatus");
        gamesPlayed = PlayerPrefs.GetInt("adsOnmap");
        if (adsOnmapStatusCount == 0)
        {
            gamesPlayed++;
            // showAdsOnMaps is never assigned, so it stays 0 and the first counted Start already
            // passes this test.
            if (gamesPlayed > showAdsOnMaps)
            {
                gamesPlayed = 0;
                showandClose();

            }
            PlayerPrefs.SetInt("adsOnmap", gamesPlayed);
        }
    }

    public void showandClose()
    {
        StartCoroutine(jeda());
        Api_Ads.ShowInterstitialsCPmini();
        adsOnmapStatusCount = 1;
        PlayerPrefs.SetInt("adsOnmapStatus", adsOnmapStatusCount);
    }
    IEnumerator jeda()
    {
        yield return new WaitForSeconds(1f);
    }
}
