using System.IO;
using UnityEngine;

/// <summary>
/// Keeps the player's progress as *.save files in Application.persistentDataPath.
/// </summary>
public static class SaveSystem
{
    /// <summary>
    /// Deletes every save file and nothing else; the theme colours in PlayerPrefs are not progress and stay.
    /// </summary>
    public static void DeleteAllSaveData()
    {
        foreach (string file in Directory.GetFiles(Application.persistentDataPath, "*.save"))
        {
            File.Delete(file);
        }
    }
}
