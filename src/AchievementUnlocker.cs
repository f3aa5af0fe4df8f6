using UnityEngine;

/// <summary>
/// Unlocks the achievements that the unlock purchases earn, kept as AchivementHandlerScript keeps them.
/// </summary>
public class AchievementUnlocker : MonoBehaviour
{
    public static AchievementUnlocker myScript;

    void Awake()
    {
        myScript = this;
    }

    public void CheckAch_Unlock()
    {
        if (PlayerPrefs.GetInt("UnlockedLevels") >= 25)
        {
            PlayerPrefs.SetInt("AllLevelsUnlocked", 1);
        }
        if (PlayerPrefs.GetInt("UnlockedCar") >= 5)
        {
            PlayerPrefs.SetInt("AllCarsUnlocked", 1);
        }
    }
}
