// Stand-in for the native popup plugin's script: a popup is written to the log.
using UnityEngine;

public class MNUseExample : MonoBehaviour
{
    public static MNUseExample myScript;

    void Awake()
    {
        myScript = this;
    }

    public void ShowUnLockLevelsPopUp(string title, string content)
    {
        Debug.Log("Popup: " + title + " - " + content);
    }

    public void ShowUnLockTrainsPopUp(string title, string content)
    {
        Debug.Log("Popup: " + title + " - " + content);
    }
}
