using UnityEngine;
using UnityEngine.UI;

public class MissionsMenu : MonoBehaviour 
{
    //chosen mission
    public GameObject button;
    //lock mask
    public Image img;
    //mission button
    public Button SomeButton;
    //text in the button (1-15)
    public GameObject LevelText;
	//called on enter
	void Start () 
    {
        int maxLevel = GameManager.getMaxLevel();
        print("MissionsMenu.start =" + maxLevel);
        //for every level we finished 
        //show it as unblock
        for (int i = 0; i <= maxLevel; i++)
        {
             button= GameObject.Find("Mission " + i.ToString());
             button.transform.GetChild(1).GetComponent<Image>().enabled = false;
             button.GetComponent<Button>().interactable = true;
        }
       
	}
}
