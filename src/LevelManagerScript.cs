/*
 * Holds the life count, set to StartLives on Awake and raised by one per
 * Call_AddLifeAfterVideoSuccess, which prints it.
 */
using UnityEngine;

public class LevelManagerScript : MonoBehaviour
{
    public static LevelManagerScript Instance;

    public int StartLives = 3;
    public int Lives;

    void Awake()
    {
        Instance = this;
        Lives = StartLives;
    }

    public void Call_AddLifeAfterVideoSuccess()
    {
        Lives++;
        print("Lives: " + Lives);
    }
}
