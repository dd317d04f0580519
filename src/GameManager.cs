using UnityEngine;

/// <summary>
/// Keeps the player's progress (max level, coins for a completed level), puts the car back on the
/// start point, and tells the level's scripts when the car first moves. Each level holds one.
/// </summary>
public class GameManager : MonoBehaviour
{
    public delegate void CarMove();
    //raised once per level, on the first frame the car has moved
    public static event CarMove OnCarMove;
    //the level chosen in the levels menu, zero-based
    public static int currentLevel;

    GameObject Player;
    Vector3 StartPosition;
    bool moved;

    //notes where the car stands on the level's first frame, then watches it
    void Update()
    {
        if (moved)
        {
            return;
        }
        if (Player == null)
        {
            Player = GameObject.FindGameObjectWithTag("Player");
            if (Player != null)
            {
                StartPosition = Player.transform.position;
            }
        }
        else if (Vector3.Distance(Player.transform.position, StartPosition) > 0)
        {
            moved = true;
            if (OnCarMove != null)
            {
                OnCarMove();
            }
        }
    }

    public static int getMaxLevel()
    {
        return PlayerPrefs.GetInt("MAX_LEVEL");
    }

    //a replayed earlier level keeps the max level reached
    public static void setMaxLevel(int level)
    {
        if (level > getMaxLevel())
        {
            PlayerPrefs.SetInt("MAX_LEVEL", level);
        }
    }

    //reward for completing the level
    public static void CompleteLevel(int level)
    {
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 10);
    }

    //puts the car back on the start point, as the level began
    public static void ReloadCar()
    {
        GameObject Dummy = GameObject.FindWithTag("Dummy");
        GameObject Player = GameObject.FindWithTag("Player");
        Player.transform.position = Dummy.transform.position;
        Player.transform.eulerAngles = Dummy.transform.eulerAngles;
    }
}
