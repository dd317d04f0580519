/*
 * Sets up the chosen car when the scene starts. It reads the car name saved under "Car"
 * (defaulting to "Car1") and instantiates the Resources prefab of that name. It then moves the
 * object tagged Player onto the object tagged Dummy. Next it tunes the clone's four wheel
 * colliders and wheel meshes from PlayerPrefs values keyed by that name, and shows only the name
 * object that matches it. Every step runs once, in Start, and the wheel lookups depend on the
 * clone already existing.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarsManager : MonoBehaviour
{
    public static GameObject CarInstance;
    GameObject FL;
    WheelCollider FL_Component;
    GameObject CC_FL;
    GameObject FR;
    WheelCollider FR_Component;
    GameObject CC_FR;
    GameObject BL;
    WheelCollider BL_Component;
    GameObject CC_BL;
    GameObject BR;
    WheelCollider BR_Component;
    GameObject CC_BR;
    string CarName;
    float Factor;
    float WheelRadius;
    float WheelScale;

    GameObject N1;
    GameObject N2;
    GameObject N3;
    GameObject N4;

    GameObject Dummy;
    GameObject Player;
    // Start is called before the first frame update
    void Start()
    {
        CarName = PlayerPrefs.GetString("Car", "Car1");
        CarInstance = Instantiate(Resources.Load(CarName, typeof(GameObject))) as GameObject;
        CarPositionAndRotation();
        // Unity names an instantiated copy with a "(Clone)" suffix, so these paths resolve only
        // after the Instantiate above and only if the prefab has this hierarchy. A missing path
        // leaves the field null, and the GetComponent calls below then throw.
        FL = GameObject.Find(CarName + "(Clone)/WheelsHubs/WheelHubFrontLeft");
        FR = GameObject.Find(CarName + "(Clone)/WheelsHubs/WheelHubFrontRight");
        BR = GameObject.Find(CarName + "(Clone)/WheelsHubs/WheelHubRearRight");
        BL = GameObject.Find(CarName + "(Clone)/WheelsHubs/WheelHubRearLeft");

        FL_Component = FL.GetComponent<WheelCollider>();
        FR_Component = FR.GetComponent<WheelCollider>();
        BR_Component = BR.GetComponent<WheelCollider>();
        BL_Component = BL.GetComponent<WheelCollider>();

        CC_FL = GameObject.Find(CarName + "(Clone)/JeepGraphics/wheels/fl");
        CC_FR = GameObject.Find(CarName + "(Clone)/JeepGraphics/wheels/fr");
        CC_BL = GameObject.Find(CarName + "(Clone)/JeepGraphics/wheels/bl");
        CC_BR = GameObject.Find(CarName + "(Clone)/JeepGraphics/wheels/br");



        // Keys are the car name plus a suffix, e.g. "Car2FrontSuspension". Both front wheels share
        // one value and both rear wheels another. A missing key reads as CarSpec's default.
        FL_Component.suspensionDistance = PlayerPrefs.GetFloat(CarName + "FrontSuspension", 0.17f);
        FR_Component.suspensionDistance = PlayerPrefs.GetFloat(CarName + "FrontSuspension", 0.17f);
        BL_Component.suspensionDistance = PlayerPrefs.GetFloat(CarName + "BackSuspension", 0.17f);
        BR_Component.suspensionDistance = PlayerPrefs.GetFloat(CarName + "BackSuspension", 0.17f);

        WheelRadius = PlayerPrefs.GetFloat(CarName + "WheelsSizeRadios", 0.46f);
        WheelScale = PlayerPrefs.GetFloat(CarName + "WheelsLocalScale", 1f);

        FL_Component.radius = WheelRadius;
        FR_Component.radius = WheelRadius;
        // Car4 saves its front radius, 70% of the rear one, so its rear wheels take it back.
        BL_Component.radius = CarName == "Car4" ? WheelRadius / 0.7f : WheelRadius;
        BR_Component.radius = CarName == "Car4" ? WheelRadius / 0.7f : WheelRadius;

        // Only Y and Z are scaled, so a saved scale of 1.2 gives each wheel mesh a local scale of
        // (1, 1.2, 1.2).
        CC_FL.transform.localScale = new Vector3(1.0f, WheelScale, WheelScale);
        CC_FR.transform.localScale = new Vector3(1.0f, WheelScale, WheelScale);
        CC_BL.transform.localScale = new Vector3(1.0f, WheelScale, WheelScale);
        CC_BR.transform.localScale = new Vector3(1.0f, WheelScale, WheelScale);

        // FindWithTag returns only active objects, so all four name objects must be active when
        // this runs. They are all hidden first, and at most one is shown again.
        N1 = GameObject.FindWithTag("Name1");
        N2 = GameObject.FindWithTag("Name2");
        N3 = GameObject.FindWithTag("Name3");
        N4 = GameObject.FindWithTag("Name4");
        N1.SetActive(false);
        N2.SetActive(false);
        N3.SetActive(false);
        N4.SetActive(false);
        // A name other than Car1 to Car4 leaves all four name objects hidden.
        if (CarName == "Car1")
        {
            N1.SetActive(true);
        }
        if (CarName == "Car2")
        {
            N2.SetActive(true);
        }
        if (CarName == "Car3")
        {
            N3.SetActive(true);
        }
        if (CarName == "Car4")
        {
            N4.SetActive(true);
        }

    }
    /// <summary>
    /// Copies the Dummy's position and rotation onto the Player-tagged object, and runs before the
    /// wheel setup in Start.
    /// </summary>
    void CarPositionAndRotation()
    {
        Dummy = GameObject.FindWithTag("Dummy");
        Player = GameObject.FindWithTag("Player");
        Player.transform.position = Dummy.transform.position;
        Player.transform.eulerAngles = Dummy.transform.eulerAngles;
    }
}
