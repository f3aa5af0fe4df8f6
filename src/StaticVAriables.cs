/// <summary>
/// Game state and current level, shared statically by every script.
/// </summary>
public enum eGAME_STATE
{
    GamePlay
}

public static class StaticVAriables
{
    public static eGAME_STATE mGameState;
    // Levels count from 1.
    public static int _iCurrentLevel = 1;
}
