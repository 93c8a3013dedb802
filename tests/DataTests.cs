/*
 * Checks the generated data tables directly, without the host. The language table must give the
 * same row object whether it is read by string key or by property, and the same count through
 * Length and through enumeration. Quests, scenes and loots are read by string id.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class DataTests
    {
        [Fact]
        public void LangRowsByNameAndByIdAgreeAcrossItsPieces()
        {
            Assert.Equal(1233, Data.lang.Length);
            // Enumeration must yield exactly the rows Length counts, so no row can be reachable
            // one way and not the other.
            Assert.Equal(1233, Data.lang.Cast<DataTypes.Lang>().Count());
            Assert.Equal("Royal Archives", Data.lang.quest_10001_name.en);
            Assert.Same(Data.lang["item_100075_name"], Data.lang.item_100075_name);
            Assert.Same(Data.lang["item_100076_name"], Data.lang.item_100076_name);
            Assert.Same(Data.lang["ho_13_mallet"], Data.lang.ho_13_mallet);
            Assert.Same(Data.lang["wrongversion"], Data.lang.wrongversion);
            Assert.Same(Data.lang["nomorematches"], Data.lang.nomorematches);
            Assert.Equal("Old shoe", Data.lang.ho_17_oldshoe.en);
            // A missing key gives null from the indexer, and Localize then falls back to returning
            // the key itself.
            Assert.Null(Data.lang["no such key"]);
            Assert.Equal("Old shoe", LocalizedString.Localize("ho_17_oldshoe"));
            Assert.Equal("no such key", LocalizedString.Localize("no such key"));
        }

        [Fact]
        public void QuestsScenesAndLootsAreReadByTheirIds()
        {
            Assert.Equal("10001", Data.quests["10002"].dependency);
            Assert.Equal("14", Data.quests["10001"].lookin);
            Assert.True(Data.scenes.ContainsKey("16"));
            Assert.Equal(4, Data.scenes["16"].mode);
            Assert.Equal("scene.cards", Data.scenes["16"].name);
            Assert.Equal(9, Data.loots["loot_tools"].type);
            Assert.Equal("1.0.0", Data.settings.version._value);
            Assert.Empty(Data.events.Cast<DataTypes.Events>());
        }
    }
}
