/*
 * Counts Starts in PlayerPrefs and, until the player rates, shows ratePanel two seconds after the
 * count exceeds three. RateBtn stores RatedOn as 1 permanently and opens the store page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class RatePopup : MonoBehaviour
{

    public GameObject ratePanel;

    int rated;
    int gamesPlayed;
    int showRateAfterGameOver = 3;

    void Start()
    {

        rated = PlayerPrefs.GetInt("RatedOn");
        gamesPlayed = PlayerPrefs.GetInt("GamesPlayedOn");
        if (rated == 0)
        {
            gamesPlayed++;
            // With a limit of 3, the count goes 1, 2, 3, 4. On 4 the panel shows and the count
            // resets to 0, so it reappears every fourth Start.
            if (gamesPlayed > showRateAfterGameOver)
            {
                gamesPlayed = 0;
                StartCoroutine(showrate());

            }
            PlayerPrefs.SetInt("GamesPlayedOn", gamesPlayed);
        }
    }

    IEnumerator showrate()
    {
        yield return new WaitForSeconds(2f);
        ratePanel.SetActive(true);
    }

    public void RateBtn()
    {
        rated = 1;
        PlayerPrefs.SetInt("RatedOn", rated);
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
        ratePanel.SetActive(false);

    }
    public void LaterBtn()
    {
        ratePanel.SetActive(false);
    }
}
