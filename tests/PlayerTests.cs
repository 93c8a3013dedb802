/*
 * Checks the shared Player singleton's saving, loot, quests, difficulty, level limits and
 * inventory against fixed game data. Each test gets a fresh class instance that resets the Player,
 * and every save goes to the temporary folder the fixture set as PROGRAM_DATA.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    [Collection("player")]
    public class PlayerTests
    {
        readonly Player player = Player.player;
        readonly PlayerFixture fixture;

        /// <summary>
        /// The Player is shared by the whole collection, so each test starts from profile 0 with
        /// default values, whatever the previous test left behind.
        /// </summary>
        public PlayerTests(PlayerFixture fixture)
        {
            this.fixture = fixture;
            player.id = 0;
            player.PlayerDefaults();
        }

        [Fact]
        public void ProfileComesBackFromTheEncryptedFile()
        {
            player.id = 3;
            player.playername = "Alice";
            player.lvl = 4;
            player.exp = 321;
            player.coins = 777;
            player.crystals = 9;
            player.activeQuests.Add("10002");
            player.completeQuests.Add("10001");
            player.diaryPages.Add(2);
            player.AddItem("100001", 2);
            player.Save();
            // The save file name ends in the profile id, so id 3 writes playerInfoEnc3.dat.
            var file = Path.Combine(fixture.Data, "playerInfoEnc3.dat");
            // The player name must not appear as plain text in the file.
            Assert.DoesNotContain("Alice", File.ReadAllText(file));

            // Clearing to defaults first means every value checked below can only have come from
            // the file.
            player.PlayerDefaults();
            Assert.True(player.Load());
            Assert.Equal(("Alice", 4, 321, 777, 9), (player.playername, player.lvl, player.exp, player.coins, player.crystals));
            Assert.Equal(new[] { "10002" }, player.activeQuests);
            Assert.Equal(new[] { "10001" }, player.completeQuests);
            Assert.Equal(new[] { 2 }, player.diaryPages);
            Assert.Equal(2, player.GetItemCount("100001"));

            // No file was written for id 4, so Load reports failure.
            player.id = 4;
            Assert.False(player.Load());
        }

        [Fact]
        public void LootGivesCoinsCrystalsAndItems()
        {
            int coins = player.coins, crystals = player.crystals, hints = player.GetItemCount("900001");
            player.AddLoot("startercheap");
            Assert.Equal(coins + 3000, player.coins);
            Assert.Equal(crystals + 150, player.crystals);
            Assert.Equal(hints + 25, player.GetItemCount("900001"));
            Assert.Equal(1, player.GetItemCount("500004"));
            // An unknown loot name changes nothing and does not throw.
            player.AddLoot("no such loot");
            Assert.Equal(coins + 3000, player.coins);
        }

        [Fact]
        public void DoneQuestActivatesTheQuestsThatDependOnIt()
        {
            // QuestDone moves 10001 to the completed list and returns the quests it newly
            // activated.
            player.activeQuests.Add("10001");
            var added = player.QuestDone(Data.quests["10001"]);
            Assert.Equal(new[] { "10002" }, added);
            Assert.Contains("10001", player.completeQuests);
            Assert.Equal(new[] { "10002" }, player.activeQuests);

            // 100051 is already active, and after 10005 is done it must still appear exactly once.
            player.activeQuests.Add("100051");
            player.QuestDone(Data.quests["10005"]);
            Assert.Single(player.activeQuests, q => q == "100051");
        }

        [Fact]
        public void LocationWithAnActiveQuestSeeksItsItem()
        {
            // Defaults leave the player on level 1.
            Assert.True(player.AddQuest("10001"));
            Assert.Equal(1, player.lvl);
            // Location 14 picks the active quest 10001, so its item 100001 appears in both the
            // quest list and the location list.
            player.StartNewQuestFromLocation("14");
            var quest = player.questSettings;
            Assert.Equal("10001", quest.quest.uid);
            Assert.Contains("100001", quest.questItems);
            Assert.Contains("100001", quest.locationItems);
            Assert.StartsWith("anchor,mandolin", quest.priority);

            // With no active quests the location still supplies items, but no quest.
            player.activeQuests.Clear();
            player.StartNewQuestFromLocation("1");
            Assert.Null(player.questSettings.quest);
            Assert.NotEmpty(player.questSettings.questItems);
        }

        [Fact]
        public void DifficultyFollowsTheLocationsProgress()
        {
            // q is read again after later calls, so these checks rely on SetQuestDifficulty
            // updating the same questSettings object in place.
            player.StartEmptyQuest();
            player.SetQuestDifficulty("3");
            var q = player.questSettings;
            Assert.Equal(("abc", 0, 15, 180f, 12, 15), (q.type, q.anomaly, q.exp, q.time, q.defaultCount, q.coins));

            // After 35 progress on location 3, type, exp and coins change.
            player.AddProgress("3", 35);
            player.SetQuestDifficulty("3");
            Assert.Equal(("bca", 19, 18), (q.type, q.exp, q.coins));

            // At 45 progress in total, anomaly and exp rise again.
            player.AddProgress("3", 10);
            player.SetQuestDifficulty("3");
            Assert.Equal((3, 24), (q.anomaly, q.exp));
        }

        [Fact]
        public void ExperienceAndEnergyLimitsGrowWithTheLevel()
        {
            // The checked energy values, 40, 60 and 90 at levels 0, 2 and 5, fit 40 plus 10 per
            // level.
            Assert.Equal(new[] { 0, 50, 125, 250, 500, 1300, 2200, 3100 }, Enumerable.Range(0, 8).Select(l => player.CalcMaxExp(l)));
            Assert.Equal(40, player.CalcMaxEnergy(0));
            Assert.Equal(90, player.CalcMaxEnergy(5));
            // The overloads without an argument use the current lvl.
            player.lvl = 2;
            Assert.Equal(125, player.CalcMaxExp());
            Assert.Equal(60, player.CalcMaxEnergy());
        }

        [Fact]
        public void ItemsAreCountedAndRemoved()
        {
            // Without a count, AddItem adds one, so 1 + 2 gives 3.
            player.AddItem("100009");
            player.AddItem("100009", 2);
            Assert.Equal(3, player.GetItemCount("100009"));
            player.RemoveItem("100009");
            Assert.Equal(2, player.GetItemCount("100009"));
            // Passing true removes the whole stack and drops the entry from the inventory.
            player.RemoveItem("100009", true);
            Assert.Equal(0, player.GetItemCount("100009"));
            Assert.DoesNotContain(player.inventory, i => i.id == "100009");
            // Removing an item that is not held leaves the count at 0.
            player.RemoveItem("100009");
            Assert.Equal(0, player.GetItemCount("100009"));
        }
    }
}
