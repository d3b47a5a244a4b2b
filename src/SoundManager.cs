using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's sounds, played under the root Init is given, and the story voice recordings waiting
/// to be removed.
/// </summary>
public class SoundManager : Manager
{
    private static Transform soundRoot;
    private static readonly List<int> removePlotRecordList = new List<int>();
    private readonly Dictionary<int, string> audioResNames = new Dictionary<int, string>();

    public static void Init(Transform root)
    {
        soundRoot = root;
    }

    public static void Release()
    {
        soundRoot = null;
        removePlotRecordList.Clear();
    }

    /// <summary>
    /// Forgets the clip names read before; the audio table gives them again as they are asked for.
    /// </summary>
    public void InitAudioResName()
    {
        audioResNames.Clear();
    }

    public static void ClearRemovePlotRecordList()
    {
        removePlotRecordList.Clear();
    }

    public static void AddRemovePlotRecordList(int id)
    {
        removePlotRecordList.Add(id);
    }

    public static void RemovePlotRecord()
    {
        removePlotRecordList.Clear();
    }
}
