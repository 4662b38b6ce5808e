/*
 * Bridges Unity to Java code in the app's own Android package by calling Java methods by name
 * through AndroidJavaClass and AndroidJavaObject. Each method builds a class name from
 * Application.identifier, reads a static object from that class, and invokes a named method with
 * Call. Most methods take UnityPlayerActivity's static currentActivity and pass no arguments.
 * sentTextBadai and godevname instead read a static DataUnity object and pass it one string. The
 * using blocks dispose both Java proxies once each call returns, so nothing is held between calls.
 */
using UnityEngine;

        public static class Api_Ads
        {

        /// <summary>
        /// Only sentTextBadai sends this message. The \r\n puts a carriage return and line feed
        /// between its two sentences.
        /// </summary>
        public static string badai = "This Game Cannot Be Played \r\n Please Update to the New version.";

        public static void sentTextBadai()
        {
            Debug.Log("Terapkan Text Anti Badai");
            // The class name is built at runtime from the package identifier, so the call resolves
            // only if that package contains a UnityPlayerActivity class with a static DataUnity
            // field.
            using (AndroidJavaClass unityActivity = new AndroidJavaClass(Application.identifier + ".UnityPlayerActivity")) {
            using (AndroidJavaObject dataUnity = unityActivity.GetStatic<AndroidJavaObject>("DataUnity")) {
            dataUnity.Call("getGdevname", badai);
            }
            }
        }

        public static void godevname()
         {
            Debug.Log("Terapkan Gdevname");
            // Unlike sentTextBadai, this reads DataUnity from the package's App class but invokes
            // the same getGdevname method. Here it passes the company name from the player
            // settings.
            using (AndroidJavaClass appClass = new AndroidJavaClass(Application.identifier + ".App")) {
             using (AndroidJavaObject dataUnity = appClass.GetStatic<AndroidJavaObject>("DataUnity")) {
             dataUnity.Call("getGdevname", Application.companyName);
             }
            }

         }

         public static void CallServer()
         {
         Debug.Log("Call Server");
             using (AndroidJavaClass unityActivity = new AndroidJavaClass(Application.identifier+".UnityPlayerActivity")) {
                 // currentActivity is the static field that Unity's player activity exposes. The
                 // named Java method is then invoked on that activity instance with no arguments.
                 using (AndroidJavaObject curActivity = unityActivity.GetStatic<AndroidJavaObject>("currentActivity")) {
                     curActivity.Call("CallServer");
             }
         }
         }

         public static void InterstitialLoaded()
         {
         Debug.Log("Request Interstitials");
             using (AndroidJavaClass unityActivity = new AndroidJavaClass(Application.identifier + ".UnityPlayerActivity")) {
                 using (AndroidJavaObject curActivity = unityActivity.GetStatic<AndroidJavaObject>("currentActivity")) {
                     curActivity.Call("loadInterstitialsAD");
             }
         }
         }

         public static void InterstitialShowad()
         {
         Debug.Log("Show Interstitials");
             using (AndroidJavaClass unityActivity = new AndroidJavaClass(Application.identifier + ".UnityPlayerActivity")) {
                 using (AndroidJavaObject curActivity = unityActivity.GetStatic<AndroidJavaObject>("currentActivity")) {
                     curActivity.Call("ShowInterstitialsAD");
             }
         }
         }

         public static void BannerShowad()
         {
         Debug.Log("Show Banners");
             using (AndroidJavaClass unityActivity = new AndroidJavaClass(Application.identifier + ".UnityPlayerActivity")) {
                 using (AndroidJavaObject curActivity = unityActivity.GetStatic<AndroidJavaObject>("currentActivity")) {
                     curActivity.Call("ShowBannersAD");
             }
         }
         }


         public static void LoadInterstitialsCP()
         {
         Debug.Log("Load Interstitials CP");
             using (AndroidJavaClass unityActivity = new AndroidJavaClass(Application.identifier + ".UnityPlayerActivity")) {
                 using (AndroidJavaObject curActivity = unityActivity.GetStatic<AndroidJavaObject>("currentActivity")) {
                     curActivity.Call("LoadInterstitialsCP");
             }
         }
         }

         public static void ShowInterstitialsCP()
         {
         Debug.Log("Show Interstitials CP");
             using (AndroidJavaClass unityActivity = new AndroidJavaClass(Application.identifier + ".UnityPlayerActivity")) {
                 using (AndroidJavaObject curActivity = unityActivity.GetStatic<AndroidJavaObject>("currentActivity")) {
                     curActivity.Call("ShowInterstitialsCP");
             }
         }
         }

         public static void ShowInterstitialsCPmini()
         {
         Debug.Log("Show Interstitials CP Mini");
             using (AndroidJavaClass unityActivity = new AndroidJavaClass(Application.identifier + ".UnityPlayerActivity")) {
                 using (AndroidJavaObject curActivity = unityActivity.GetStatic<AndroidJavaObject>("currentActivity")) {
                     curActivity.Call("ShowInterstitialsCPmini");
             }
         }
         }

    public static void ShowRateUS()
    {
        Debug.Log("Show Interstitials CP");
        using (AndroidJavaClass unityActivity = new AndroidJavaClass(Application.identifier + ".UnityPlayerActivity"))
        {
            using (AndroidJavaObject curActivity = unityActivity.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // Uses the same activity lookup as the ad methods and invokes ShowRateApp with no
                // arguments.
                curActivity.Call("ShowRateApp");
            }
        }
    }
}
