/*
 * Fills LoadingBar from 0 to 100 at speed units per second and then loads TujuanScene. Meanwhile
 * godevname runs once, and a coroutine makes three Api_Ads calls spaced two seconds apart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class G_StartLoading : MonoBehaviour
{
	public Transform LoadingBar;
	[SerializeField] private float currentAmount;
	[SerializeField] private float speed;
	public string TujuanScene = "Home";

	void Start()
	{
		Api_Ads.godevname();
		StartCoroutine(jedawaktu());
		
		
	}

	void Update()
	{
		// For example, a speed of 25 reaches 100 after four seconds; loading the scene then ends
		// this object's coroutine before its six-second sequence completes.
		if(currentAmount < 100f)
		{
			currentAmount += speed * Time.deltaTime;
			
		}

		else
		{
		Application.LoadLevel(TujuanScene);
		}
		
		LoadingBar.GetComponent<Image>().fillAmount = currentAmount/100f;
	}

	IEnumerator jedawaktu()
	{
		yield return new WaitForSeconds(2f);
		Api_Ads.CallServer();
		yield return new WaitForSeconds(2f);
		Api_Ads.LoadInterstitialsCP();
		yield return new WaitForSeconds(2f);
		Api_Ads.ShowInterstitialsCPmini();
	}
}
