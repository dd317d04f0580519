/*
 * Opens the offerwall on request and rewards coins when it reports a credit. RunOfferWall shows
 * the wall and logs an analytics event only if the agent reports it available. The credit handler,
 * subscribed only while enabled, asks the agent for credits, adds 20 to the Coins preference and
 * shows the new total in the CoinsCount text; the credit flag limits this to the first callback
 * per instance.
 */
using UnityEngine;
using System.Collections.Generic;


public class SuperSonicOfferWallLorromex : MonoBehaviour
{
    GameObject CoinsCount;
    GameObject SupersonicTestButton;

    private Dictionary<string, object> dict;
    int num;

    private SupersonicError error;
    /// <summary>
    /// Cleared after the first credit, so later credit callbacks to this instance add nothing.
    /// </summary>
    bool credit = true;
    // Use this for initialization
    void Start()
    {
        CoinsCount = GameObject.FindGameObjectWithTag("CoinsCount");
        num = PlayerPrefs.GetInt("Coins");
    }

    public void RunOfferWall()
    {
        bool isOfferwallAvailable = Supersonic.Agent.isOfferwallAvailable();
        if (isOfferwallAvailable)
        {
            Supersonic.Agent.showOfferwall();

            string EventName = "RunOfferWall";
            Dictionary<string, object> eventparams = new Dictionary<string, object>();
            eventparams.Add("MaxLevel", 1);
            eventparams.Add("coins", 1);
            UnityEngine.Analytics.Analytics.CustomEvent(EventName, eventparams);
        }
    }
    private void OfferwallAdCreditedEvent(Dictionary<string, object> dict)
    {
        if (credit)
        {
            Supersonic.Agent.getOfferwallCredits();
            string credits = dict["credits"].ToString();
            // Re-reads Coins instead of using num, so coins added elsewhere since Start are kept:
            // 35 saved becomes 55.
            num = PlayerPrefs.GetInt("Coins") + 20;
            PlayerPrefs.SetInt("Coins", num);
            CoinsCount.GetComponent<UnityEngine.UI.Text>().text = num.ToString();
            credit = false;
        }
    }

    private void OfferwallInitSuccessEvent()
    {
    }

    private void OnEnable()
    {
        SupersonicEvents.onOfferwallInitSuccessEvent += OfferwallInitSuccessEvent;
        SupersonicEvents.onOfferwallAdCreditedEvent += OfferwallAdCreditedEvent;
        SupersonicEvents.onGetOfferwallCreditsFailEvent += GetOfferwallCreditsFailEvent;
    }
    private void GetOfferwallCreditsFailEvent(SupersonicError error)
    {

    }
    private void OnDisable()
    {
        SupersonicEvents.onOfferwallInitSuccessEvent -= OfferwallInitSuccessEvent;
        SupersonicEvents.onOfferwallAdCreditedEvent -= OfferwallAdCreditedEvent;
        SupersonicEvents.onGetOfferwallCreditsFailEvent -= GetOfferwallCreditsFailEvent;
    }
}
