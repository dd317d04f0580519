/*
 * Runs the main menu and car-select screens. On start it finds the loading panel and coin label by
 * tag and shows the saved coin count. In the "CarsSelect" scene it also relabels owned cars.
 * Button handlers show the loading panel and load scenes by build index, open store pages, or
 * select and buy cars. Coins, ownership flags ("Car2" to "Car4", 1 meaning bought) and the chosen
 * car name ("Car") all live in PlayerPrefs, so they survive scene loads. A purchase deducts coins,
 * saves, updates the label and then loads scene 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;


public class MenuManager : MonoBehaviour {
    //the loading panel which we scale up to appear 
    public GameObject LPanel;
    public GameObject CoinsCount;
    GameObject MenuElements;
    public GameObject Car2;
    public GameObject Car3;
    public GameObject Car4;
    public int num;

    void Start()
    {
         // These tag lookups replace any Inspector assignment; CoinsCountIt reads CoinsCount, so
         // it must run after them.
         LPanel = GameObject.FindGameObjectWithTag("LoadingPanel");
        CoinsCount = GameObject.FindGameObjectWithTag("CoinsCount");
         CoinsCountIt();

         //if we are in the cars select scene 
         if (Application.loadedLevelName == "CarsSelect")
         {
             // SetCarsText looks up the Car2Text to Car4Text tagged labels, which this code
             // expects only in the car-select scene.
             SetCarsText();
         }

    }


    //loading to the game
    public void play()
    {
        // Scale 1 and anchored position (0,0) bring the panel into view before the scene change.
        LPanel.transform.localScale = new Vector3(1, 1, 1);
        LPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,0);
      
        // Play loads build index 2, while playMissions loads index 1.
        Application.LoadLevel(2); 
    }

    //loading to the missions
    public void playMissions()
    {
        LPanel.transform.localScale = new Vector3(1, 1, 1);
        LPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        Application.LoadLevel(1);
    }

    //exit the game
    public void Exit()
    {
        Application.Quit();
    }

    //rating the game
    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.PelviRia.Desert");
    }

    public void OtherGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=PelviRia");
        // MaxLevel and coins are sent as fixed values of 1, not read from saved data.
        Analytics.CustomEvent("Other_Games", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
    }
    //update the text which determines the number of coins
    void CoinsCountIt()
    {
        // GetInt gives 0 when "Coins" was never saved, so a new player sees 0.
        num = PlayerPrefs.GetInt("Coins");
        CoinsCount.GetComponent<Text>().text = num.ToString();
    }
    //if click on a car choose it 
    public void CarClikced()
    {
        // The balance is re-read here, so a purchase uses the latest saved value.
        num = PlayerPrefs.GetInt("Coins");
        // The car is chosen by the name of the GameObject this component is on, so each car button
        // needs its own MenuManager on an object named Car1 to Car4. Car1 is selected without any
        // ownership or coin check.
        if (this.gameObject.name == "Car1")
        {
            PlayerPrefs.SetString("Car", "Car1");
            Application.LoadLevel(0);
            Analytics.CustomEvent("Car1", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
        }

        //drive the car if bought, otherwise buy it with the coins
        if (this.gameObject.name == "Car2")
        {
          

           
            // A missing "Car2" key reads as 0, which counts as not bought.
            if (PlayerPrefs.GetInt("Car2") == 1)
            {
                PlayerPrefs.SetString("Car", "Car2");
                Application.LoadLevel(0);
                Analytics.CustomEvent("Car2", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
            }
            else
            {
                // Car2 costs 20. With 25 coins it is bought and 5 remain; with 19 coins nothing
                // changes and no scene loads.
                if (num >= 20)
                {
                    PlayerPrefs.SetString("Car", "Car2");
                    PlayerPrefs.SetInt("Car2", 1);
                    num -= 20;
                    PlayerPrefs.SetInt("Coins", num);
                    // The label is updated before the scene load.
                    CoinsCount.GetComponent<Text>().text = num.ToString();
                    Application.LoadLevel(0);
                    Analytics.CustomEvent("Car2", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
                }
            }

        }//end car 2

        if (this.gameObject.name == "Car3")
        {
            if (PlayerPrefs.GetInt("Car3") == 1)
            {
                PlayerPrefs.SetString("Car", "Car3");
                Application.LoadLevel(0);
                Analytics.CustomEvent("Car3", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
            }
            else
            {
                // Car3 costs 30, so 30 coins buy it and leave 0.
                if (num >= 30)
                {
                    PlayerPrefs.SetString("Car", "Car3");
                    PlayerPrefs.SetInt("Car3", 1);
                    num -= 30;
                    PlayerPrefs.SetInt("Coins", num);
                    CoinsCount.GetComponent<Text>().text = num.ToString();
                    Application.LoadLevel(0);
                    Analytics.CustomEvent("Car3", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
                }
            }

        }//end car 3

        if (this.gameObject.name == "Car4")
        {
            if (PlayerPrefs.GetInt("Car4") == 1)
            {
                PlayerPrefs.SetString("Car", "Car4");
                Application.LoadLevel(0);
                Analytics.CustomEvent("Car4", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
            }
            else
            {
                // Car4 costs 45.
                if (num >= 45)
                {
                    PlayerPrefs.SetString("Car", "Car4");
                    PlayerPrefs.SetInt("Car4", 1);
                    num -= 45;
                    PlayerPrefs.SetInt("Coins", num);
                    CoinsCount.GetComponent<Text>().text = num.ToString();
                    Application.LoadLevel(0);
                    Analytics.CustomEvent("Car4", new Dictionary<string, object> { { "MaxLevel", 1 }, { "coins", 1 } });
                }
            }

        }//end car 4



    }
    //show an ad and go back to the menu
    public void BackButton()
    {
       
        // The interstitial is requested before scene 0 (the menu) loads.
        Supersonic.Agent.showInterstitial();
        Application.LoadLevel(0);

    }
    //update the text in the car select scene if the car is free or buy
    public void SetCarsText()
    {
        // Only owned cars get "DRIVE IT"; the other labels keep their scene text.
        Car2 = GameObject.FindGameObjectWithTag("Car2Text");
        Car3 = GameObject.FindGameObjectWithTag("Car3Text");
        Car4 = GameObject.FindGameObjectWithTag("Car4Text");
        int i = 0;
        int j = 0;
        int k = 0;
        i = PlayerPrefs.GetInt("Car2");
        if (i == 1)
        {
            Car2.GetComponent<Text>().text = "DRIVE IT";
        }
        j = PlayerPrefs.GetInt("Car3");
        if (j == 1)
        {
            Car3.GetComponent<Text>().text = "DRIVE IT";
        }
        k = PlayerPrefs.GetInt("Car4");
        if (k == 1)
        {
            Car4.GetComponent<Text>().text = "DRIVE IT";
        }
    }
}
