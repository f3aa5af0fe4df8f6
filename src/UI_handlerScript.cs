using UnityEngine;

public class UI_handlerScript : MonoBehaviour
{
    public static UI_handlerScript Instance;

    // The extra-life offer, hidden once the life is granted.
    public GameObject mg_LifeObj;

    void Awake()
    {
        Instance = this;
    }

    public void ResetAfterVidoe()
    {
        LevelManagerScript.Instance.Lives = LevelManagerScript.Instance.StartLives;
        print("Lives: " + LevelManagerScript.Instance.Lives);
    }
}
