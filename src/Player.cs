/*
 * Keeps the player's saved profile in a singleton that survives scene loads: currency, energy,
 * inventory, quests, settings, achievements and talismans. Awake first sets defaults and then
 * overwrites them from a DES-encrypted BinaryFormatter file named after id. SaveLocalEncrypted
 * writes the same fields back through PlayerToPlayerData. Update runs the time-based state every
 * frame: energy regeneration, talisman expiry and delayed login calls. StartNewQuestFromLocation
 * builds each quest run into the shared questSettings object. It sets difficulty, picks an active
 * quest and rolls loot against the static Data tables, and talismans raise the chances. Many
 * methods reach state through the static player field rather than through this.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class Player : MonoBehaviour {
    /// <summary>
    /// The single live instance, set in Awake. Methods read and write state through it as well as
    /// through this, so both must refer to the same object.
    /// </summary>
    public static Player player;
    public int mode = 0;
    private static UnityAction km;
    public bool gpgsCancel = false;
    public bool needUpdate = false;
    /// <summary>
    /// DES key used by both SaveLocalEncrypted and LoadLocalEncrypted. A file can only be read back
    /// with the same key and iv it was written with.
    /// </summary>
    private byte[] key = {0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88};
    /// <summary>
    /// DES initialisation vector paired with key. Changing either one makes every existing profile
    /// file unreadable.
    /// </summary>
    private byte[] iv = {0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88};
    public bool gameUpdated = false;
    public int levelPlayCount = 0;
    /// <summary>
    /// State of the current quest run. It is not saved; PlayerToPlayerData only stores the uid of a
    /// completed quest from it.
    /// </summary>
    public QuestSettings questSettings;
    public bool payingUser = false;
    public bool visitedMap = false;
    public string nextScene;
    public string nextMusic;
    public bool showMenu;
    public float timePlayed;
    public List<Item> questTrials;
    public List<Setting> settings;
    public List<Item> inventory;
    public List<AchProgress> achievements;
    public List<GameEvent> activeEvents;
    public bool achievementsChanged;
    public string version;
    public string remoteVersion;
    public long timestamp;
    public int tutorial;
    public bool pause;
    public bool music;
    public bool nonotifications;
    public bool sound;
    public long lastEventShownTime;
    public long lastAdShownTime;
    public bool bankOpenedFirstTime;
    public List<Item> levels;
    public List<TalismanItem> talismans;
    public int coins;
    public int diary;
    public int lvl;
    public int crystals;
    public int energy;
    public int avatar;
    public int exp;
    public int totalExp;
    public int totalMonsters;
    public int totalCollections;
    public int accExp;
    public int accMonsters;
    public int accCollections;
    /// <summary>
    /// Start time of the current energy tick, stored as DateTime.ToBinary. Zero means no
    /// regeneration timer is running, which Update sets once energy reaches the maximum.
    /// </summary>
    public long energyStart;
    public long askEnergy;
    public long lastMonster;
    public long gameStart;
    public long wheelTime;
    public string playername;
    public List<int> diaryPages;
    public List<string> activeQuests;
    public List<string> completeQuests;
    public string playerId;
    public long askRate;
    public bool appRated;
    public bool eventShown;
    public bool socialLogin;
    public string prefferedQuest;
    public string prefferedEvent;
    public string prefferedEventOver;
    public bool notify_ach;
    public bool notify_chat;
    public bool notify_guilds;
    /// <summary>
    /// Cache of asset bundles already opened by LoadSpriteFromBundle, looked up by bundle name so a
    /// bundle file is loaded only once.
    /// </summary>
    public List<AssetBundle> assets;

    private

        PlayerData cloudData;
    /// <summary>
    /// Countdown in seconds that Update lowers each frame; Login is called when it reaches zero or
    /// below. Awake starts it at 1.
    /// </summary>
    private float doLoginTimeout;
    /// <summary>
    /// Countdown for LoginWithFB, handled the same way as doLoginTimeout but starting at 0.1
    /// seconds.
    /// </summary>
    private float doLoginTimeoutFB;

    public bool

        gsAvailable;
    public string facebookId;
    public Sprite picture;
    public bool fbInviteApp;
    public bool

        fbConnected;
    /// <summary>
    /// Profile slot number that goes into the encrypted file name, for example id 0 gives
    /// playerInfoEnc0.dat. DeleteProfile sets it to -1.
    /// </summary>
    public int id;

    /// <summary>
    /// Keeps the first Player alive across scenes and destroys any later duplicate before it can
    /// touch state. Defaults are set before loading so that a missing save file leaves a fresh
    /// profile. questSettings is never loaded from disk, so an empty quest is created when it is
    /// null.
    /// </summary>
    void Awake() {
        // Seeds Unity's random generator from the clock ticks cast to int, so loot rolls differ
        // between launches.
        UnityEngine.Random.InitState((int) DateTime.Now.Ticks);
        if (player == null) {
            DontDestroyOnLoad(gameObject);
            player = this;
        } else if (player != this) {
            Destroy(gameObject);
            // The return stops a duplicate from resetting or reloading the singleton's data before
            // it is destroyed.
            return;
        }

        prefferedQuest = string.Empty;
        notify_ach = false;
        notify_chat = false;
        doLoginTimeout = 1;
        doLoginTimeoutFB = 0.1f;
        facebookId = string.Empty;
        gsAvailable = false;
        picture = null;

        PlayerDefaults();
        // Runs after PlayerDefaults so that values from the save file replace the defaults. If no
        // file exists, the defaults stay.
        LoadLocalEncrypted();
        UpdateEvents();
        UpdateEvents();
        if (questSettings ==
            null) {
            StartEmptyQuest();
        }
    }

    public void InitNotifications() {

    }

    public void SendNotification(int id, long delaySeconds, string

        title, string message, string
        ticker, string
        iconSmall = "", string
        iconBig = "", bool
        sound = true, bool
        vibrate = true, bool lights = true, Color32 color = new Color32(), string fileName = "")
    {
    }

    public static void ClearLocalNotificationsInPanel() {
    }

    public void LogEvent(string
        eventType, string
        paramKey = "", string
        paramValue = "") {
    }

    public static void CancelLocalNotification(int id) {
    }

    /// <summary>
    /// Returns a sprite from a named bundle in StreamingAssets. It opens the bundle on first use
    /// and caches it in assets. It returns null if the bundle cannot be loaded or does not contain
    /// the sprite.
    /// </summary>
    public Sprite LoadSpriteFromBundle(string bundle, string sprite) {
        if (assets == null) assets = new List<AssetBundle>();
        AssetBundle asset = null;

        foreach (AssetBundle a in assets) {
            if (a.name == bundle) {
                asset = a;
                break;
            }
        }

        if (asset == null) {
            asset = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, bundle));
            // A failed bundle load is not cached, so the next call tries the file again.
            if (asset == null) return null;
            assets.Add(asset);
        }

        Sprite ret = asset.LoadAsset<Sprite>(sprite);
        if (ret == null) {
            Debug.Log("sprite not found " + sprite);
        }

        return ret;
    }

    public void Start() {
        // Hooks the platform low-memory event so that unused assets are freed when the OS warns.
        Application.lowMemory += OnLowMemory;
    }

    void OnLowMemory() {
        Debug.Log("WARNING: low memory");
        Resources.UnloadUnusedAssets();
    }

    void OnApplicationFocus(bool hasFocus) {
    }

    void OnApplicationPause(bool pauseStatus) {
    }

    public void SendNotification() {
    }

    public void CancelNotification() {
    }


    #region tutorial

    /// <summary>
    /// Logs tutorial progress. Index 0 sends tutorial_start and -1 sends tutorial_complete. Every
    /// index other than -1, including 0, also logs a step line.
    /// </summary>
    public void TutorialStep(int index) {
        if (index == 0) {
            Debug.Log("Tutorial start");
            LogEvent("tutorial_start", "", "");
        }
        if (index == -1) {
            Debug.Log("Tutorial complete");
            LogEvent("tutorial_complete", "", "");
        } else {
            Debug.Log("Tutorial step: " + index);
        }
    }

    #endregion

    /// <summary>
    /// Grants the contents of every loot row whose id matches. items is a comma list of id or
    /// id:count entries. For example "coin:50,crystal,900001:2" adds 50 coins, 1 crystal and 2 of
    /// item 900001. The loop does not stop at the first match, so duplicate loot ids each pay out.
    /// </summary>
    public void AddLoot(string loot) {
        foreach (DataTypes.Loots l in Data.loots) {
            if (l.id == loot) {
                string[] commaSeparator = {","};
                string[] colonSeparator = {":"};
                string[] list = l.items.Split(commaSeparator, StringSplitOptions.RemoveEmptyEntries);
                foreach (string ii in list) {
                    int count = 1;
                    string[] d = ii.Split(colonSeparator, StringSplitOptions.RemoveEmptyEntries);
                    if (d.Length == 2) {
                        // int.Parse throws on a non-numeric count, so a malformed loot table stops
                        // the whole grant partway through.
                        count = int.Parse(d[1]);
                    }

                    if (d.Length > 0) {
                        if (d[0] == "coin") {
                            coins += count;
                        } else if (d[0] == "crystal") {
                            crystals += count;
                        } else {
                            AddItem(d[0], count);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// True when at least one event in activeEvents is not yet complete.
    /// </summary>
    public bool HaveActiveEvents() {
        foreach (GameEvent e in activeEvents) {
            if (e.complete ==
                false) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// True only when an event with this id exists and is not complete.
    /// </summary>
    public bool EventActive(string
        name) {
        foreach (GameEvent e in activeEvents) {
            if (e.complete ==
                false && e.id == name) {
                return true;
            }
        }

        return false;
    }

    public void UpdateEvents() {
    }

    /// <summary>
    /// Deletes only this slot's encrypted file and resets memory to defaults. With id at -1, later
    /// saves go to playerInfoEnc-1.dat instead of the old slot.
    /// </summary>
    public void DeleteProfile() {
        if (File.Exists(Application.persistentDataPath + "/" + "playerInfoEnc" + id + ".dat")) {
            File.Delete(Application.persistentDataPath + "/" + "playerInfoEnc" + id + ".dat");
            id = -1;
            PlayerDefaults();
        }
    }

    /// <summary>
    /// Sets a new profile: 500 coins, 20 crystals, level 0, empty lists and starter items 900001 to
    /// 900004. Lists are recreated before AddItem is called, so the starter items go into a new
    /// inventory. Energy is filled to CalcMaxEnergy at level 0, which is 40.
    /// </summary>
    public void PlayerDefaults() {
        timePlayed = 0;
        mode = 0;
        tutorial = Tutorial.none;
        eventShown = false;
        // Depends on Data.settings already being loaded, because Awake calls this before anything
        // else.
        version = Data.settings.version._value;
        cloudData = null;
        tutorial = Tutorial.none;
        appRated = false;
        fbConnected = false;
        askRate = 0;
        totalExp = 0;
        totalMonsters = 0;
        totalCollections = 0;
        accExp = 0;
        accMonsters = 0;
        accCollections = 0;
        activeEvents = new

            List<GameEvent>();
        activeQuests = new

            List<string>();
        questTrials = new

            List<Item>();
        diaryPages = new

            List<int>();
        completeQuests = new

            List<string>();
        settings = new

            List<Setting>();
        talismans = new

            List<TalismanItem>();
        inventory = new

            List<Item>();
        levels = new

            List<Item>();
        achievements = new

            List<AchProgress>();
        achievementsChanged = false;
        music = true;
        sound = true;
        nonotifications = false;
        fbInviteApp = false;
        bankOpenedFirstTime = false;


        lvl = 0;
        coins = 500;
        crystals = 20;
        timestamp = 0;
        diary = 0;
        AddItem("900001", 5);
        AddItem("900002", 3);
        AddItem("900003", 3);
        AddItem("900004", 3);

        energy = CalcMaxEnergy();
        exp = 0;
        energyStart = 0;

        gameStart = DateTime.Now.ToBinary();
        wheelTime = DateTime.Now.ToBinary();
        pause = false;
        music = true;
        sound = true;
        avatar = 0;
        playername = string.Empty;
    }

    public void
        OnDestroy() {
    }

    /// <summary>
    /// The game counts as finished when the most recently added diary page is 11. An empty list
    /// returns false.
    /// </summary>
    public bool GameFinished() {
        if (diaryPages.Count > 0 && diaryPages[diaryPages.Count - 1] == 11) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Deletes the unencrypted playerInfo.dat written by SaveLocal, resets defaults and starts a
    /// quest run at location "1". That run ends with a Save to the encrypted slot file.
    /// </summary>
    public void Reset() {
        File.Delete(Application.persistentDataPath + "/" + "playerInfo.dat");
        PlayerDefaults();
        StartNewQuestFromLocation("1");
    }

    public bool
        Load() {
        return LoadLocalEncrypted();
    }

    public void Save() {
        SaveLocalEncrypted();
    }


    /// <summary>
    /// Copies a loaded PlayerData into the live fields. The lists are assigned by reference, so
    /// after loading, the player and data share the same list objects. currentQuest, questSettings
    /// and id are not restored here.
    /// </summary>
    private void PlayerDataToPlayer(PlayerData data) {
        mode = data.mode;
        gpgsCancel = data.gpgsCancel;
        needUpdate = data.needUpdate;
        tutorial = data.tutorial;
        version = data.version;
        activeEvents = data.activeEvents;
        fbConnected = data.fbConnected;
        levelPlayCount = data.levelPlayCount;
        payingUser = data.payingUser;
        accExp = data.accExp;
        accMonsters = data.accMonsters;
        accCollections = data.accCollections;
        totalExp = data.totalExp;
        totalMonsters = data.totalMonsters;
        totalCollections = data.totalCollections;
        askRate = data.askRate;
        appRated = data.appRated;
        diaryPages = data.diaryPages;
        timestamp = data.timestamp;
        fbInviteApp = data.fbInviteApp;
        settings = data.settings;
        achievements = data.achievements;
        music = data.music;
        nonotifications = data.nonotifications;
        sound = data.sound;
        lastMonster = data.lastMonster;
        levels = data.levels;
        coins = data.coins;
        diary = data.diary;
        lvl = data.lvl;
        crystals = data.crystals;
        energy = data.energy;
        bankOpenedFirstTime = data.bankOpenedFirstTime;
        lastAdShownTime = data.lastAdShownTime;
        timePlayed = data.timePlayed;
        lastEventShownTime = data.lastEventShownTime;
        avatar = data.avatar;
        exp = data.exp;
        askEnergy = data.askEnergy;
        energyStart = data.energyStart;
        playername = data.playername;
        activeQuests = data.activeQuests;
        questTrials = data.questTrials;
        inventory = data.inventory;
        talismans = data.talismans;
        completeQuests = data.completeQuests;
        gameStart = data.gameStart;
        wheelTime = data.wheelTime;
    }

    /// <summary>
    /// Builds the object that gets serialized. Lists are passed by reference, not copied.
    /// </summary>
    private PlayerData PlayerToPlayerData() {
        PlayerData retVal = new PlayerData();

        retVal.mode = mode;
        retVal.gpgsCancel = gpgsCancel;
        retVal.needUpdate = needUpdate;
        retVal.levelPlayCount = levelPlayCount;
        retVal.payingUser = payingUser;
        retVal.version = version;
        retVal.achievements = achievements;
        retVal.tutorial = tutorial;
        retVal.activeEvents = activeEvents;
        retVal.fbConnected = fbConnected;
        retVal.accExp = accExp;
        retVal.accMonsters = accMonsters;
        retVal.accCollections = accCollections;
        retVal.totalExp = totalExp;
        retVal.totalMonsters = totalMonsters;
        retVal.totalCollections = totalCollections;
        retVal.askRate = askRate;
        retVal.appRated = appRated;
        retVal.settings = settings;
        retVal.diaryPages = diaryPages;
        retVal.timestamp = timestamp;
        retVal.lastMonster = lastMonster;
        retVal.fbInviteApp = fbInviteApp;
        retVal.nonotifications = nonotifications;
        retVal.music = music;
        retVal.sound = sound;
        retVal.levels = levels;
        retVal.coins = coins;
        retVal.diary = diary;
        retVal.lvl = lvl;
        retVal.lastAdShownTime = lastAdShownTime;
        retVal.lastEventShownTime = lastEventShownTime;
        retVal.timePlayed = timePlayed;
        retVal.bankOpenedFirstTime = bankOpenedFirstTime;
        retVal.crystals = crystals;
        retVal.energy = energy;
        retVal.avatar = avatar;
        retVal.exp = exp;
        retVal.energyStart = energyStart;
        retVal.askEnergy = askEnergy;
        retVal.gameStart = gameStart;
        retVal.wheelTime = wheelTime;
        retVal.playername = playername;
        retVal.activeQuests = activeQuests;
        retVal.inventory = inventory;
        retVal.talismans = talismans;
        retVal.completeQuests = completeQuests;
        retVal.questTrials = questTrials;


        // A quest uid is stored only when the current run has a quest and is marked complete.
        if (questSettings !=
            null && questSettings.quest !=
            null && questSettings.complete) {
            retVal.currentQuest = questSettings.quest.uid;
        }

        return retVal;
    }



    /// <summary>
    /// Setting the timeout to zero stops Update from calling Login again.
    /// </summary>
    void Login() {
        doLoginTimeout = 0;
        if (gsAvailable) {
            return;
        }
    }

    public void LoginWithFB(UnityAction fnc = null) {
        doLoginTimeoutFB = 0;
    }

    public void LoadFromCloud(UnityAction fnc = null,
        UnityAction fncfail = null) {
    }

    public void SaveToCloud(UnityAction fnc = null) {
    }

    /// <summary>
    /// Overwrites this slot's file with the encrypted, serialized profile. timestamp is set before
    /// PlayerToPlayerData runs, so the saved copy carries the save time. FileMode.Create truncates
    /// any existing file. The nested usings flush the CryptoStream's final block before the file
    /// closes.
    /// </summary>
    public void SaveLocalEncrypted() {
        string path = Application.persistentDataPath + "/" + "playerInfoEnc" + id + ".dat";
        var des = new DESCryptoServiceProvider();

        timestamp = DateTime.Now.ToBinary();
        using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write)) {
            using (var cs = new CryptoStream(fs, des.CreateEncryptor(key, iv), CryptoStreamMode.Write)) {
                var formatter = new BinaryFormatter();
                formatter.Serialize(cs, PlayerToPlayerData());
            }
        }
    }

    /// <summary>
    /// Returns true after decrypting and applying the slot file, and false if the file does not
    /// exist. Exceptions from a corrupt file, a changed key or a type mismatch during
    /// deserialization are not caught here and reach the caller, which in Awake happens after the
    /// defaults are already set.
    /// </summary>
    public bool LoadLocalEncrypted() {
        string path = Application.persistentDataPath + "/" + "playerInfoEnc" + id + ".dat";
        if (File.Exists(path)) {
            var des = new DESCryptoServiceProvider();
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read)) {
                using (var cs = new CryptoStream(fs, des.CreateDecryptor(key, iv), CryptoStreamMode.Read)) {
                    var formatter = new BinaryFormatter();
                    PlayerData data = (PlayerData) formatter.Deserialize(cs);
                    PlayerDataToPlayer(data);
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Writes an unencrypted copy to playerInfo.dat, shared by all slots. LoadLocalEncrypted never
    /// reads this file.
    /// </summary>
    public void SaveLocal() {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/" + "playerInfo.dat");
        if (file == null) return;

        timestamp = DateTime.Now.ToBinary();
        bf.Serialize(file, PlayerToPlayerData());
        file.Close();
    }

    #region quest

    /// <summary>
    /// Removes the given string from activeQuests and returns the first banish quest that looks in
    /// that avatar's location, or the first help quest for that avatar. It returns null when
    /// neither exists.
    /// </summary>
    public DataTypes.Quests RemoveBanishQuests(string
        avatar) {
        activeQuests.Remove(avatar);
        foreach (DataTypes.Quests q in Data.quests) {
            if ((q.type == "banish" && q.lookin == avatar) || (q.type == "help" && q.avatar == avatar)) {
                return q;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns false only when a scene with this uid requires a level above lvl. Unknown uids count
    /// as available.
    /// </summary>
    public bool SceneAvailable(string
        uid) {
        foreach (DataTypes.Scenes s in Data.scenes) {
            if (s.uid == uid) {
                if (s.unlock > lvl) {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Marks a quest done and activates every quest that depends on it. Dependents go to the front
    /// of activeQuests, and ones already active or complete are skipped. It returns the newly added
    /// uids and saves right away, so the unlock is saved at once.
    /// </summary>
    public List<string> QuestDone(DataTypes.Quests completeQuest) {
        AddAchievementProgress("quests", 1);
        completeQuests.Add(completeQuest.uid);
        activeQuests.Remove(completeQuest.uid);
        List<string> newQuests = new

            List<string>();


        foreach (DataTypes.Quests q in Data.quests) {
            if (q.dependency == completeQuest.uid && !completeQuests.Contains(q.uid)) {
                if (!player.activeQuests.Contains(q.uid)) {
                    activeQuests.Insert(0, q.uid);
                    newQuests.Add(q.uid);
                }
            }
        }

        Save();

        return newQuests;
    }

    /// <summary>
    /// Scans active quests in order and returns the first matching table quest. It skips quests in
    /// "social" and quests whose location is still locked. Because &amp;&amp; binds tighter than
    /// ||, a match is either an active quest with this avatar, or any quest whose own uid equals
    /// the argument.
    /// </summary>
    public DataTypes.Quests FindFirstQuestByAvatar(string
        uid) {
        foreach (string activeUid in activeQuests) {
            foreach (DataTypes.Quests q in Data.quests) {
                if (q.lookin == "social") continue;

                if (SceneAvailable(q.lookin)) {
                    if (q.uid == activeUid && q.avatar == uid || q.uid == uid) {
                        return q;
                    }
                }
            }
        }

        return null;
    }

    #endregion
    #region energy

    /// <summary>
    /// Returns the seconds left until energy is full. One point takes 2 minutes, or 1 with talisman
    /// 710002, counted from energyStart. For example, 40 of 50 energy at 2 minutes per point gives
    /// a target 20 minutes after energyStart. It returns 0 once that time has passed.
    /// </summary>
    public int GetTimeToFullEnergy() {
        if (energy >= CalcMaxEnergy()) {
            return 0;
        }

        float energyTime = 2f;
        if (TalismanActivated("710002")) {
            energyTime = energyTime * 0.5f;
        }

        DateTime exact = DateTime.FromBinary(energyStart).AddMinutes((CalcMaxEnergy() - energy) * energyTime);
        if (DateTime.Compare(exact, DateTime.Now) <= 0) {
            return 0;
        }

        TimeSpan span = exact - DateTime.Now;
        // Only the hours, minutes and seconds parts of the span are summed into the result.
        return span.Hours * 60 * 60 + span.Minutes * 60 + span.Seconds;
    }

    /// <summary>
    /// Maximum energy is 40 plus 10 per level. Level 3 gives 70. Passing -1 uses the current lvl.
    /// </summary>
    public int CalcMaxEnergy(int defLvl = -1) {
        if (defLvl == -1) defLvl = lvl;
        return (defLvl * 10) + 40;
    }

    /// <summary>
    /// Experience needed for a level, from a fixed table up to level 5 and then 900 more for each
    /// level after that. Level 7 gives (7-5)*900+1300 = 3100. Level 0 or below gives 0.
    /// </summary>
    public int CalcMaxExp(int defLvl = -1) {
        if (defLvl == -1) defLvl = lvl;
        if (defLvl <= 0) return 0;
        if (defLvl == 1) return 50;
        if (defLvl == 2) return 125;
        if (defLvl == 3) return 250;
        if (defLvl == 4) return 500;
        if (defLvl == 5) return 1300;
        return ((defLvl - 5) * 900) + 1300;
    }

    #endregion

    /// <summary>
    /// Coroutine that waits the given seconds of scaled game time and then runs the callback.
    /// AddQuest uses it to delay tutorial work.
    /// </summary>
    IEnumerator waitThenCallback(float time, UnityAction callback) {
        yield return new

            WaitForSeconds(time);
        callback.Invoke();
    }

    /// <summary>
    /// Adds a quest to the front of activeQuests and returns false if it is already active. It does
    /// not save. Quest 10001 also lifts the level to at least 1 with full energy, pauses, and one
    /// second later sets avatar 1 and tutorial step 5.
    /// </summary>
    public bool AddQuest(string quest) {
        if (activeQuests.Contains(quest))
            return false;

        if (quest == "10001") {
            LogEvent("game_start", "", "");

            if (player.lvl < 1) {
                player.lvl = 1;
                player.energy = CalcMaxEnergy();
            }

            pause = true;
            StartCoroutine(waitThenCallback(1, delegate {
                player.avatar = 1;
                player.TutorialStep(5);
            }));
        }

        activeQuests.Insert(0, quest);


        return true;
    }

    /// <summary>
    /// Adds progress to a location counter and credits rank achievements when 100, 200 or 300 is
    /// crossed. Going from 95 to 105 credits rank2 only. One large add from 90 to 340 credits all
    /// three. A new id is added without any threshold checks.
    /// </summary>
    public void AddProgress(string id, int count = 1) {
        foreach (Item i in levels) {
            if (i.id == id) {
                if (i.count < 100 && i.count + count >= 100) {
                    AddAchievementProgress("rank2", 1);
                }

                if (i.count < 200 && i.count + count >= 200) {
                    AddAchievementProgress("rank3", 1);
                }

                if (i.count < 300 && i.count + count >= 300) {
                    AddAchievementProgress("rank4", 1);
                }

                i.count += count;
                return;
            }
        }

        levels.Add(new Item(id, count));
    }

    public int GetProgress(string id) {
        foreach (Item i in levels) {
            if (i.id == id) {
                return i.count;
            }
        }

        return 0;
    }

    /// <summary>
    /// Updates the value if the id exists, otherwise appends a new setting, so each id appears at
    /// most once when set through here.
    /// </summary>
    public
    void SetSetting(string id, string value) {
        foreach (Setting i in settings) {
            if (i.id == id) {
                i.value = value;
                return;
            }
        }

        settings.Add(new Setting(id, value));
    }

    /// <summary>
    /// Removes the first setting with this id. It returns right after Remove, so the foreach is not
    /// advanced after the list changes.
    /// </summary>
    public
    void ClearSetting(string id) {
        foreach (Setting i in settings) {
            if (i.id == id) {
                settings.Remove(i);
                return;
            }
        }
    }

    /// <summary>
    /// Returns the stored value, or an empty string when the id has never been set.
    /// </summary>
    public
    string GetSetting(string id) {
        foreach (Setting i in settings) {
            if (i.id == id) {
                return i.value;
            }
        }

        return string.Empty;
    }

    public void ShowAchievementUI() {
    }

    public void SocialLogin(UnityAction fnc = null, bool tryAgain = false) {
    }

    public string GPConvertAch(string
        id) {
        return id;
    }

    /// <summary>
    /// Counts collections whose listed items are all owned, at least one each, but where at least
    /// one fixer is short. Fixers are id or id:count entries, with a default count of 1. Each such
    /// collection adds 1, however many fixers are missing.
    /// </summary>
    public int GetRequiredFixers() {
        int count = 0;
        foreach (DataTypes.Collections c in Data.collections) {
            string[] commaSeparator = {","};
            string[] colonSeparator = {":"};
            string[] list = c.items.Split(commaSeparator, StringSplitOptions.RemoveEmptyEntries);
            int itemCount = 0;
            foreach (string ii in list) {
                if (GetItemCount(ii) > 0) {
                    itemCount++;
                }
            }

            if (itemCount == list.Length) {
                string[] fixer = c.fixers.Split(commaSeparator, StringSplitOptions.RemoveEmptyEntries);
                foreach (string ii in fixer) {
                    string[] d = ii.Split(colonSeparator, StringSplitOptions.RemoveEmptyEntries);
                    int requiredCount = 1;
                    if (d.Length > 1) requiredCount = int.Parse(d[1]);
                    if (GetItemCount(d[0]) < requiredCount) {
                        count++;
                        break;
                    }
                }
            }
        }

        return count;
    }

    #region store

    /// <summary>
    /// Among type-4 store items that gate an unlocked scene, returns the one the player owns the
    /// fewest of. Ties keep the first found. Scenes with unlock -1 are ignored. It returns an empty
    /// string when no item qualifies.
    /// </summary>
    public string GetMinAccessItem() {
        int min = 100000;
        string result = string.Empty;
        foreach (DataTypes.Store s in Data.store) {
            if (s.type == 4) {
                foreach (DataTypes.Scenes sc in Data.scenes) {
                    if (sc.unlock != -1 &&
                        sc.access == s.id && sc.unlock <= lvl && GetItemCount(s.id) < min) {
                        min = GetItemCount(s.id);
                        result = s.id;
                    }
                }
            }
        }

        return result;
    }

    public void AddAchievementProgress(string
        id, float count = 0) {
    }

    public float GetAchievementProgress(string
        id) {
        foreach (AchProgress a in achievements) {
            if (a.id == id) {
                return a.count;
            }
        }

        return 0;
    }

    /// <summary>
    /// Marks an achievement complete, creating it with count 0 if it is missing. It sets
    /// achievementsChanged in both cases.
    /// </summary>
    public
    void SetAchievementComplete(string id) {
        foreach (AchProgress a in achievements) {
            if (a.id == id) {
                a.complete = true;
                achievementsChanged = true;
                return;
            }
        }

        achievements.Add(new AchProgress(id, 0, true));
        achievementsChanged = true;
    }

    /// <summary>
    /// False for unknown ids as well as for incomplete ones.
    /// </summary>
    public
    bool GetAchievementComplete(string id) {
        foreach (AchProgress a in achievements) {
            if (a.id == id) {
                return a.complete;
            }
        }

        return false;
    }

    /// <summary>
    /// Adds to an existing stack or creates one, so inventory holds at most one entry per id when
    /// filled through here.
    /// </summary>
    public void AddItem(string
        id, int count = 1) {
        foreach (Item i in inventory) {
            if (i.id == id) {
                i.count += count;
                return;
            }
        }

        inventory.Add(new Item(id, count));
    }

    /// <summary>
    /// Takes one unit away. The entry is removed at zero, or at once when all is true, whatever
    /// count is left. Unknown ids do nothing.
    /// </summary>
    public void RemoveItem(string
        id, bool all = false) {
        foreach (Item i in inventory) {
            if (i.id == id) {
                i.count--;
                if (i.count <= 0 || all) {
                    inventory.Remove(i);
                }
                return;
            }
        }
    }

    /// <summary>
    /// Looks up the item's duration in minutes from the item table. Talisman expiry uses it, and 0
    /// means the item expires as soon as it is checked.
    /// </summary>
    public int GetItemTime(string
        uid) {
        foreach (DataTypes.Items i in Data.items) {
            if (i.id == uid) {
                return i.time;
            }
        }

        return 0;
    }

    /// <summary>
    /// Subtracts the count without removing the entry. The stored count can reach zero or go below
    /// it, and GetItemCount returns that value.
    /// </summary>
    public void
        RemoveItemWithCount(string id, int count) {
        foreach (Item i in inventory) {
            if (i.id == id) {
                i.count -= count;
                return;
            }
        }
    }

    /// <summary>
    /// Crystal price from the store row that sells this id as a single unit. It returns 0 when
    /// there is no such row.
    /// </summary>
    public int GetItemPrice(string
        id) {
        foreach (DataTypes.Store s in Data.store) {
            if (s.id == id && s.count == 1) {
                return s.crystals;
            }
        }

        return 0;
    }

    public int GetItemCount(string
        id) {
        foreach (Item i in inventory) {
            if (i.id == id) {
                return i.count;
            }
        }

        return 0;
    }

    /// <summary>
    /// True while any talisman with this id is in the list. Expiry is handled only by Update
    /// removing it.
    /// </summary>
    public bool TalismanActivated(string
        id) {
        foreach (TalismanItem i in talismans) {
            if (i.id == id) {
                return true;
            }
        }

        return false;
    }

    #endregion
    #region timers
    /// <summary>
    /// Per-frame timers: play time, login countdowns, energy regeneration and talisman expiry. Each
    /// frame adds at most one energy point and removes at most one talisman, so after a long
    /// absence both catch up over several frames.
    /// </summary>
    void Update() {
        player.timePlayed += Time.deltaTime;

        if (player.playername == "C H E A T S" || player.playername == "W A R P") {
            // While the player name is one of these two strings, coins are set to 500000 every
            // frame.
            coins = 500000;
        }


        if (doLoginTimeout >
            0) {
            doLoginTimeout -= Time.deltaTime;
            if (doLoginTimeout <= 0) {
                Login();
            }
        }

        if (doLoginTimeoutFB >
            0) {
            doLoginTimeoutFB -= Time.deltaTime;
            if (doLoginTimeoutFB <= 0) {
                LoginWithFB();
            }
        }

        //generate energy

        if (energy < CalcMaxEnergy()) {
            // The first frame below maximum with no timer running starts one from now. No energy
            // is added on that frame.
            if (player.energyStart == 0) {
                energyStart = DateTime.Now.ToBinary();
            } else {
                float energyTime = 2f;
                if (TalismanActivated("710002")) {
                    energyTime = energyTime * 0.5f;
                }

                DateTime exact = DateTime.FromBinary(energyStart).AddMinutes(energyTime);
                if (DateTime.Compare(exact, DateTime.Now) <= 0) {
                    energy++;
                    // The next tick starts from the scheduled time, not from now, so no time is
                    // lost between frames. Example: a tick due at 10:02 and seen at 10:05 sets
                    // energyStart to 10:02, and the next point comes at 10:04, which is already
                    // due.
                    energyStart = exact.ToBinary();
                    if (energy >= CalcMaxEnergy()) {
                        energy = CalcMaxEnergy();
                        // Full energy clears the timer so that GetTimeToFullEnergy and the check
                        // above treat regeneration as stopped.
                        energyStart = 0;
                    }

                    if (DateTime.Compare(DateTime.Now.AddMinutes(energyTime), DateTime.Now) > 0 || energy == CalcMaxEnergy()) {
                        Save();
                    }
                }
            }
        }

        //talismans
        foreach (TalismanItem t in talismans) {
            // A talisman expires at its start time plus its item duration in minutes.
            DateTime exact = DateTime.FromBinary(t.time).AddMinutes(GetItemTime(t.id));
            if (DateTime.Compare(exact, DateTime.Now) <= 0) {
                talismans.Remove(t);
                Save();
                // The break is required because the list was changed inside the foreach; carrying
                // on would make the enumerator throw.
                break;
            }
        }
    }

    #endregion
    #region quests
    /// <summary>
    /// Suggests where an item can be found. An active find quest for that item wins. Otherwise it
    /// runs the loot fill for every unlocked scene the player can enter and picks one at random
    /// among the scenes whose location items include it. It returns an empty string when none do.
    /// </summary>
    public string WhereCanFindItem(string
        itemid) {
        //Find active quests
        foreach (DataTypes.Quests q in Data.quests) {
            if (q.type == "find") {
                if (q.find == itemid &&
                    player.activeQuests.Contains(q.uid)) {
                    return q.lookin;
                }
            }
        }

        List<string> candidateScenes = new

            List<string>();

        foreach (DataTypes.Scenes s in Data.scenes) {
            if (lvl >= s.unlock && s.unlock != -1) {
                if (s.access.Length == 0 || (s.access.Length > 0 && GetItemCount(s.access) > 0)) {
                    // Each candidate scene gets a fresh questSettings, so this call replaces
                    // whatever quest run was in progress.
                    StartEmptyQuest();
                    FillLootFromString(s.loot);
                    questSettings.locationItems.Remove(s.access);
                    // The check uses locationItems, which gets every listed item whatever the
                    // random roll, so the result does not depend on luck.
                    if (questSettings.locationItems.Contains(itemid)) {
                        candidateScenes.Add(s.uid);
                    }
                }
            }
        }

        if (candidateScenes.Count > 0) {
            return candidateScenes[UnityEngine.Random.Range(0, candidateScenes.Count)];
        }

        return string.Empty;
    }

    /// <summary>
    /// Rolls quest items from a comma list of loot ids, each with an optional :chance, into
    /// player.questSettings. A matching loot row adds all its items to locationItems and, on a
    /// successful roll, one random allowed item to questItems. An id with no row is treated as a
    /// plain item. The default chance is half of questSettings.chance.
    /// </summary>
    public void FillLootFromString(string
        loot) {
        string[] commaSeparator = {","};
        string[] colonSeparator = {":"};
        string[] list = loot.Split(commaSeparator, StringSplitOptions.RemoveEmptyEntries);
        foreach (string l in list) {
            int findChance = player.questSettings.chance / 2;
            string[] d = l.Split(colonSeparator, StringSplitOptions.RemoveEmptyEntries);
            if (d.Length == 2) {
                // An explicit chance replaces the default. For example "L1:40" rolls at 40
                // percent.
                findChance = int.Parse(d[1]);
            }

            bool found = false;
            foreach (DataTypes.Loots lootRow in Data.loots) {
                if (lootRow.id == d[0]) {
                    found = true;
                    string[] lootItems = lootRow.items.Split(commaSeparator, StringSplitOptions.RemoveEmptyEntries);
                    List<string> available = new

                        List<string>();
                    foreach (string lootItem in lootItems) {
                        if (!player.questSettings.locationItems.Contains(lootItem)) {
                            player.questSettings.locationItems.Add(lootItem);
                        }

                        bool can = true;
                        if (lootRow.type == 4) {
                            foreach (DataTypes.Scenes s in Data.scenes) {
                                // For access-type rows, an item whose scene is still above the
                                // player's level is listed for the location but cannot be dropped.
                                if (s.access == lootItem && lvl < s.unlock) {
                                    can = false;
                                }
                            }
                        }

                        if (can) {
                            available.Add(lootItem);
                        }
                    }

                    //add % talismans

                    if (lootRow.type == 6 && TalismanActivated("700002")) {
                        // Bonuses stack by multiplying and rounding down in integer maths. A
                        // type-6 chance of 40 with talismans 700002 and 700010 becomes 40+12 = 52,
                        // then 52+26 = 78.
                        findChance += (findChance * 30) / 100;
                    }

                    if (lootRow.type == 6 && TalismanActivated("700010")) {
                        findChance += (findChance * 50) / 100;
                    }

                    if (lootRow.type == 8 && TalismanActivated("700001")) {
                        findChance += (findChance * 30) / 100;
                    }

                    if (lootRow.type == 8 && TalismanActivated("700004")) {
                        findChance += (findChance * 50) / 100;
                    }

                    // Range(0f,100f) <= findChance, so a chance of 100 or more always succeeds and
                    // 0 can still succeed on an exact zero roll.
                    if (UnityEngine.Random.Range(0f, 100f) <= findChance) {
                        if (available.Count > 0) {
                            string item = available[UnityEngine.Random.Range(0, available.Count)];
                            player.questSettings.questItems.Add(item);
                        }
                    }
                }
            }

            if (!found) {
                player.questSettings.locationItems.Add(d[0]);
                if (UnityEngine.Random.Range(0f, 100f) <= findChance) {
                    player.questSettings.questItems.Add(d[0]);
                }
            }
        }
    }

    /// <summary>
    /// Replaces questSettings with a new object whose two item lists are empty. Other fields keep
    /// QuestSettings' own defaults.
    /// </summary>
    public void StartEmptyQuest() {
        player.questSettings = new

            QuestSettings();
        player.questSettings.questItems = new

            List<string>();
        player.questSettings.locationItems = new

            List<string>();
    }

    public void StartBanishQuest(string
        uid) {
        StartEmptyQuest();
        player.questSettings.location = uid;
    }


    /// <summary>
    /// Sets up a quest run at a location. It sets difficulty first because StartNewQuest reads
    /// questSettings.chance. It then starts the preferred quest if it is active, incomplete and
    /// available here, otherwise the first such active quest. It lists quest items whose event is
    /// active, removes locked and gate items, adds a fallback item, and saves.
    /// </summary>
    public void StartNewQuestFromLocation(string
        location) {
        player.questSettings = new

            QuestSettings();
        player.questSettings.location = location;
        player.questSettings.questItems = new

            List<string>();
        player.questSettings.locationItems = new

            List<string>();
        SetQuestDifficulty(location);

        bool can = true;
        if (prefferedQuest.Length > 0) {
            foreach (DataTypes.Quests q in Data.quests) {
                if (q.uid == prefferedQuest && q.lookin == location) {
                    if (player.activeQuests.Contains(q.uid) &&
                        !player.completeQuests.Contains(q.uid) && SceneAvailable(location)) {
                        can = false;
                        StartNewQuest(q.uid);
                        break;
                    }
                }
            }

            // A preferred quest that could not start here is dropped, so it does not stick to
            // later locations.
            if (can) {
                prefferedQuest = string.Empty;
            }
        }

        if (can) {
            foreach (DataTypes.Quests q in Data.quests) {
                if (q.lookin == location) {
                    if (player.activeQuests.Contains(q.uid) &&
                        SceneAvailable(location) && !player.completeQuests.Contains(q.uid)) {
                        StartNewQuest(q.uid);


                        break;
                    }
                }
            }
        }

        foreach (DataTypes.Quests q in Data.quests) {
            if (q.lookin == location && !player.questSettings.locationItems.Contains(q.find)) {
                if (q._event.Length ==
                    0 || EventActive(q._event)) {
                    player.questSettings.locationItems.Add(q.find);
                }
            }
        }

        foreach (DataTypes.Scenes s in Data.scenes) {
            if (s.uid == location) {
                player.questSettings.priority = s.priority;
                foreach (DataTypes.Scenes s2 in Data.scenes) {
                    // Items that are still locked access keys for other scenes are removed from
                    // the roll results, but they stay listed for the location.
                    if (s2.access != string.Empty && lvl < s2.unlock) {
                        player.questSettings.questItems.Remove(s2.access);
                    }
                }

                player.questSettings.locationItems.Remove(s.access);
                player.questSettings.questItems.Remove(s.access);
                if (s.unlock <= lvl) {
                    // access is set only when this scene is unlocked at the current level.
                    player.questSettings.access = s.access;
                }

                break;
            }
        }

        if (player.questSettings.questItems.Count ==
            0) {
            // Range(int,int) excludes the upper bound, so an empty roll always yields one of
            // 900001, 900002 or 900003.
            player.questSettings.questItems.Add(("90000" + UnityEngine.Random.Range(1, 4)));
        }

        if (player.questSettings.quest !=
            null && player.questSettings.quest.uid == "10005") {
        }

        Save();
    }

    /// <summary>
    /// Picks difficulty from location progress, one rank per 10 points, and falls back to a random
    /// entry once rank runs past the table. Experience is 15 plus rank, raised in integer steps by
    /// type and anomaly. Progress 37 gives rank 3 and exp 18, and type "sil" makes it 18*120/100 =
    /// 21. The talisman override runs after the experience is worked out, so the bonuses stay.
    /// </summary>
    public void SetQuestDifficulty(string
        location) {
        int rank = (int) (player.GetProgress(location) / 10.0f);
        int difficultyIndex = rank;
        if (difficultyIndex >= Data.difficulty.Length) {
            difficultyIndex = UnityEngine.Random.Range(0, Data.difficulty.Length);
        }

        DataTypes.Difficulty difficulty = Data.difficulty[difficultyIndex];
        player.questSettings.time = 180;
        player.questSettings.offset = difficulty.offset;
        player.questSettings.list = difficulty.list;
        player.questSettings.energy = 0;
        player.questSettings.defaultCount = 12;
        player.questSettings.coins = difficulty.money;
        player.questSettings.type = difficulty.type;
        player.questSettings.night = difficulty.anomaly == 1;
        player.questSettings.chance = difficulty.chance;
        player.questSettings.anomaly = difficulty.anomaly;
        player.questSettings.exp = 15 + rank;
        if (player.questSettings.type ==
            "bca") {
            player.questSettings.exp = (player.questSettings.exp * 110) / 100;
        }

        if (player.questSettings.type ==
            "sil") {
            player.questSettings.exp = (player.questSettings.exp * 120) / 100;
        }

        if (player.questSettings.anomaly ==
            1) {
            player.questSettings.exp = (player.questSettings.exp * 120) / 100;
        }

        if (player.questSettings.anomaly ==
            Anomaly.hint_first) {
            player.questSettings.exp = (player.questSettings.exp * 130) / 100;
        }

        if (player.questSettings.anomaly ==
            Anomaly.reverse_location) {
            player.questSettings.exp = (player.questSettings.exp * 130) / 100;
        }

        if (TalismanActivated("700009") || TalismanActivated("700008")) {
            player.questSettings.type = "abc";
            player.questSettings.anomaly = 0;
            player.questSettings.night = false;
        }

        // progress is set to 10 for every run, whatever the difficulty.
        player.questSettings.progress = 10;
    }

    /// <summary>
    /// Adds items from find quests already completed at this location, and potion components needed
    /// by active banish quests, to the current run. Each 100 points of chance gives one roll. A
    /// chance of 130 rolls twice, first at 130, which always succeeds, and then at 30. Each success
    /// makes up to five random picks to find an item not already present.
    /// </summary>
    public void AddCompleteQuestsItems(string
        lookin) {
        if (completeQuests.Count > 0) {
            // A quarter of the difficulty chance. Talisman 700012 adds a full extra guaranteed
            // roll.
            int chance = player.questSettings.chance / 4;
            if (TalismanActivated("700012")) {
                chance += 100;
            }

            int chanceBon = player.questSettings.chance / 4;
            if (TalismanActivated("700010")) {
                chanceBon += 30;
            }

            if (TalismanActivated("700002")) {
                chanceBon += 50;
            }

            string[] commaSeparator = {","};
            List<string> completedQuestItems = new

                List<string>();
            foreach (DataTypes.Quests q in Data.quests) {
                if (q.lookin == lookin && q.type == "find" && completeQuests.Contains(q.uid)) {
                    completedQuestItems.Add(q.find);
                }
            }

            // The loop ends because chance goes down by 100 on each pass, whether or not the roll
            // succeeds.
            while (completedQuestItems.Count > 0 && chance > 0) {
                if (UnityEngine.Random.Range(0f, 100f) <= chance) {
                    for (int i = 0;
                        i < 5;
                        i++) {
                        string item = completedQuestItems[UnityEngine.Random.Range(0, completedQuestItems.Count)];
                        if (!player.questSettings.questItems.Contains(item)) {
                            player.questSettings.questItems.Add(item);
                            break;
                        }
                    }
                }

                chance -= 100;
            }

            List<string> bonusComponents = new

                List<string>();
            foreach (DataTypes.Quests q in Data.quests) {
                if (q.type == "banish" && player.activeQuests.Contains(q.uid)) {
                    foreach (DataTypes.Potions p in Data.potions) {
                        if (q.find == p.mainitem) {
                            string[] list = p.items.Split(commaSeparator, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string l in list) {
                                if (completedQuestItems.Contains(l)) {
                                    bonusComponents.Add(l);
                                }
                            }
                        }
                    }
                }
            }

            // Bonus components come only from items of quests completed here. Duplicates in
            // bonusComponents make those items more likely to be picked.
            while (bonusComponents.Count > 0 && chanceBon > 0) {
                if (UnityEngine.Random.Range(0f, 100f) <= chanceBon) {
                    for (int i = 0;
                        i < 5;
                        i++) {
                        string item = bonusComponents[UnityEngine.Random.Range(0, bonusComponents.Count)];
                        if (!player.questSettings.questItems.Contains(item)) {
                            player.questSettings.questItems.Add(item);
                            break;
                        }
                    }
                }

                chanceBon -= 100;
            }
        }
    }

    /// <summary>
    /// Counts how often a quest has been tried. StartNewQuest guarantees the quest item after two
    /// tries.
    /// </summary>
    public void AddQuestTrial(string uid) {
        foreach (Item i in questTrials) {
            if (i.id == uid) {
                i.count++;
                return;
            }
        }

        questTrials.Add(new Item(uid, 1));
    }

    /// <summary>
    /// Makes the given quest current and rolls whether its target item spawns. The chance is
    /// halved, with a floor of 10, once for each potion that lists the item. Example: 60 with two
    /// such potions becomes 30 and then 15. Talismans then raise it, and 700012 sets it to 100
    /// before the last 710002 bonus. The item is always listed for the location.
    /// </summary>
    public void StartNewQuest(string
        uid) {
        foreach (DataTypes.Quests q in Data.quests) {
            if (q.uid == uid) {

                int chance = player.questSettings.chance;
                string[] commaSeparator = {","};
                foreach (DataTypes.Potions p in Data.potions) {
                    string[] list = p.items.Split(commaSeparator, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string l in list) {
                        if (l == q.find) {
                            chance /= 2;
                            if (chance < 10) {
                                chance = 10;
                            }

                            break;
                        }
                    }
                }

                if (TalismanActivated("700002")) {
                    chance += (chance * 30) / 100;
                }

                if (TalismanActivated("700010")) {
                    chance += (chance * 50) / 100;
                }

                if (TalismanActivated("700012")) {
                    chance = 100;
                }

                if (TalismanActivated("710002")) {
                    chance += (chance * 50) / 100;
                }

                player.questSettings.quest = q;
                int trials = 0;
                foreach (Item i in questTrials) {
                    if (i.id == uid) {
                        trials += i.count;
                    }
                }

                // The item is forced once the quest has been tried two or more times, so repeated
                // failures cannot go on forever.
                if (UnityEngine.Random.Range(0f, 100f) <= chance || trials >= 2) {
                    player.questSettings.questItems.Add(q.find);
                }

                player.questSettings.locationItems.Add(q.find);

                // Only the first quest with this uid is used.
                break;
            }
        }
    }

    #endregion
}
