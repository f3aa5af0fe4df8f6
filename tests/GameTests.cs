/*
 * Builds scripts as the host does, one GameObject each with Awake run on adding, then drives them
 * by calling methods or sending Start, Update and OnApplicationPause. PlayerPrefs,
 * Application.platform, the Advertisement stub's result and the scripts' static instances outlive
 * each test, so tests reset the keys they read, set the platform back and run one at a time.
 * Output captures console writes, which is where popups, shown ads, Java calls and the host's
 * refusals appear.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The scripts keep static state, as they do in the engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // One GameObject a script, as the host builds it.
    static T Add<T>() where T : MonoBehaviour, new()
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    /// <summary>
    /// Debug.Log and print both write to Console.Out, so swapping in a StringWriter returns
    /// everything the action logs; finally restores the console even when the action throws.
    /// </summary>
    static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// PlayerPrefs keeps values across tests, so the four keys the unlock checks read and write are
    /// set explicitly.
    /// </summary>
    static void Progress(int levels, int cars)
    {
        PlayerPrefs.SetInt("UnlockedLevels", levels);
        PlayerPrefs.SetInt("UnlockedCar", cars);
        PlayerPrefs.SetInt("AllLevelsUnlocked", 0);
        PlayerPrefs.SetInt("AllCarsUnlocked", 0);
    }

    [Fact]
    public void GameManagerHandsTheLevelToTheAdsManagerWhichRecordsItOnAndroidOnly()
    {
        AdsManager ads = Add<AdsManager>();
        GameManagerScript game = Add<GameManagerScript>();
        // LevelCount is private, so it is read through reflection.
        FieldInfo levelCount = typeof(AdsManager).GetField("LevelCount", BindingFlags.Instance | BindingFlags.NonPublic);
        try
        {
            Application.platform = RuntimePlatform.Android;
            StaticVAriables._iCurrentLevel = 7;
            game.gameObject.SendMessage("Start");
            Assert.Equal(7, levelCount.GetValue(ads));

            Application.platform = RuntimePlatform.LinuxPlayer;
            StaticVAriables._iCurrentLevel = 8;
            game.gameObject.SendMessage("Start");
            // Still 7: on the non-Android platform Start leaves LevelCount as it was, though the
            // level is now 8.
            Assert.Equal(7, levelCount.GetValue(ads));
        }
        finally
        {
            // Restored in finally so a failed assertion does not leave other tests on Android.
            Application.platform = RuntimePlatform.LinuxPlayer;
        }
    }

    [Fact]
    public void GP_AuthenticationWritesPlayingForFirstTimeOnce()
    {
        AdsManager ads = Add<AdsManager>();
        ads.GP_Authentication();
        Assert.Equal(1, PlayerPrefs.GetInt("PlayingForFirstTime"));

        // A value already present is kept, shown by 2 surviving the second call.
        PlayerPrefs.SetInt("PlayingForFirstTime", 2);
        ads.GP_Authentication();
        Assert.Equal(2, PlayerPrefs.GetInt("PlayingForFirstTime"));
    }

    [Fact]
    public void PurchaseResultsWriteTheUnlocksThatCheckAchTurnsIntoAchievements()
    {
        AdsManager ads = Add<AdsManager>();
        Add<AchievementUnlocker>();
        // Each count is one short of the 25 levels and 5 cars that CheckAch_Unlock needs, so
        // neither flag is set yet.
        Progress(24, 4);
        ads.CheckAch();
        Assert.Equal(0, PlayerPrefs.GetInt("AllLevelsUnlocked"));
        Assert.Equal(0, PlayerPrefs.GetInt("AllCarsUnlocked"));

        ads.UnlockAll_Levels();
        ads.CheckAch();
        Assert.Equal(25, PlayerPrefs.GetInt("UnlockedLevels"));
        Assert.Equal(1, PlayerPrefs.GetInt("AllLevelsUnlocked"));
        Assert.Equal(0, PlayerPrefs.GetInt("AllCarsUnlocked"));

        ads.UnlockAll_Guns();
        ads.CheckAch();
        Assert.Equal(5, PlayerPrefs.GetInt("UnlockedCar"));
        Assert.Equal(1, PlayerPrefs.GetInt("AllCarsUnlocked"));

        // From zero progress the combined purchase raises both counts in one call.
        Progress(0, 0);
        ads.UnlockAll_GunsnLevels();
        Assert.Equal(25, PlayerPrefs.GetInt("UnlockedLevels"));
        Assert.Equal(5, PlayerPrefs.GetInt("UnlockedCar"));
    }

    [Fact]
    public void TheHostRefusesThePurchaseResultsThatOnlyTheStoreCalls()
    {
        Program.Load();
        Progress(0, 0);
        // Going through Run, the call is refused, so both counts stay at zero.
        Assert.Contains("Refused", Output(() => Program.Run("AdsManager UnlockAll_GunsnLevels")));
        Assert.Equal(0, PlayerPrefs.GetInt("UnlockedLevels"));
        Assert.Equal(0, PlayerPrefs.GetInt("UnlockedCar"));
    }

    [Theory]
    [InlineData(9, 0)]
    [InlineData(10, 1)]
    public void GameManagerSetsGamePlayAndUnlocksTheTenthLevelAchievement(int level, int unlocked)
    {
        PlayerPrefs.SetInt("FirstAttemptTenthLevel", 0);
        // An out-of-range state lets the next assertion prove that adding the script, and so its
        // Awake, set GamePlay.
        StaticVAriables.mGameState = (eGAME_STATE)(-1); // not GamePlay
        StaticVAriables._iCurrentLevel = level;
        Add<AchivementHandlerScript>();
        GameManagerScript game = Add<GameManagerScript>();
        Assert.Equal(eGAME_STATE.GamePlay, StaticVAriables.mGameState);

        // Per the InlineData, level 9 leaves the flag at 0 and level 10 sets it to 1.
        game.gameObject.SendMessage("Start");
        Assert.Equal(unlocked, PlayerPrefs.GetInt("FirstAttemptTenthLevel"));
    }

    [Fact]
    public void ARewardedVideoIsLoadedShownByTheNextUpdateAndRewardedOnceOnResume()
    {
        UI_handlerScript ui = Add<UI_handlerScript>();
        ui.mg_LifeObj = new GameObject("LifeObj");
        LevelManagerScript levels = Add<LevelManagerScript>();
        GoogleMobileAdsDemoScript video = Add<GoogleMobileAdsDemoScript>();

        video.SelectedRewardVideoType = 1;
        // Showing only loads the ad; it is shown by the next Update.
        Assert.DoesNotContain("Advertisement shown", Output(video.ShowRewardBasedVideo));
        Assert.Contains("Advertisement shown", Output(() => video.gameObject.SendMessage("Update")));
        // The reward waits for the resume after the pause: the offer is hidden and Lives goes from
        // 3 to 4, and a second resume adds nothing.
        video.gameObject.SendMessage("OnApplicationPause", true);
        video.gameObject.SendMessage("OnApplicationPause", false);
        Assert.False(ui.mg_LifeObj.activeSelf);
        Assert.Equal(4, levels.Lives);
        video.gameObject.SendMessage("OnApplicationPause", false);
        Assert.Equal(4, levels.Lives);

        // A skipped ad earns no life, even though the result is set back to Finished before the
        // resume.
        Advertisement.result = ShowResult.Skipped;
        video.ShowRewardBasedVideo();
        video.gameObject.SendMessage("Update");
        Advertisement.result = ShowResult.Finished;
        video.gameObject.SendMessage("OnApplicationPause", false);
        Assert.Equal(4, levels.Lives);

        // Type 2 sets Lives back to StartLives instead of adding one.
        video.SelectedRewardVideoType = 2;
        video.ShowRewardBasedVideo();
        video.gameObject.SendMessage("Update");
        video.gameObject.SendMessage("OnApplicationPause", false);
        Assert.Equal(levels.StartLives, levels.Lives);
    }

    [Fact]
    public void InAppPurchaseManagerStartKeepsOnePricePerSku()
    {
        // Start stores one price for each SKU in the JSON array under pricesArrayKey.
        Add<InAppPurchaseManager>().gameObject.SendMessage("Start");
        Assert.Equal(InAppPurchaseManager.allSkus.Length, PlayerPrefsX.GetStringArray(InAppPurchaseManager.pricesArrayKey).Length);
    }

    [Fact]
    public void NativePopUpShowsEachUnlockPopupWithItsOwnTitleAndContent()
    {
        Add<MNUseExample>();
        NativePopUp popups = Add<NativePopUp>();
        popups.UnlockLevelsTitle = "Levels";
        popups.UnlockLevelsContent = "all levels";
        popups.UnlockGunsTitle = "Cars";
        popups.UnlockGunsContent = "all cars";
        Assert.Contains("Popup: Levels - all levels", Output(popups.UnLockAllLevels));
        Assert.Contains("Popup: Cars - all cars", Output(popups.UnLockAllTrains));
    }

    [Fact]
    public void ShowToastHandsTheMessageToTheJavaToastClass()
    {
        // On Android, ShowToast reaches the AndroidJavaClass stub, which logs the static call with
        // its arguments.
        Application.platform = RuntimePlatform.Android;
        Assert.Contains(".showToastMessage(Well done)", Output(() => Add<AdsManager>().ShowToast("Well done")));
        Application.platform = RuntimePlatform.LinuxPlayer;
    }
}
