using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityStandardAssets.Vehicles.Car;
public class ToMissions : MonoBehaviour {
  
    //after failing to the missions we want to go
    public void LoadMissions()
    {
        Supersonic.Agent.showInterstitial();
        Application.LoadLevel(1);
        Analytics.CustomEvent("ToMissions_FromLevel", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
    }
    //we won and want ot continue 
    //refresh all similer to load missions 
    public void LevelRefresh()
    {
        Supersonic.Agent.showInterstitial();
        Application.LoadLevel(0);
        Analytics.CustomEvent("ToMenu_FromMissions", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
    }

    //when we hit reload then we want to reload our car without
    //anything relevant
    public void Reload()
    { 
        GameManager.ReloadCar();
        Analytics.CustomEvent("ReloadCar", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
    }

    //load the scene for bonus1
    public void Bonus1()
    {
       Application.LoadLevel(23); 
       Analytics.CustomEvent("Bonus1", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
    }

    //load the scene for bonus2
    public void Bonus2()
    {
       Application.LoadLevel(24); 
       Analytics.CustomEvent("Bonus2", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
    
    }
}
