using UnityEngine;

public class SuperSonicInitLorromex : MonoBehaviour
{
    GameObject SupersonicTestButton;



    // Use this for initialization
    void Start()
    {
        // The agent is started before any ad unit is initialised. All three units share the same
        // key and this device's id.
        Supersonic.Agent.start();
        string id = SystemInfo.deviceUniqueIdentifier;
        string key = "YOUR_APP_KEY";



        Supersonic.Agent.initInterstitial(key, id);
        Supersonic.Agent.initRewardedVideo(key, id);
        Supersonic.Agent.initOfferwall(key, id);
        SupersonicConfig.Instance.setClientSideCallbacks(true);

    }
}
