/*
 * Holds a player's progress, currencies, settings, quests, inventory and timer values as plain
 * public fields, with no logic of its own, so any code that fills or reads it works on the fields
 * directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The Serializable attribute lets Unity's serializer include this class and its public fields when
/// it writes or reads an instance.
/// </summary>
[System.Serializable]
class PlayerData
{
    public int mode;
    public bool gpgsCancel;
    public string version;

    public long timestamp;
    public int levelPlayCount;
    public bool payingUser;
    public bool nonotifications;
    public bool music;
    public bool sound;
    public int tutorial;
    public bool fbInviteApp;
    public List<Item> levels;
    public List<GameEvent> activeEvents;
    public List<Setting> settings;
    public List<AchProgress> achievements;
    public bool bankOpenedFirstTime;
    public long lastAdShownTime;
    public long lastEventShownTime;

    public int coins; // монеты

    public int diary; // дневник

    public float timePlayed;

    public int lvl; // уровень
    public int crystals; // кристаллы          
    public int energy;
    public int avatar; // аватар
    public int exp; // опыт
    public int totalExp;
    public int totalMonsters;
    public int totalCollections;

    public int accExp;
    public int accMonsters;
    public int accCollections;

    public long energyStart;
    public long askEnergy;
    public long lastMonster; 
    public long gameStart;
    public long wheelTime;
    public string playername;
    public string currentQuest;

    public List<int> diaryPages;
    public List<string> activeQuests;
    public List<Item> questTrials;
    public List<string> completeQuests;
    public List<Item> inventory;
    public List<TalismanItem> talismans;
    public long askRate; // время напоминания об оценке игры
    public bool appRated; // оценил ли пользователь игру
    public bool fbConnected;
    public bool needUpdate;

    /// <summary>
    /// The constructor sets nothing, so until outside code assigns them every list and string stays
    /// null, every number zero and every flag false.
    /// </summary>
    public PlayerData() {

    }
}
