using UnityEngine;

public class BTN : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Clicked() {

        print("click");
        GameObject go = GameObject.FindGameObjectWithTag("CubeTest");
        go.SendMessage("React");
    }
}
