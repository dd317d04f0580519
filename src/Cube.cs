using UnityEngine;

public class Cube : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void React()
    {
        print("got it");
        transform.position = new Vector3(10, 10, 10);
        GameObject go = GameObject.FindGameObjectWithTag("SphereTest");
        go.SendMessage("React");
    
    }
}
