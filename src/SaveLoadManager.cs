using UnityEngine;

/// <summary>
/// Every save of the game goes through here and is kept in PlayerPrefs, so it outlives the
/// program. Bools are stored as 1 or 0, and a missing key loads as 0 or false.
/// </summary>
public static class SaveLoadManager
{
    public static bool Exists(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    public static int LoadInt(string key)
    {
        return PlayerPrefs.GetInt(key, 0);
    }

    public static float LoadFloat(string key)
    {
        return PlayerPrefs.GetFloat(key, 0f);
    }

    public static bool LoadBool(string key)
    {
        // Any value other than 0 reads as true.
        return PlayerPrefs.GetInt(key, 0) != 0;
    }

    /// <summary>
    /// The value comes first and the key second, in every Save method.
    /// </summary>
    public static void SaveInt(int value, string key)
    {
        PlayerPrefs.SetInt(key, value);
    }

    public static void SaveFloat(float value, string key)
    {
        PlayerPrefs.SetFloat(key, value);
    }

    public static void SaveBool(bool value, string key)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }
}
