using UnityEngine;

public class Ssphere : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void React()
    {
        print("got it");
        transform.position = new Vector3(12, 12, 12);
    }
}
