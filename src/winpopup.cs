/*
 * Hides popupclose when nonAktif is called, for example from a button.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;


public class winpopup : MonoBehaviour
{
    public GameObject popupclose;

    public void nonAktif()
    {
        popupclose.SetActive(false);
    }
}
