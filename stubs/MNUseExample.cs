// Stand-in for the native popup plugin's script: no device shows a native dialog here, so a popup is
// written to the log.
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
