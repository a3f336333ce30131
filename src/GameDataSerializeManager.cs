using UnityEngine;

/// <summary>
/// The game's saved flags and numbers over PlayerPrefs; the ...UserID forms keep one value per
/// user id.
/// </summary>
public static class GameDataSerializeManager
{
    /// <summary>
    /// The user id goes after an underscore: key "Tutorial" for user id "42" is stored as
    /// "Tutorial_42". Global.PlayerInfo must be set before any ...UserID call.
    /// </summary>
    static string UserKey(string key)
    {
        return key + "_" + Global.PlayerInfo.UserID;
    }

    public static bool GetBool(string key, bool defaultValue = false)
    {
        // Stored as an int. Any nonzero value reads as true, and a missing key gives the default.
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
    }

    public static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    public static bool GetBoolUserID(string key, bool defaultValue = false)
    {
        return GetBool(UserKey(key), defaultValue);
    }

    public static void SetBoolUserID(string key, bool value)
    {
        SetBool(UserKey(key), value);
    }

    public static int GetIntUserID(string key, int defaultValue = 0)
    {
        return PlayerPrefs.GetInt(UserKey(key), defaultValue);
    }

    public static void SetIntUserID(string key, int value)
    {
        PlayerPrefs.SetInt(UserKey(key), value);
    }

    public static string GetStringUserID(string key, string defaultValue = "")
    {
        return PlayerPrefs.GetString(UserKey(key), defaultValue);
    }

    public static void SetStringUserID(string key, string value)
    {
        PlayerPrefs.SetString(UserKey(key), value);
    }
}
