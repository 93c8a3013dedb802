/*
 * Holds one quest's parameters as public fields with no logic: completion state, item lists,
 * reward amounts, timing and string conditions.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestSettings
{
    public bool complete;
    public DataTypes.Quests quest;
    public List<HOObject> items;
    public int defaultCount;
    public int exp;
    public int coins;
    public int progress;
    public int energy;
    public int offset;
    public int list;
    public int chance;
    public bool night;
    public int anomaly;
    public string priority;
    public string type;
    public string access;
    public string location;
    public float time;
    public List<string> questItems;
    public List<string> locationItems;
}
