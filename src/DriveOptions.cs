/*
 * Finds the FreeStyle and Missions objects by tag while they are still active, keeps the
 * references and hides them; ShowDriveOptions reveals both.
 */
using UnityEngine;

public class DriveOptions : MonoBehaviour {

    public GameObject FreeStyle;
    public GameObject Missions;

	// Use this for initialization
	void Start () {

        FreeStyle = GameObject.FindGameObjectWithTag("FreeStyle");
        Missions = GameObject.FindGameObjectWithTag("Missions");
        FreeStyle.SetActive(false);
        Missions.SetActive(false);
	}

    public void ShowDriveOptions()
    {
        FreeStyle.SetActive(true);
        Missions.SetActive(true);
    }
	
	
}
