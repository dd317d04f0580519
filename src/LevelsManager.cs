/*
 * Locks level buttons above the highest unlocked level and loads a level when its button is
 * pressed. Each BtnNclick stores the level in GameManager.currentLevel as N − 1 and in the
 * "currentLevel" preference as N, swaps the LevelText label to a loading message, then loads scene
 * index N.
 */
using UnityEngine;
using UnityEngine.UI;




public class LevelsManager : MonoBehaviour {

	public GameObject button;
	public Button SomeButton;

	public GameObject LevelText;
	// Use this for initialization
	void Start () 
	{

		var MaxLevel = GameManager.getMaxLevel();
        // Buttons are found by tags B1 to B10. With MaxLevel 3, B4 to B10 are disabled and tinted
        // red; with MaxLevel 10 or more, none are.
        for (var i = MaxLevel + 1; i <= 10; i++)
        {
            button = GameObject.FindGameObjectWithTag("B" + i.ToString());
            button.GetComponent<Button>().interactable = false;
			button.GetComponent<Image>().color = Color.red;
        }
	}


	void ChangeLevelText()
	{
		

		// Looked up on each call rather than in Start, so the tagged Text must be active when a
		// level button is pressed.
		LevelText = GameObject.FindGameObjectWithTag("LevelText");
		LevelText.GetComponent<Text>().text = "Level Loading...";
	}

	public void BTNsetMaxLevelTo1()
	{
		
			// Locks already applied in Start are not recalculated by this call.
			PlayerPrefs.SetInt("MAX_LEVEL", 1);

		
	}
	public void Btn1click()
	{
		GameManager.currentLevel=0;
		ChangeLevelText();
		PlayerPrefs.SetInt("currentLevel",1);
		Application.LoadLevel(1);
	}


	public void Btn2click()
	{
		GameManager.currentLevel=1;
		ChangeLevelText();
		PlayerPrefs.SetInt("currentLevel",2);
		Application.LoadLevel(2);

	}
	public void Btn3click()
	{
		GameManager.currentLevel=2;
		ChangeLevelText();
		PlayerPrefs.SetInt("currentLevel",3);
		Application.LoadLevel(3);

	}


	public void Btn4click()
	{
		GameManager.currentLevel=3;
		ChangeLevelText();
		PlayerPrefs.SetInt("currentLevel",4);
		Application.LoadLevel(4);

	}

	public void Btn5click()
	{
		GameManager.currentLevel=4;
		ChangeLevelText();
		PlayerPrefs.SetInt("currentLevel",5);
		Application.LoadLevel(5);

	}

	public void Btn6click()
	{
		GameManager.currentLevel=5;
		ChangeLevelText();
		PlayerPrefs.SetInt("currentLevel",6);
		Application.LoadLevel(6);

	}

	public void Btn7click()
	{
		GameManager.currentLevel=6;
		ChangeLevelText();
		PlayerPrefs.SetInt("currentLevel",7);
		Application.LoadLevel(7);

	}
	public void Btn8click()
	{
		GameManager.currentLevel=7;
		ChangeLevelText();
		PlayerPrefs.SetInt("currentLevel",8);
		Application.LoadLevel(8);

	}

	public void Btn9click()
	{
		GameManager.currentLevel=8;
		ChangeLevelText();
		PlayerPrefs.SetInt("currentLevel",9);
		Application.LoadLevel(9);

	}
	public void Btn10click()
	{
		GameManager.currentLevel=9;
		ChangeLevelText();
		PlayerPrefs.SetInt("currentLevel",10);
		Application.LoadLevel(10);

	}




}
