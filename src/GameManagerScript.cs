/*
 * Sets the game state to gameplay on Awake, then on Start notifies the achievement handler at
 * level 10, stores itself in Instance and requests an in-game ad for the level.
 */
using UnityEngine;

public class GameManagerScript : MonoBehaviour
{
    private void Awake()
    {
        StaticVAriables.mGameState = eGAME_STATE.GamePlay;
    }

    // Use this for initialization
    void Start()
    {
        if (StaticVAriables._iCurrentLevel == 10)
        {
            AchivementHandlerScript.Instance.firstatemptTenthlevel();
        }

        Instance = this;

        // Skipped when AdsManager.myScript is null.
        if (AdsManager.myScript != null)
        {
            AdsManager.myScript.IngameAd(StaticVAriables._iCurrentLevel);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void StartGame()
    {
    }

    public static GameManagerScript Instance;
}
