using System;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Writes a profile into a game's data folder through the game's own Player and save file, as
    /// if an earlier session had played that far. Only for tests in the "player" collection.
    /// </summary>
    public static class Saves
    {
        public static void Write(Game game, Action<Player> edit)
        {
            var own = Environment.GetEnvironmentVariable("PROGRAM_DATA");
            Environment.SetEnvironmentVariable("PROGRAM_DATA", game.Data);
            try
            {
                var player = Player.player;
                player.id = 0;
                player.PlayerDefaults();
                player.playername = "Alice";
                player.avatar = 3;
                player.mode = QuestMode.relaxed;
                edit(player);
                player.Save();
                File.WriteAllText(game.File("settings.dat"), "{\"profile\":0,\"sound\":1,\"music\":0.3,\"ambient\":0.2,\"fullscreen\":true}");
            }
            finally
            {
                Environment.SetEnvironmentVariable("PROGRAM_DATA", own);
            }
        }

        /// <summary>Past the first rounds' lessons, on level 1 with quest 10002 to do.</summary>
        public static void Seasoned(Player player)
        {
            player.lvl = 1;
            player.tutorial = Tutorial.bca3;
            player.activeQuests.Add("10002");
            player.completeQuests.Add("10001");
            player.diaryPages.Add(0);
            player.diaryPages.Add(1);
            player.SetSetting("zoomhand", "true");
            player.SetSetting("timertutorial", "true");
        }
    }
}
