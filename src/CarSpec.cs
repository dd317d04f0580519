/*
 * Applies wheel size and suspension values to the car named by the "Car" preference and saves them
 * under keys prefixed with that name. Start seeds defaults for Car1 to Car4 once, then reads the
 * car and its wheel-size factor and finds its four WheelColliders and four wheel meshes by scene
 * path. Each public Change method calls Start first, so it acts on whichever car is selected at
 * that moment.
 */
using UnityEngine;

public class CarSpec : MonoBehaviour {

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
	/// <summary>
	/// Multiplier from "&lt;car&gt;WheelSizeFactor" that turns a collider radius into a mesh scale;
	/// seeded as 1, or 1.2 for Car4.
	/// </summary>
	float Factor;
	/// <summary>
	/// Defaults are written on the first Start while none are saved yet, so values saved earlier stay.
	/// </summary>
	bool FirstTime = true;

	
	// Use this for initialization
	void Start () {

		if (FirstTime && !PlayerPrefs.HasKey("Car1WheelSizeFactor"))
		{
			init();
		}
		CarName = PlayerPrefs.GetString("Car", "Car1");
		Factor = PlayerPrefs.GetFloat(CarName +"WheelSizeFactor");

		// Each path must exist under the selected car's root; GameObject.Find returns null
		// otherwise and the GetComponent calls below throw.
		FL = GameObject.Find(CarName + "/WheelsHubs/WheelHubFrontLeft");
		FR = GameObject.Find(CarName + "/WheelsHubs/WheelHubFrontRight");
		BR = GameObject.Find(CarName + "/WheelsHubs/WheelHubRearRight");
		BL = GameObject.Find(CarName + "/WheelsHubs/WheelHubRearLeft");
		
		FL_Component = FL.GetComponent<WheelCollider>();
		FR_Component = FR.GetComponent<WheelCollider>();
		BR_Component = BR.GetComponent<WheelCollider>();
		BL_Component = BL.GetComponent<WheelCollider>();

		CC_FL = GameObject.Find(CarName + "/JeepGraphics/wheels/fl");
		CC_FR = GameObject.Find(CarName + "/JeepGraphics/wheels/fr");
		CC_BL = GameObject.Find(CarName + "/JeepGraphics/wheels/bl");
		CC_BR = GameObject.Find(CarName + "/JeepGraphics/wheels/br");
	}

	/// <summary>
	/// val becomes the collider radius, and the meshes get scale 0.56 + val × Factor on Y and Z
	/// with X kept at 1, so val 0.46 with Factor 1 gives 1.02.
	/// </summary>
	public void ChangeWeelsSize(float val)
	{
		Start();
		FL_Component.radius = val ;
		FR_Component.radius = val ;
		BL_Component.radius = val ;
		BR_Component.radius = val ;
		CC_FL.transform.localScale = new Vector3 (1 , 0.56f+ val*Factor , 0.56f+ val*Factor);
		CC_FR.transform.localScale = new Vector3 (1 , 0.56f+ val*Factor , 0.56f+ val*Factor);
		CC_BL.transform.localScale = new Vector3 (1 , 0.56f+ val*Factor , 0.56f+ val*Factor);
		CC_BR.transform.localScale = new Vector3 (1 , 0.56f+ val*Factor , 0.56f+ val*Factor);

		// Car4 gets smaller front wheels: with val 0.3 the front radius is 0.21 and the rear stays
		// 0.3, while the mesh scale formula is unchanged.
		if (CarName == "Car4")
		{
			FR_Component.radius = val*0.7f ;
			FL_Component.radius = val*0.7f ;
			BL_Component.radius =val*1f;
			BR_Component.radius=  val*1f;

			CC_FL.transform.localScale = new Vector3 (1 , 0.56f+ val*Factor , 0.56f+ val*Factor);
			CC_FR.transform.localScale = new Vector3 (1 , 0.56f+ val*Factor , 0.56f+ val*Factor);
			CC_BL.transform.localScale = new Vector3 (1 , 0.56f+ val*Factor , 0.56f+ val*Factor);
			CC_BR.transform.localScale = new Vector3 (1 , 0.56f+ val*Factor , 0.56f+ val*Factor);


		}
		// The saved radius is the front-right one, so for Car4 it is the reduced 0.7 × val value.
		PlayerPrefs.SetFloat(CarName + "WheelsSizeRadios", FR_Component.radius);
		PlayerPrefs.SetFloat(CarName + "WheelsLocalScale",0.56f+ val*Factor);
	}
	
		
	public void ChangeFrontSuspension(float val)
	{
		Start();
		// The value is offset by 0.13, so val 0.3 gives a suspension distance of 0.17, the seeded
		// default.
		FL_Component.suspensionDistance = val-0.13f;
		FR_Component.suspensionDistance = val-0.13f;
		PlayerPrefs.SetFloat(CarName + "FrontSuspension", FL_Component.suspensionDistance);

	}

	public void ChangeBackSuspension(float val)
	{
		Start();
		BR_Component.suspensionDistance = val-0.13f;
		BL_Component.suspensionDistance = val-0.13f;
		PlayerPrefs.SetFloat(CarName + "BackSuspension", BR_Component.suspensionDistance);
	}

	public void ChangeCarSpeed(float val)
	{

	}

	/// <summary>
	/// Seeds factor, radius, scale and suspension keys for Car1 to Car4; Car4 differs only in its
	/// 1.2 factor and 0.3 radius.
	/// </summary>
	void init()
	{
		PlayerPrefs.SetFloat("Car1WheelSizeFactor", 1);
		PlayerPrefs.SetFloat("Car2WheelSizeFactor", 1);
		PlayerPrefs.SetFloat("Car3WheelSizeFactor", 1);
		PlayerPrefs.SetFloat("Car4WheelSizeFactor",1.2f);

		PlayerPrefs.SetFloat("Car1WheelsSizeRadios", 0.46f);
		PlayerPrefs.SetFloat("Car1WheelsLocalScale", 1f);
		PlayerPrefs.SetFloat("Car1FrontSuspension", 0.17f);
		PlayerPrefs.SetFloat("Car1BackSuspension", 0.17f);

		PlayerPrefs.SetFloat("Car2WheelsSizeRadios", 0.46f);
		PlayerPrefs.SetFloat("Car2WheelsLocalScale", 1f);
		PlayerPrefs.SetFloat("Car2FrontSuspension", 0.17f);
		PlayerPrefs.SetFloat("Car2BackSuspension", 0.17f);


		PlayerPrefs.SetFloat("Car3WheelsSizeRadios", 0.46f);
		PlayerPrefs.SetFloat("Car3WheelsLocalScale", 1f);
		PlayerPrefs.SetFloat("Car3FrontSuspension", 0.17f);
		PlayerPrefs.SetFloat("Car3BackSuspension", 0.17f);

		PlayerPrefs.SetFloat("Car4WheelsSizeRadios", 0.3f);
		PlayerPrefs.SetFloat("Car4WheelsLocalScale", 1f);
		PlayerPrefs.SetFloat("Car4FrontSuspension", 0.17f);
		PlayerPrefs.SetFloat("Car4BackSuspension", 0.17f);
			
		
		FirstTime = false;
	}
}
