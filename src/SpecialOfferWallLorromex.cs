/*
 * Offers the offerwall through a popup at set progress points and unlocks Car3 when the offerwall
 * credits the player. Start hides the popup and shows it again only when the offerwall is
 * available, MAX_LEVEL is 2, 5 or 7 and Car3 is not owned. The credit handler sets Car3 to 1 and
 * hides the popup; RanWall and Close open the wall or dismiss the popup, each logging an analytics
 * event.
 */
using UnityEngine;
using System.Collections.Generic;


public class SpecialOfferWallLorromex : MonoBehaviour
{
    GameObject PopUp;
    private Dictionary<string, object> dict;
    private SupersonicError error;
    /// <summary>
    /// Cleared by the first credit callback, so later callbacks to this instance change nothing.
    /// </summary>
    bool credit = true;

    /// <summary>
    /// OnEnable and OnDisable subscribe and unsubscribe the same three handlers, so a disabled
    /// component receives no callbacks.
    /// </summary>
    private void OnEnable()
    {
        SupersonicEvents.onOfferwallInitSuccessEvent += OfferwallInitSuccessEvent;
        SupersonicEvents.onOfferwallAdCreditedEvent += OfferwallAdCreditedEvent;
        SupersonicEvents.onGetOfferwallCreditsFailEvent += GetOfferwallCreditsFailEvent;
    }
    private void OnDisable()
    {
        SupersonicEvents.onOfferwallInitSuccessEvent -= OfferwallInitSuccessEvent;
        SupersonicEvents.onOfferwallAdCreditedEvent -= OfferwallAdCreditedEvent;
        SupersonicEvents.onGetOfferwallCreditsFailEvent -= GetOfferwallCreditsFailEvent;
    }

    private void OfferwallAdCreditedEvent(Dictionary<string, object> dict)
    {
        if (credit)
        {

            string credits = dict["credits"].ToString();
            PlayerPrefs.SetInt("Car3", 1);
            credit = false;
            PopUp.SetActive(false);
        }
    }

    private void OfferwallInitSuccessEvent()
    {
    }

    private void GetOfferwallCreditsFailEvent(SupersonicError error)
    {

    }


    // Use this for initialization
    void Start()
    {
        PopUp = GameObject.FindGameObjectWithTag("PopUp");
        PopUp.SetActive(false);

        int MaxLevel = PlayerPrefs.GetInt("MAX_LEVEL");
        // GetInt returns 0 for a missing key, so a new player counts as not owning Car3; with
        // MAX_LEVEL 5 and no Car3 key the popup appears.
        int Car3Owned = PlayerPrefs.GetInt("Car3");

        bool isOfferwallAvailable = Supersonic.Agent.isOfferwallAvailable();
        if (isOfferwallAvailable)
        {
            if (MaxLevel == 2)
            {
                if (Car3Owned == 0)
                    PopUp.SetActive(true);
            }
            if (MaxLevel == 5)
            {
                if (Car3Owned == 0)
                    PopUp.SetActive(true);
            }
            if (MaxLevel == 7 )
            {
                if (Car3Owned==0)
                    PopUp.SetActive(true);
            }
        }

    }



    public void RanWall()
    {
        Supersonic.Agent.showOfferwall();
        string EventName = "PopUp_Clicked";
        Dictionary<string, object> eventparams = new Dictionary<string, object>();
        eventparams.Add("ttt1", 1);
        eventparams.Add("ttt", 1);
        UnityEngine.Analytics.Analytics.CustomEvent(EventName, eventparams);
    }


    public void Close()
    {
        PopUp.SetActive(false);
        string EventName = "PopUp_Closed";
        Dictionary<string, object> eventparams = new Dictionary<string, object>();
        eventparams.Add("ttt1", 1);
        eventparams.Add("ttt", 1);
        UnityEngine.Analytics.Analytics.CustomEvent(EventName, eventparams);

    }
}
