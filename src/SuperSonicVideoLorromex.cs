/*
 * Plays the default rewarded video on request and pays coins when the video reports a reward.
 * RunVideo shows the "DefaultRewardedVideo" placement, logs an analytics event and fetches that
 * placement's info, all only if a video is available. The reward handler, subscribed only while
 * enabled, adds a fixed 5 to the Coins preference and writes the total into the CoinsCount text;
 * unlike the offerwall handler it has no once-only flag, so each reward callback pays.
 */
using UnityEngine;
using System.Collections.Generic;


public class SuperSonicVideoLorromex : MonoBehaviour
{


    GameObject CoinsCount;
    SupersonicPlacement ssp;
    int num;

    // Use this for initialization
    void Start()
    {
        CoinsCount = GameObject.FindGameObjectWithTag("CoinsCount");
        num = PlayerPrefs.GetInt("Coins");
    }

    public void RunVideo()
    {
        bool isRewardedVideoAvailable = Supersonic.Agent.isRewardedVideoAvailable();
        if (isRewardedVideoAvailable)
        {
            Supersonic.Agent.showRewardedVideo("DefaultRewardedVideo");

            string EventName = "RunVideo";
            Dictionary<string, object> eventparams = new Dictionary<string, object>();
            eventparams.Add("MaxLevel", 1);
            eventparams.Add("coins", 1);
            UnityEngine.Analytics.Analytics.CustomEvent(EventName, eventparams);
            ssp = Supersonic.Agent.getPlacementInfo("DefaultRewardedVideo");
        }
    }

    private void RewardedVideoAdRewardedEvent(SupersonicPlacement ssp)
    {
        string placementName = ssp.getPlacementName();
        string rewardName = ssp.getRewardName();
        int rewardAmount = ssp.getRewardAmount();
        // Reads the stored count rather than num, so coins granted by other components persist: 55
        // saved becomes 60.
        num = PlayerPrefs.GetInt("Coins") + 5;
        PlayerPrefs.SetInt("Coins", num);
        CoinsCount.GetComponent<UnityEngine.UI.Text>().text = num.ToString();
    }

    private void RewardedVideoInitSuccessEvent()
    {
    }

    private void VideoAvailabilityChangedEvent(bool available)
    {
        bool isVideoAvailable = available;
    }
    /// <summary>
    /// Handlers are removed again in OnDisable, so reward callbacks stop reaching this component
    /// once it is disabled.
    /// </summary>
    private void OnEnable()
    {
        SupersonicEvents.onRewardedVideoInitSuccessEvent += RewardedVideoInitSuccessEvent;
        SupersonicEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
        SupersonicEvents.onVideoAvailabilityChangedEvent += VideoAvailabilityChangedEvent;
    }
    private void OnDisable()
    {
        SupersonicEvents.onRewardedVideoInitSuccessEvent -= RewardedVideoInitSuccessEvent;
        SupersonicEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent;
        SupersonicEvents.onVideoAvailabilityChangedEvent -= VideoAvailabilityChangedEvent;
    }
}
