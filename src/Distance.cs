/*
 * Keeps a running distance for the object tagged Player and shows it as text. Update polls until
 * that object exists, then adds each frame's straight-line move to a total restored from
 * PlayerPrefs "Distance". OnDestroy writes that total back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Distance : MonoBehaviour
{
    bool HavePlayer;
    public UnityStandardAssets.Vehicles.Car.CarController Car;
    float distanceTravelled;
    Vector3 lastPosition;
    public GameObject Dist;
    GameObject Player;
    IEnumerator WaitFor()
    {

        print(Time.time);
        yield return new WaitForSeconds(0.9f);
        print(Time.time);
       

    }
    // Update is called once per frame
    void Update()
    {

        if (HavePlayer == false)
        {
            if (GetPlayer() == true)
            {

                HavePlayer = true;
                
            }
        }

        else
        {
            distanceTravelled += Vector3.Distance(Player.transform.position, lastPosition);
            // The total is divided by 1000 and shown with one decimal, so 1234 becomes "1.2".
            Dist.GetComponent<Text>().text = ((distanceTravelled / 1000).ToString("0.0"));

            lastPosition = Player.transform.position;
        }
    }


    bool GetPlayer()
    {
       
        Player = GameObject.FindGameObjectWithTag("Player");

        if (Player != null)
        {
            distanceTravelled = PlayerPrefs.GetFloat("Distance");
            // Starting from the current position keeps the first frame from adding a jump.
            lastPosition = Player.transform.position;


            Dist = GameObject.FindGameObjectWithTag("Distance");
            return true;
        }

        return false;
    }
    void OnDestroy()
    {
        PlayerPrefs.SetFloat("Distance", distanceTravelled);
    }
}
