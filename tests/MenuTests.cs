/*
 * Covers the main menu from a fresh data folder: making, selecting and deleting profiles, the
 * first-play difficulty choice, saved options, quitting, the language file, the remote version
 * notice, and progress that survives a restart. Several tests call game.Run more than once. Each
 * call starts a new host process on the same data folder, so a later call proves what was written
 * to disk.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Without a collection attribute these may run in parallel with the player collection.
    /// </summary>
    public class MenuTests
    {
        /// <summary>
        /// Added profiles pick avatar [3], while Game.NewProfile's first profile picks [2].
        /// </summary>
        const string Avatar = "click Canvas/profile/list(Clone)/viewport/content/itemimage(Clone)[3]";

        static string[] NewProfile(string name) => new[]
        {
            "click NextScene/menu/profiles", "wait 1", "click Canvas/profiles/new", "wait 2",
            Avatar, "type Canvas/profile/InputField " + name, "click Canvas/profile/profileok", "wait 2",
        };

        [Fact]
        public void ProfilesAreListedMadeSelectedAndDeleted()
        {
            using var game = new Game();
            // Alice plus five more makes six attempts, and the limit is five, so Fay is refused
            // with the message read at Shown(0).
            game.Run(Game.NewProfile
                .Concat(new[] { "Bob", "Carl", "Dan", "Eve", "Fay" }.SelectMany(NewProfile))
                .Concat(new[]
                {
                    "show Canvas/messagebox", "click Canvas/messagebox/msgboxokcenter", "wait 2",
                    "click NextScene/menu/profiles", "wait 1", "show Canvas/profiles",
                    "click Canvas/profiles/profile2", "click Canvas/profiles/select", "wait 2", "show NextScene/menu/profiles",
                    "click NextScene/menu/profiles", "wait 1", "click Canvas/profiles/delete", "wait 1",
                    "click Canvas/messagebox/msgboxok", "wait 1", "show Canvas/profiles",
                }).ToArray());
            Assert.Contains("You can't create more than 5 profiles.", game.Shown(0));
            var list = game.Shown(1);
            foreach (var (name, row) in new[] { ("Alice", 1), ("Bob", 2), ("Carl", 3), ("Dan", 4), ("Eve", 5) })
                Assert.Contains($"player{row} text=\"{name}\"\n  time{row} text=\"00:00\"", list);
            // Selecting row 2 makes Bob current, so the delete below removes him.
            Assert.Contains("Welcome: Bob", game.Shown(2));
            Assert.DoesNotContain("Bob", game.Shown(3));
            Assert.Contains("player4 text=\"Eve\"", game.Shown(3));
            // After Bob's deletion the list closes up with Eve in row 4, while on disk
            // playerInfoEnc1.dat is gone and playerInfoEnc4.dat remains.
            Assert.False(File.Exists(game.File("playerInfoEnc1.dat")));
            Assert.True(File.Exists(game.File("playerInfoEnc4.dat")));
        }

        [Fact]
        public void DeletingTheLastProfileAsksForANewOneOnTheNextStart()
        {
            using var game = new Game();
            game.Run(Game.NewProfile.Concat(new[]
            {
                "click NextScene/menu/profiles", "wait 1", "click Canvas/profiles/delete", "wait 1",
                "click Canvas/messagebox/msgboxok", "wait 1",
            }).ToArray());
            // The second run starts with no profile left, so the profile window opens by itself
            // with an empty name.
            game.Run("wait 10", "show Canvas/profile");
            Assert.Contains("InputField [input \"\"]", game.Shown(0));
        }

        [Fact]
        public void FirstPlayAsksForTheDifficultyAndLaterPlaysGoStraightOn()
        {
            using var game = new Game();
            // The first play asks for a difficulty. After the intro, the options' main menu leads
            // back, and a second play goes straight to the map.
            game.Run(Game.NewProfile.Concat(new[]
            {
                "click NextScene/menu/play", "wait 1", "show Canvas/difficulty", "click Canvas/difficulty/timed", "wait 6", "show Map/map",
                "tap Map/letters/scrollclose", "wait 1", "click Canvas/letters/scroll", "wait 2", "click DiaryCanvas/diary(Clone)/close", "wait 3",
                "click Canvas/gui_quest(Clone)/talk/ok", "wait 4", "click Canvas/gui_quest(Clone)/quest/ok", "wait 3",
                "click Canvas/settings", "wait 1", "click Canvas/optionsPC/mainmenu", "wait 6", "show NextScene/menu",
                "click NextScene/menu/play", "wait 6", "show Map/map",
            }).ToArray());
            Assert.Contains("timed [button]\n    text text=\"3 min time limit per location\"", game.Shown(0));
            Assert.Contains("scene map", game.Shown(1));
            Assert.Contains("play [button]", game.Shown(2));
            Assert.Contains("scene map", game.Shown(3));
        }

        [Fact]
        public void OptionsAreSavedAndReadBackOnTheNextStart()
        {
            using var game = new Game();
            game.Run(Game.NewProfile.Concat(new[]
            {
                "click NextScene/menu/options", "wait 1",
                "set Canvas/optionsPC/soundvolume 0.5", "set Canvas/optionsPC/musicvolume 0.1",
                "set Canvas/optionsPC/ambientvolume 0", "set Canvas/optionsPC/fullscreen off",
                "set Canvas/optionsPC/customcursor on", "click Canvas/optionsPC/ok", "wait 1",
                "show MusicManager/track1", "show AmbientManager/nextscene", "show AudioManager/btn",
            }).ToArray());
            // Options take effect at once: music at 0.10, ambient at zero playing nothing, and the
            // button sound at 0.50.
            Assert.Contains("track1 [playing 0.10]", game.Shown(0));
            Assert.DoesNotContain("playing", game.Shown(1));
            Assert.Contains("btn [playing 0.50]", game.Shown(2));
            // The new run reads the saved settings back into the options window's sliders and
            // toggles.
            game.Run("wait 10", "click NextScene/menu/options", "wait 1", "show Canvas/optionsPC");
            var options = game.Shown(0);
            foreach (var state in new[] { "soundvolume [slider 0.50]", "musicvolume [slider 0.10]", "ambientvolume [slider 0.00]", "fullscreen [toggle off]", "customcursor [toggle on]" })
                Assert.Contains(state, options);
        }

        [Fact]
        public void QuitAsksAndOnlyYesEndsTheProgram()
        {
            using var game = new Game();
            // Cancel keeps the menu, while OK ends the host, so the final wait and show are never
            // read.
            game.Run("wait 10", "click NextScene/menu/quit", "show Canvas/messagebox", "click Canvas/messagebox/msgboxcancel",
                "wait 2", "show NextScene/menu", "click NextScene/menu/quit", "click Canvas/messagebox/msgboxok", "wait 1", "show");
            Assert.Contains("text text=\"Are you sure you want to quit the game?\"", game.Shown(0));
            Assert.Contains("play [button]", game.Shown(1));
            // The host echoes each command it reads as a > line, as Shown relies on, so this pair
            // must be absent from the output.
            Assert.DoesNotContain("> wait 1\n> show\n", game.Out);
        }

        /// <summary>
        /// The ru text carries a trailing newline and de has none, so both forms of the file must
        /// be read.
        /// </summary>
        [Theory]
        [InlineData("ru\n", "Добро пожаловать: Alice")]
        [InlineData("de", "Hallo,  Alice")]
        public void LanguageFileGivesTheTexts(string language, string welcome)
        {
            using var game = new Game();
            // Copies the whole host build into the data folder, so language.txt can be written
            // without touching the shared build; Game.Dispose deletes the copy along with the
            // folder.
            var copy = Path.Combine(game.Data, "host");
            foreach (var file in Directory.GetFiles(game.HostDir, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(copy, Path.GetRelativePath(game.HostDir, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            File.WriteAllText(Path.Combine(copy, "StreamingAssets", "language.txt"), language);
            // Launch now starts Host.dll from the copy.
            game.HostDir = copy;
            game.Run(Game.NewProfile.Append("show NextScene/menu/profiles").ToArray());
            Assert.Contains(welcome, game.Shown(0));
        }

        [Fact]
        public void NewerRemoteVersionShowsTheUpdateNoticeAndItsButtonGoesOn()
        {
            using var game = new Game();
            game.Run(Game.NewProfile);
            // A remote version newer than the shipped 1.0.0 shows the notice, and its center
            // button still goes on to the map.
            File.WriteAllText(game.File("remote-settings.txt"), "version=1.0.1\n");
            game.Run("wait 10", "show Canvas/messagebox", "click Canvas/messagebox/msgboxokcenter", "wait 4", "show Map/map");
            Assert.Contains("text text=\"This version is no longer supported. Please update the game in the store.\"", game.Shown(0));
            Assert.Contains("scene map", game.Shown(1));

            // An equal version shows no message box text and leaves the menu in place.
            File.WriteAllText(game.File("remote-settings.txt"), "version=1.0.0\n");
            game.Run("wait 10", "show Canvas/messagebox", "show NextScene/menu");
            Assert.DoesNotContain("text=", game.Shown(0));
            Assert.Contains("play [button]", game.Shown(1));
        }
    

        [Fact]
        public void WhatAProfileEarnedIsThereAfterANewStart()
        {
            using var game = new Game();
            // Four shows, plus a click and wait to open the diary, read the same way before and
            // after the restart.
            string[] progress = { "show Canvas/avatar", "show Canvas/funds", "show Canvas/quests", "click Canvas/diary", "wait 2", "show DiaryCanvas" };
            game.Run(Game.NewProfile.Concat(new[]
            {
                "click NextScene/menu/play", "wait 1", "click Canvas/difficulty/relaxed", "wait 6",
                "tap Map/letters/scrollclose", "wait 1", "click Canvas/letters/scroll", "wait 2", "click DiaryCanvas/diary(Clone)/close", "wait 3",
                "click Canvas/gui_quest(Clone)/talk/ok", "wait 4", "click Canvas/gui_quest(Clone)/quest/ok", "wait 3",
                // The first round teaches: find the pointed object, use a hint, find the hinted one.
                "tap Map/map/14", "wait 8", "click Canvas/gui_quest(Clone)/talk/ok", "wait 4", "tap 14/anchor_1", "wait 3",
                "click Canvas/gui_quest(Clone)/talk/ok", "wait 2", "click Canvas/gui_hopanel/hobooster_1_btn", "wait 3",
                "tap 14/mandolin_1", "wait 2", "click Canvas/gui_quest(Clone)/talk/ok", "wait 2", "tap 14/handfan_1", "wait 7",
                "click Canvas/gui_win(Clone)/winok", "wait 8", "click Canvas/gui_quest(Clone)/quest/ok", "wait 3",
            }).Concat(progress).ToArray());
            // The first run's four reads: level 1 with 15 to 19 of 50 experience, 20 crystals, the
            // watchman quest and the diary's first page.
            var before = Enumerable.Range(0, 4).Select(game.Shown).ToArray();
            Assert.Contains("lvl text=\"1\"", before[0]);
            Assert.Matches("exp text=\"1[5-9]/50\"", before[0]);
            Assert.Contains("crystalcount text=\"20\"", before[1]);
            Assert.Contains("watchman(Clone) [button]", before[2]);
            Assert.Contains("Loyal Corvus", before[3]);
            // The second run goes from the start straight to the map, and the same four reads must
            // match text for text.
            game.Run(Game.ToMap.Concat(progress).ToArray());
            Assert.Equal(before, Enumerable.Range(0, 4).Select(game.Shown).ToArray());
        }
    }
}
