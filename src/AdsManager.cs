/*
 * Keeps one long-lived AdsManager that other scripts reach through the static myScript, set in
 * Awake and kept across scene loads. The menu, in-game, level-complete and level-fail ad entry
 * points only record the given level in LevelCount, and only on Android. Other methods write
 * unlock progress for levels and cars into PlayerPrefs, set a first-play flag once, pass
 * achievement checks to AchievementUnlocker, and show a toast through a static Java method on
 * Android.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class AdsManager : MonoBehaviour
{

    /// <summary>
    /// Points to whichever AdsManager ran Awake most recently; callers use it instead of looking
    /// the object up.
    /// </summary>
    public static AdsManager myScript;


    /// <summary>
    /// Holds the last level passed to an ad method on Android; elsewhere it keeps its default of 0.
    /// </summary>
    int LevelCount;



    // Use this for initialization
    void Awake()
    {
        // Assigned in Awake rather than Start, so other objects' Start methods in the same scene
        // can already use myScript.
        myScript = this;
        // Keeps this object alive through scene changes, so myScript does not end up pointing at a
        // destroyed object.
        DontDestroyOnLoad(gameObject);
    }
    void Start()
    {

    }


    public void Call_MenuAdStuff(int CurrentLevel)
    {
    }
    public void MenuAd(int CurrentLevel)
    {

        // The platform check makes the call do nothing in the editor and on non-Android builds.
        if (Application.platform == RuntimePlatform.Android)
        {
          
            LevelCount = CurrentLevel;
        }

    }


    public void IngameAd(int CurrentLevel)
    {
        {
            if (Application.platform == RuntimePlatform.Android)
            {
               
                LevelCount = CurrentLevel;
            }
        }
    }



    public void LevelCompAd(int CurrentLevel)
    {
        
        {
            if (Application.platform == RuntimePlatform.Android)
            {
              
                LevelCount = CurrentLevel;
            }
        }
    }



    public void LevelFailAd(int CurrentLevel)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
           
            LevelCount = CurrentLevel;

        }
    }

    public void LC_WITH_DELAY()
    {
       
    }




    public void LF_WITH_DELAY()
    {
       
    }





    

    public void PushLeaderBoardScore(long score)
    {

    }
    public void Call_GPAuthenticate()
    {
    }

    public void GP_Authentication()
    {
        // Writes the flag only when the key is missing, so a stored value is never overwritten and
        // repeated calls leave it at 1.
        if (!PlayerPrefs.HasKey("PlayingForFirstTime"))
        {
            PlayerPrefs.SetInt("PlayingForFirstTime", 1);
        }
    }

    public static void ShowAchievements()
    {

    }

    public static void ShowLeaderBoard()
    {
    }

    public static void ShowGPlusBtn()
    {
        
    }

    public static void HideGPlusBtn()
    {
        
    }


    //*****************************Inapp Add Coins Call*************************
    public void InAppPacks_Succes(int CoinsCount)
    {
      
    }

    public void UnlockAll_Levels()
    {

        // Sets the count to exactly 25 whatever the current progress, rather than adding to it.
        PlayerPrefs.SetInt("UnlockedLevels", 25);
    }
    public void UnlockAll_Guns()
    {
        PlayerPrefs.SetInt("UnlockedCar", 5);
    }
    public void UnlockAll_GunsnLevels()
    {
        // Writes the same two values as UnlockAll_Levels and UnlockAll_Guns together.
        PlayerPrefs.SetInt("UnlockedLevels", 25);
        PlayerPrefs.SetInt("UnlockedCar", 5);
    }
    public void CheckAch()
    {
        // Needs AchievementUnlocker.myScript to be assigned before this runs.
        AchievementUnlocker.myScript.CheckAch_Unlock();
    }

    public void Push_LB(int Value)
    {
        print("Score Push Here");
    }
    public void CheckRate(int CurrentLevel, float Delay)
    {
    }
    public void CheckShare(int CurrentLevel, float Delay)
    {
    }

    void CallRateAfterDelay()
    {
    }
    void CallShareAfterDelay()
    {
    }
    public void ShowPromoPopup(string Description)
    {
        Debug.Log("Showing Rate popup");
    }
    public void ShowToast(string message)
    {
        Debug.Log("Showing Rate popup");
        if (Application.platform == RuntimePlatform.Android)
        {
            // The using block disposes the Java class wrapper once the static call returns.
            using (var webViewClass = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
            {
                // static method call with parameters
                webViewClass.CallStatic("showToastMessage", message);
            }
        }
    }
}
