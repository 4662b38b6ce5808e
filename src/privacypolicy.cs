/*
 * Shows the privacy policy panel on Start once the GamesPlayed count exceeds
 * showRateAfterGameOver. This repeats until accept stores PPPanel as 1; PPbtn opens ppUrl.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class privacypolicy : MonoBehaviour
{
    public GameObject Privacypolicypanel;

    public int showRateAfterGameOver;

    int PPpanel;
    int gamesPlayed;
    public string ppUrl = "https://privacy-policy.example/home";

    void Start()
    {

        PPpanel = PlayerPrefs.GetInt("PPPanel");
        gamesPlayed = PlayerPrefs.GetInt("GamesPlayed");
        if(PPpanel == 0)
        {
            gamesPlayed++;
            // If showRateAfterGameOver is 0, every Start before acceptance shows the panel,
            // because the count moves from 0 to 1 and is reset to 0.
            if(gamesPlayed > showRateAfterGameOver)
            {
                gamesPlayed = 0;
                Privacypolicypanel.SetActive(true);

            }
            PlayerPrefs.SetInt("GamesPlayed" , gamesPlayed);
        }
    }

    public void PPbtn()
    {
        Application.OpenURL(ppUrl);
    }

    public void accept()
    {
        PPpanel = 1;
        PlayerPrefs.SetInt("PPPanel" , PPpanel);
        Privacypolicypanel.SetActive(false);
    }
}
