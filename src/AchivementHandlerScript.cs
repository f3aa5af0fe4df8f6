using UnityEngine;

/// <summary>
/// An unlocked achievement is kept in PlayerPrefs as 1 under its name.
/// </summary>
public class AchivementHandlerScript : MonoBehaviour
{
    public static AchivementHandlerScript Instance;

    void Awake()
    {
        Instance = this;
    }

    public void firstatemptTenthlevel()
    {
        PlayerPrefs.SetInt("FirstAttemptTenthLevel", 1);
    }
}
