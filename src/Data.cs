/*
 * Gathers one shared instance of each sheet type as static fields of Data and prepares them
 * together. The first access to any Data member runs the static constructor, which calls Init on
 * every sheet once.
 */
using UnityEngine;
using DataTypes;
using UnityEngine.SceneManagement;

public class Data {
    public static SheetLang lang = new SheetLang();
    public static SheetCollections collections = new SheetCollections();
    public static SheetScenes scenes = new SheetScenes();
    public static SheetPotions potions = new SheetPotions();
    public static SheetLoots loots = new SheetLoots();
    public static SheetQuests quests = new SheetQuests();
    public static SheetDifficulty difficulty = new SheetDifficulty();
    public static SheetDialogs dialogs = new SheetDialogs();
    public static SheetLetters letters = new SheetLetters();
    public static SheetItems items = new SheetItems();
    public static SheetStore store = new SheetStore();
    public static SheetBank bank = new SheetBank();
    public static SheetPunish punish = new SheetPunish();
    public static SheetWheel wheel = new SheetWheel();
    public static SheetSettings settings = new SheetSettings();
    public static SheetAchievement achievement = new SheetAchievement();
    public static SheetEvents events = new SheetEvents();

    /// <summary>
    /// Static field initializers have already run when this body starts, so every sheet object
    /// exists before any Init call. The calls then run once, in the order listed, from lang first
    /// to events last.
    /// </summary>
    static Data() {
        lang.Init();
        collections.Init();
        scenes.Init();
        potions.Init();
        loots.Init();
        quests.Init();
        difficulty.Init();
        dialogs.Init();
        letters.Init();
        items.Init();
        store.Init();
        bank.Init();
        punish.Init();
        wheel.Init();
        settings.Init();
        achievement.Init();
        events.Init();
    }
}
