/*
 * Declares small serializable records: item counts, achievement progress, timed entries and string
 * settings pairs. The constructors only copy their arguments into fields.
 */
using UnityEngine;

[System.Serializable]
public class Item
{
    public string id;
    public int count;

    public Item(string i, int c)
    {
        id = i;
        count = c;
    }
}

[System.Serializable]
public class AchProgress
{
    public string id;
    public float count;
    public bool complete;

    /// <summary>
    /// complete defaults to false when omitted.
    /// </summary>
    public AchProgress(string i, float c,bool ct = false)
    {
        complete = ct;
        id = i;
        count = c;
    }
}
[System.Serializable]
public class TalismanItem
{
    public string id;
    public long time;
}
[System.Serializable]
public class GameEvent
{
    public string id;
    public long timeStarted;
    public long timeEnd;
    public bool complete;
}

[System.Serializable]
public class Setting
{
    public string id;
    public string value;
    public Setting(string i,string v)
    {
        id = i;
        value = v;
    }
}
