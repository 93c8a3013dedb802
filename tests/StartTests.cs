/*
 * Drives a new Game through scripted commands such as wait, show, click and type, then checks the
 * printed output, each numbered show result and the files in its data folder.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void StartEndsInTheMainMenuWithMusic()
        {
            using var game = new Game();
            game.Run("wait 3", "show", "wait 2", "show", "wait 6", "show");
            Assert.Contains("scene loader", game.Shown(0));
            // Nothing before the second wait may mention the map, so it loads only after the first
            // 3 waited units.
            Assert.DoesNotContain("loading map", game.Out.Split("> wait 2")[0]);
            Assert.Contains("loading map", game.Out);
            var menu = game.Shown(2);
            Assert.Contains("scene nextscene", menu);
            foreach (var button in new[] { "play", "options", "quit", "profiles" })
                Assert.Contains("    " + button + " [button]", menu);
            Assert.Contains("track1 [playing 0.30]", menu);
            Assert.Contains("nextscene [playing 0.20]", menu);
            Assert.Contains("popup [playing 1.00]", menu);
        }

        [Fact]
        public void FirstProfileIsMadeAndGreeted()
        {
            using var game = new Game();
            // A name made only of spaces must hide the OK button.
            game.Run("wait 10", "show Canvas/profile",
                "click Canvas/profile/list(Clone)/viewport/content/itemimage(Clone)[2]",
                "type Canvas/profile/InputField    ", "show Canvas/profile",
                "type Canvas/profile/InputField Alexandrina Victoria", "click Canvas/profile/profileok",
                "wait 2", "show NextScene/menu");
            Assert.Contains("InputField [input \"\"]", game.Shown(0));
            Assert.DoesNotContain("profileok", game.Shown(1));
            // The greeting shows only the first 15 characters of the typed name.
            Assert.Contains("text=\"Welcome: Alexandrina Vic\"", game.Shown(2));
            // The first profile is saved as profile 0, in both its own save file and the settings.
            Assert.True(File.Exists(game.File("playerInfoEnc0.dat")));
            Assert.Contains("\"profile\":0", File.ReadAllText(game.File("settings.dat")));
        }
    }
}
