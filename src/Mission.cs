using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityStandardAssets.Vehicles.Car;

public class Mission : MonoBehaviour {
    //loading panel to show when playing level 
    public GameObject LPanel;
	//called when first time enter
	void Start () { LPanel = GameObject.FindGameObjectWithTag("LoadingPanel"); }
    //start the level
    //load to the level
    public void LoadLoadingPanel()
    {
        LPanel.transform.localScale = new Vector3(1, 1, 1);
        LPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
    }
    //if the user failed
    //reload the level without any reward
    public void TryAgain()
    {
        Supersonic.Agent.showInterstitial();
        Application.LoadLevelAsync(Application.loadedLevelName);

    }
    //next level 
    //give the user new reward for completing the level and 
    //continue to the new level 
    public void LoadNextLevel()
    {
        Supersonic.Agent.showInterstitial();
        int thislevel = Application.loadedLevel - 2;
        print("Mission.LoadNextLevel() =" + thislevel);
        GameManager.setMaxLevel(thislevel + 1);
        GameManager.CompleteLevel(thislevel);
        PlayerPrefs.SetInt("currentLevel", thislevel+1);
        Application.LoadLevel(Application.loadedLevel +1 );
    }
    //clicked on one of the missions from the menu - missions menu
    //game object name generely Mission X
    //every time we click X get bigger than changed because the X is the level numbers
    //if level is 5 it will be mission 5 and we want it to be level 7
    public void ClickedOnLevelButton()
    {
        string t =  this.name;
        string t2 = t.Remove(0, 8);
        Application.LoadLevel(int.Parse(t2) + 2);
    }
    //if the user want to get more coins
    //load scene of where he can watch ad and for more coins 
    public void ToCarsSelect()
    {
        Application.LoadLevel(22);
        Analytics.CustomEvent("ToCarsSelect", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
    }
}
