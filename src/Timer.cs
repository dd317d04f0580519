using UnityEngine;
using UnityEngine.UI;
public class Timer : MonoBehaviour
{
    public delegate void TimeLeft(float Tleft);
    
   
    GameObject TimerNumbers;
    bool stat; 
    //predefined time for each level 
    private float[] LevelTime = new float[20];
    private float timeLimit = 220;


    // Use this for initialization
    void Start()
    {
        TimerNumbers = GameObject.FindGameObjectWithTag("TimerNumbers");
        LevelTime[0] = 10;
        LevelTime[1] = 10;
        LevelTime[2] = 10; 
        LevelTime[3] = 10;
        LevelTime[4] = 10;
        LevelTime[5] = 10;
        LevelTime[6] = 300;
        LevelTime[7] = 10;
        LevelTime[8] = 10;
        LevelTime[9] = 300;
        LevelTime[10] = 10;
        LevelTime[11] = 10;
        LevelTime[12] = 300;
        LevelTime[13] = 10;
        LevelTime[14] = 10;
        LevelTime[15] = 10;
        LevelTime[16] = 10;
        LevelTime[17] = 300;
        LevelTime[18] = 10;
        LevelTime[19] = 300;
        timeLimit = LevelTime[Application.loadedLevel - 2];
    } 

    //if the car moves start the timer
    void Update()
    {
        if (stat)
        {
            countdown();
        }
    }
    //decreacing the time and update the text number
    void countdown()
    {
        if (timeLimit > 0)
        {
            timeLimit -= Time.deltaTime;
            transform.Translate(Vector3.back * Time.deltaTime);
            TimerNumbers.GetComponent<Text>().text = timeLimit.ToString("0.0");
        }
    }
    //enable and disable the event to start the timer
    void OnEnable()
    {
        GameManager.OnCarMove += ChangeStat;
    }
    void OnDisable()
    {
        GameManager.OnCarMove -= ChangeStat;
    }
    //change the stat of the car 
    void ChangeStat()
    {
        stat = true;
    }
 
}
