using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using ChartboostSDK;

public class ToCarsSelect : MonoBehaviour {

  
    //cache ad 
    public void Start()
    {
       Chartboost.cacheInterstitial(CBLocation.GameScreen);
    }

    //pressed on the more coins button
    public void toCars()
    {
        Application.LoadLevel(22);
        Analytics.CustomEvent("GET_MORE_COINS", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
    }

    //to back to the loading scene and ad
    public void toMenu()
    {
        Chartboost.showInterstitial(CBLocation.GameScreen);
        Application.LoadLevel(0);
    }
}
