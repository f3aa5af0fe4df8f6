/*
 * Shows rewarded video through Unity Ads on the "rewardedVideo" zone. If an ad is ready,
 * ShowRewardBasedVideo shows it. If not, it loads one and sets IwantVideoNow, which Update checks
 * each frame so it can show the ad once it is ready. A finished ad sets VideoOpened, and
 * OnApplicationPause uses that flag on resume to grant the reward chosen by
 * SelectedRewardVideoType.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    /// <summary>
    /// Set by the caller before showing; OnApplicationPause reads it on resume to pick the reward:
    /// 1 adds a life, 2 calls ResetAfterVidoe.
    /// </summary>
    [HideInInspector]
    public int SelectedRewardVideoType;
    public static GoogleMobileAdsDemoScript myScript;
    /// <summary>
    /// Only the value 1 leads to any action in ShowRewardBasedVideo and Update; any other value
    /// does nothing.
    /// </summary>
    public static int rotationID = 1; //1 = Unity
    public static string zoneId = "rewardedVideo";


    void Start()
    {
        // Assigned in Start, so code running in another object's Start may still find it null.
        myScript = this;
    }
    /// <summary>
    /// Marks a show request still waiting for an ad to load; Update retries the show while it is
    /// true.
    /// </summary>
    public static bool IwantVideoNow;
    public void RequestRewardBasedVideo()
    {
        Advertisement.Load(zoneId);
    }


    public void ShowRewardBasedVideo()
    {
        ShowOptions Options = new ShowOptions();
        if (rotationID == 0)
        {
        }
        else if (rotationID == 1)
        {
            if (Advertisement.IsReady(zoneId))
            {
                // VideoOpened is what lets OnApplicationPause grant the reward when the app
                // resumes, so only an ad watched to the end sets it.
                Options.resultCallback = result => VideoOpened = result == ShowResult.Finished;
                Advertisement.Show(zoneId, Options);
                IwantVideoNow = false;
            }
            else
            {
                // No ad is ready yet: start a load and leave the request pending for Update to
                // complete.
                RequestRewardBasedVideo();
                IwantVideoNow = true;
            }
        }
    }
    void Update()
    {
        if (rotationID == 0)
        {
        }
        else if (rotationID == 1)
        {
            if (IwantVideoNow)
            {
                if (Advertisement.IsReady(zoneId))
                {
                    print("VideoLoaded Unity received");
                    ShowRewardBasedVideo();
                    IwantVideoNow = false;
                }
            }
        }

        
    }
    /// <summary>
    /// Set by a finished ad or by HandleRewardBasedVideoOpened; static, so every instance reads the
    /// same flag.
    /// </summary>
    public static bool VideoOpened;

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        VideoOpened = true;
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    void OnApplicationPause(bool IsPaused)
    {
        // Runs only when the app resumes (IsPaused false), which is when the reward is granted.
        if (!IsPaused)
        {

            if (VideoOpened)
            {
                // Cleared before granting, so later resumes give nothing until another ad sets it
                // again.
                VideoOpened = false;

                if (SelectedRewardVideoType == 0)
                {
                }

                if (SelectedRewardVideoType == 1)
                {
                    VideoRewardedForcefully();
                    // The life is added only when both the UI instance and its life object exist.
                    if ((UI_handlerScript.Instance != null)&&(UI_handlerScript.Instance.mg_LifeObj!= null))
                    {
                        UI_handlerScript.Instance.mg_LifeObj.SetActive(false);
                        LevelManagerScript.Instance.Call_AddLifeAfterVideoSuccess();
                    }
                }
                if (SelectedRewardVideoType == 2)
                {
                    UI_handlerScript.Instance.ResetAfterVidoe();
                }
            }
        }
    }
    public void VideoRewardedForcefully()
    {

    }
}
