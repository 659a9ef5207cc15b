// Stand-in for the PlayerPrefsX helper script (outside code): a bool is kept in PlayerPrefs as 1.
using UnityEngine;

public static class PlayerPrefsX
{
    public static bool GetBool(string key) => PlayerPrefs.GetInt(key) == 1;
}
