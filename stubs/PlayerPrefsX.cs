// Replacement for the PlayerPrefsX script: an array is kept in PlayerPrefs as one JSON string.
using System.Text.Json;
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetStringArray(string key, string[] stringArray)
    {
        PlayerPrefs.SetString(key, JsonSerializer.Serialize(stringArray));
    }

    public static string[] GetStringArray(string key)
    {
        return PlayerPrefs.HasKey(key) ? JsonSerializer.Deserialize<string[]>(PlayerPrefs.GetString(key)) : new string[0];
    }
}
