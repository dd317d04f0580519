// Stand-in for the Supersonic ad SDK: no ad server. A unit is available once it is initialised with a
// key; a rewarded video pays its placement's reward and the offer wall credits as soon as they are shown.
using System;
using System.Collections.Generic;

public class Supersonic
{
    public static SupersonicIAgent Agent { get; set; } = new SupersonicAgent();
}

public class SupersonicAgent : SupersonicIAgent
{
    bool rewardedVideo, interstitial, offerwall;

    public void start() => Console.WriteLine("[supersonic] agent started");
    /// <summary>
    /// These calls do nothing here, where the SDK hands them to its native plugin.
    /// </summary>
    public void onResume() { }
    public void onPause() { }
    public void setAge(int age) { }
    public void setGender(string gender) { }

    public void initRewardedVideo(string appKey, string userId)
    {
        rewardedVideo = !string.IsNullOrEmpty(appKey);
        SupersonicEvents.onRewardedVideoInitSuccessEvent?.Invoke();
        SupersonicEvents.onVideoAvailabilityChangedEvent?.Invoke(rewardedVideo);
    }

    public void showRewardedVideo() => showRewardedVideo("DefaultRewardedVideo");
    public bool isRewardedVideoAvailable() => rewardedVideo;

    public void showRewardedVideo(string placementName)
    {
        Console.WriteLine(rewardedVideo ? "[supersonic] rewarded video " + placementName : "[supersonic] no rewarded video");
        if (rewardedVideo) SupersonicEvents.onRewardedVideoAdRewardedEvent?.Invoke(getPlacementInfo(placementName));
    }

    /// <summary>
    /// Any placement name gives the same reward of 5 Coins here, while the SDK reads each
    /// placement's reward from its settings.
    /// </summary>
    public SupersonicPlacement getPlacementInfo(string name) => new SupersonicPlacement(name, "Coins", 5);

    public void initInterstitial(string appKey, string userId) => interstitial = !string.IsNullOrEmpty(appKey);
    public void showInterstitial() => Console.WriteLine(interstitial ? "[supersonic] interstitial" : "[supersonic] no interstitial");
    public bool isInterstitialAdAvailalbe() => interstitial;

    public void initOfferwall(string appKey, string userId)
    {
        offerwall = !string.IsNullOrEmpty(appKey);
        SupersonicEvents.onOfferwallInitSuccessEvent?.Invoke();
    }

    public void showOfferwall()
    {
        Console.WriteLine(offerwall ? "[supersonic] offer wall" : "[supersonic] no offer wall");
        if (offerwall) SupersonicEvents.onOfferwallAdCreditedEvent?.Invoke(new Dictionary<string, object> { { "credits", 1 } });
    }

    public bool isOfferwallAvailable() => offerwall;

    // There is no server to ask for the credits.
    public void getOfferwallCredits() => SupersonicEvents.onGetOfferwallCreditsFailEvent?.Invoke(new SupersonicError(1, "no offer wall server"));
}

public static class SupersonicEvents
{
    public static Action onRewardedVideoInitSuccessEvent;
    public static Action<SupersonicPlacement> onRewardedVideoAdRewardedEvent;
    public static Action<bool> onVideoAvailabilityChangedEvent;
    public static Action onOfferwallInitSuccessEvent;
    public static Action<Dictionary<string, object>> onOfferwallAdCreditedEvent;
    public static Action<SupersonicError> onGetOfferwallCreditsFailEvent;
}

public class SupersonicConfig
{
    public static SupersonicConfig Instance { get; } = new SupersonicConfig();
    public bool ClientSideCallbacks;
    public void setClientSideCallbacks(bool status) => ClientSideCallbacks = status;
}

public class SupersonicError
{
    readonly int code;
    readonly string description;
    public SupersonicError(int code, string description) { this.code = code; this.description = description; }
    public override string ToString() => code + " " + description;
}

public class SupersonicPlacement
{
    readonly string placementName, rewardName;
    readonly int rewardAmount;

    public SupersonicPlacement(string placementName, string rewardName, int rewardAmount)
    {
        this.placementName = placementName;
        this.rewardName = rewardName;
        this.rewardAmount = rewardAmount;
    }

    public string getPlacementName() => placementName;
    public string getRewardName() => rewardName;
    public int getRewardAmount() => rewardAmount;
}
