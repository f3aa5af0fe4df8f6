/*
 * Holds the titles and texts for the unlock and rate dialogs and provides their button handlers.
 * UnLockAllLevels and UnLockAllTrains log a tag and pass their title and content pair to
 * MNUseExample.myScript to show the matching popup. Show_Rate1 logs the rate caption. myScript is
 * assigned in Start.
 */
using UnityEngine;
using UnityEngine.UI;


public class NativePopUp : MonoBehaviour
{
    /// <summary>
    /// Static, so button handlers on other objects can reach this instance once Start has run.
    /// </summary>
    public static NativePopUp myScript;

    public string UnlockLevelsTitle;
    public string UnlockLevelsContent;
    /// <summary>
    /// These "Guns" strings are the title and content shown by UnLockAllTrains.
    /// </summary>
    public string UnlockGunsTitle;
    public string UnlockGunsContent;

    /// <summary>
    /// Hidden from the inspector but still public, so code can set them.
    /// </summary>
    [HideInInspector]
    public string Text_RateCaption1;
    [HideInInspector]
    public string Text_Rate1;
    [HideInInspector]
    public string Text_Rate2;
    [HideInInspector]
    public string Text_Rate3;


    // Use this for initialization
    void Start()
    {
        myScript = this;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void UnLockAllLevels()
    {
        print("unlockalllevels");
        // Needs MNUseExample.myScript to be assigned before the button is pressed.
        MNUseExample.myScript.ShowUnLockLevelsPopUp(UnlockLevelsTitle, UnlockLevelsContent);
    }

    public void UnLockAllTrains()
    {
        print("unlockallcars");
        MNUseExample.myScript.ShowUnLockTrainsPopUp(UnlockGunsTitle, UnlockGunsContent);
    }

    public void Show_Rate1()
    {
        {
            // Only writes the caption to the log; no dialog is opened here.
            Debug.Log("SHOW ___ RATE ___ :" + Text_RateCaption1);
        }
    }
    public void Show_Share()
    {
       
    }
    public void Show_FBRewardShare()
    {
    }
    public void Share_Click()
    {
       
    }
    public void FBRewardShare_Click()
    {
        
    }
    public void Yes_Show_Rate1()
    {


    }


    public void Show_Rate2()
    {

    }
    public void Show_Rate3()
    {

    }
}
