/*
 * Drives the map scene through the host: the story start for a new profile, the quest list,
 * location markers and their music, the counters and profile editor, the diary and options
 * buttons, quest characters, and the results of winning a round. Most tests write a Seasoned save
 * and prefix ToMap, then read every show by its place in one batch of commands.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Shares the player collection with HoTests, so the two never run at once.
    /// </summary>
    [Collection("player")]
    public class MapTests
    {
        static string[] OnMap(params string[] commands) => Game.ToMap.Concat(commands).ToArray();

        /// <summary>Taps every object of a location, a few times over, until the round is won.</summary>
        public static string[] FindAll(string uid) =>
            Enumerable.Repeat(Data.lang.Cast<DataTypes.Lang>().Where(r => r.id.StartsWith("ho_" + uid + "_"))
                .Select(r => "tap " + uid + "/" + r.id.Substring(4 + uid.Length) + "_1").Append("wait 1.2"), 6)
                .SelectMany(pass => pass).Append("wait 3").ToArray();

        /// <summary>
        /// Enters a location, finds everything with FindAll, then shows and closes the win window.
        /// That show is Shown(0), so tests appending more shows read them from index 1.
        /// </summary>
        static string[] WinRoundIn(string uid) =>
            OnMap("tap Map/map/" + uid, "wait 9").Concat(FindAll(uid)).Concat(new[]
            {
                "show Canvas/gui_win(Clone)", "click Canvas/gui_win(Clone)/winok", "wait 10",
            }).ToArray();

        [Fact]
        public void StoryStartsWithTheLetterTheDiaryAndTheFirstQuest()
        {
            using var game = new Game();
            // A profile with no save goes from the difficulty choice through the letter, two diary
            // pages, the talk window and the first quest, and the seven shows are read in order
            // below.
            game.Run(Game.NewProfile.Concat(new[]
            {
                "click NextScene/menu/play", "wait 1", "click Canvas/difficulty/relaxed", "wait 6",
                "show Map/letters", "tap Map/letters/scrollclose", "wait 1", "click Canvas/letters/scroll", "wait 2",
                "show DiaryCanvas", "click DiaryCanvas/diary(Clone)/left", "show DiaryCanvas",
                "click DiaryCanvas/diary(Clone)/close", "wait 3", "show Canvas/gui_quest(Clone)/talk",
                "click Canvas/gui_quest(Clone)/talk/ok", "wait 4", "show Canvas/gui_quest(Clone)/quest/questname",
                "click Canvas/gui_quest(Clone)/quest/ok", "wait 3", "show Map/map/14", "show Canvas/quests",
            }).ToArray());
            Assert.Contains("scrollclose", game.Shown(0));
            Assert.Contains("text=\"Loyal Corvus brought the letter", game.Shown(1));
            // The second diary show follows the left click, so its page holds an empty text with
            // both close and right buttons.
            Assert.Contains("    text\n    close [button]\n    right [button]", game.Shown(2));
            Assert.Contains("text=\"Who's there? Your Majesty", game.Shown(3));
            Assert.Contains("Royal Archives", game.Shown(4));
            Assert.Contains("taskpointermap(Clone)", game.Shown(5));
            Assert.Contains("watchman(Clone) [button]", game.Shown(6));
        }

        [Fact]
        public void QuestListOpensTheQuestAndAcceptPointsAtItsLocation()
        {
            using var game = new Game();
            Saves.Write(game, Saves.Seasoned);
            game.Run(OnMap("show Canvas/quests", "click Canvas/quests/list/viewport/content/watchman(Clone)", "wait 2",
                "show Canvas/gui_quest(Clone)/quest", "click Canvas/gui_quest(Clone)/quest/ok", "wait 3", "show Map/map/3"));
            Assert.Contains("watchman(Clone) [button]", game.Shown(0));
            var quest = game.Shown(1);
            Assert.Contains("questhint text=\"Find the evidence in location: Library\"", quest);
            Assert.Contains("questname text=\"Royal Archives\"", quest);
            // Accepting the quest puts a pointer on its location's marker, here location 3.
            Assert.Contains("taskpointermap(Clone)", game.Shown(2));
        }

        [Fact]
        public void MarkerTapLoadsTheLocationWithALocationTrack()
        {
            using var game = new Game();
            Saves.Write(game, Saves.Seasoned);
            // The location's ambient sound plays at 0.20, and the map's track1 has stopped in
            // favour of one of tracks 2 to 6.
            game.Run(OnMap("tap Map/map/3", "wait 7", "show 3/bg_static", "show MusicManager", "show AmbientManager/ho3"));
            Assert.Contains("scene ho3", game.Shown(0));
            Assert.Matches("track[2-6] \\[playing", game.Shown(1));
            Assert.DoesNotContain("track1 [playing", game.Shown(1));
            Assert.Contains("ho3 [playing 0.20]", game.Shown(2));
        }

        [Fact]
        public void CountersShowTheProfileAndTheAvatarFrameEditsIt()
        {
            using var game = new Game();
            // At level 2 the bar reads 100/125. The name field starts with Alice, as the Seasoned
            // save gives.
            Saves.Write(game, p => { Saves.Seasoned(p); p.lvl = 2; p.exp = 100; p.coins = 1234; p.crystals = 56; });
            game.Run(OnMap("show Canvas/funds", "show Canvas/avatar", "click Canvas/avatar/avatar_frame", "wait 2",
                "show Canvas/gui_profile(Clone)/InputField", "type Canvas/gui_profile(Clone)/InputField Alicia",
                "click Canvas/gui_profile(Clone)/profileok", "wait 2", "show Canvas/avatar/name"));
            Assert.Contains("goldcount text=\"1234\"\n  crystalcount text=\"56\"", game.Shown(0));
            Assert.Contains("lvl text=\"2\"\n  exp text=\"100/125\"", game.Shown(1));
            Assert.Contains("[input \"Alice\"]", game.Shown(2));
            Assert.Contains("name text=\"Alicia\"", game.Shown(3));
            // A new host run reads the rename back from the save, so Alicia must still show.
            game.Run(OnMap("show Canvas/avatar/name"));
            Assert.Contains("name text=\"Alicia\"", game.Shown(0));
        }

        [Fact]
        public void DiaryButtonShowsThePagesAndClosesToTheMap()
        {
            using var game = new Game();
            // Adding page 2 gives the diary the fortuneteller page and a left button.
            Saves.Write(game, p => { Saves.Seasoned(p); p.diaryPages.Add(2); });
            game.Run(OnMap("click Canvas/diary", "wait 2", "show DiaryCanvas", "click DiaryCanvas/diary(Clone)/close", "wait 2",
                "show DiaryCanvas", "show Canvas/quests"));
            Assert.Contains("text text=\"The fortuneteller helped me", game.Shown(0));
            Assert.Contains("left [button]", game.Shown(0));
            Assert.DoesNotContain("diary(Clone)", game.Shown(1));
            Assert.Contains("watchman(Clone) [button]", game.Shown(2));
        }

        [Fact]
        public void SettingsButtonOpensTheOptions()
        {
            using var game = new Game();
            Saves.Write(game, Saves.Seasoned);
            game.Run(OnMap("click Canvas/settings", "wait 1", "show Canvas/optionsPC", "click Canvas/optionsPC/ok", "wait 1", "show Canvas/optionsPC"));
            Assert.Contains("musicvolume [slider 0.30]", game.Shown(0));
            Assert.DoesNotContain("slider", game.Shown(1));
        }

        [Fact]
        public void QuestCharacterOpensItsQuestAndItsBanishItemBanishesIt()
        {
            using var game = new Game();
            // An active quest named undead puts a character on the map, and item 260001 lets its
            // quest complete through a window of four item slots. After that the character leaves
            // both the map and the quest list.
            Saves.Write(game, p => { Saves.Seasoned(p); p.activeQuests.Add("undead"); p.AddItem("260001"); });
            game.Run(OnMap("show Map/map", "tap Map/map/undead", "wait 2", "show Canvas/gui_quest(Clone)/quest",
                "click Canvas/gui_quest(Clone)/quest/ok", "wait 3", "show Canvas/gui_banishcomplete(Clone)",
                "click Canvas/gui_banishcomplete(Clone)/itemok", "wait 3", "show Map/map", "show Canvas/quests"));
            Assert.Contains("\n  undead", game.Shown(0));
            Assert.Contains("text=\"Banish\"", game.Shown(1));
            // Splitting on slot(Clone) gives one piece more than the number of slots.
            Assert.Equal(4, game.Shown(2).Split("slot(Clone)").Length - 1);
            Assert.DoesNotContain("undead", game.Shown(3));
            Assert.DoesNotContain("undead", game.Shown(4));
        }
    

        [Fact]
        public void WonRoundFinishesTheQuestGivesTheNextAndRaisesTheLevel()
        {
            using var game = new Game();
            // The level 1 bar runs to 50, as MenuTests shows, so 45 experience plus the round's
            // reward crosses it.
            Saves.Write(game, p => { Saves.Seasoned(p); p.exp = 45; });
            game.Run(WinRoundIn("3").Concat(new[]
            {
                "show Canvas/avatar", "show Canvas/gui_quest(Clone)/quest/questname", "click Canvas/gui_quest(Clone)/quest/ok", "wait 3",
                "show Map/map/14",
            }).ToArray());
            Assert.Contains("reward1 text=\"+ ", game.Shown(0));
            Assert.Contains("lvl text=\"2\"", game.Shown(1));
            Assert.Contains("questname text=\"Royal Archives\"", game.Shown(2));
            Assert.Contains("taskpointermap(Clone)", game.Shown(3));
        }

        [Fact]
        public void WonRoundOfADiaryQuestOpensTheDiaryAtItsPageFirst()
        {
            using var game = new Game();
            // Quest 10056 in the first active slot makes the win open the diary before the next
            // quest, named by quest_100561_name, and the level stays 1.
            Saves.Write(game, p => { Saves.Seasoned(p); p.activeQuests[0] = "10056"; });
            game.Run(WinRoundIn("3").Concat(new[]
            {
                "show DiaryCanvas", "click DiaryCanvas/diary(Clone)/close", "wait 3", "show Canvas/gui_quest(Clone)/quest/questname", "show Canvas/avatar",
            }).ToArray());
            Assert.Contains("text text=\"The sorcerer Leaving left us a spell", game.Shown(1));
            Assert.Contains("questname text=\"" + Data.lang["quest_100561_name"].en + "\"", game.Shown(2));
            Assert.Contains("lvl text=\"1\"", game.Shown(3));
        }
    }
}
