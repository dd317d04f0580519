/*
 * Destroy(i) logs the index, then deactivates the i-th object tagged LevelGoal.
 */
using UnityEngine;

public class LevelGoal : MonoBehaviour {

	void Destroy(int i)
	{
		print("Destroy"+ i.ToString());
		GameObject[] LevelGoals = GameObject.FindGameObjectsWithTag ("LevelGoal"); 
		LevelGoals[i].SetActive(false);
	}
}
