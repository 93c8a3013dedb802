/*
 * Plays hidden-object rounds in location 3 through the host: the object list and win window, label
 * styles, camera limits, the time limit, boosters, pause, cheat names and refused purchases. Each
 * test writes a save with Saves.Write before the host starts. It then either runs one batch with
 * game.Run and reads the shows by index, or keeps a Session open and reads what each Send printed.
 * Object paths come from the language rows named ho_3_..., so taps follow the data rather than
 * fixed names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, so these never run beside the MapTests
    /// that share it.
    /// </summary>
    [Collection("player")]
    public class HoTests
    {
        /// <summary>
        /// The nine-second wait lets location 3 load before the next command is read.
        /// </summary>
        static readonly string[] IntoLocation3 = Game.ToMap.Concat(new[] { "tap Map/map/3", "wait 9" }).ToArray();

        /// <summary>
        /// Language rows whose id starts with ho_, the location id and an underscore, such as
        /// ho_17_oldshoe for location 17; their English text is the name a label can show.
        /// </summary>
        static IEnumerable<DataTypes.Lang> Objects(string uid) =>
            Data.lang.Cast<DataTypes.Lang>().Where(r => r.id.StartsWith("ho_" + uid + "_"));

        /// <summary>
        /// Pulls the texts of holabel1 to holabel3 from printed show output, in order. A label
        /// printed without text= is left out, so a panel with no written labels gives an empty
        /// list.
        /// </summary>
        static List<string> Labels(string shown) =>
            Regex.Matches(shown, "holabel[1-3] text=\"([^\"]*)\"").Select(m => m.Groups[1].Value).ToList();

        /// <summary>
        /// Turns a label back into a tappable path: the row whose English equals the label, with
        /// its five-character prefix ho_3_ dropped and _1 added, so an id ho_3_name gives 3/name_1.
        /// The fixed five characters fit only the one-digit id 3, and First throws when no row
        /// matches.
        /// </summary>
        static string ObjectOf(string label) =>
            "3/" + Objects("3").First(r => r.en == label).id.Substring(5) + "_1";

        /// <summary>
        /// A missing booster has an empty group, so it reads as an empty string.
        /// </summary>
        static string Booster(string shown, int n) => Regex.Match(shown, "booster" + n + " text=\"([^\"]*)\"").Groups[1].Value;

        [Fact]
        public void ListedObjectsAreFoundAndTheWinWindowEndsTheRound()
        {
            using var game = new Game();
            Saves.Write(game, Saves.Seasoned);
            using var s = game.Start();
            s.Send(IntoLocation3);
            var labels = Labels(s.Send("show Canvas/gui_hopanel"));
            Assert.Equal(3, labels.Count);
            Assert.DoesNotContain("text=", s.Send("wait 1", "show Canvas/hotimer"));
            // Children printed as two-space-indented lowercase names ending in _1 are the
            // location's objects. The first one that no label maps to is tapped, to show that a
            // wrong find leaves the list unchanged.
            var unlisted = Regex.Matches(s.Send("show 3"), "\n  ([a-z]+_1)\n").Select(m => "3/" + m.Groups[1].Value)
                .First(o => !labels.Select(ObjectOf).Contains(o));
            s.Send("tap " + unlisted, "wait 1.5");
            Assert.Equal(labels, Labels(s.Send("show Canvas/gui_hopanel")));
            s.Send("tap " + ObjectOf(labels[0]), "wait 1.5");
            var after = Labels(s.Send("show Canvas/gui_hopanel"));
            Assert.DoesNotContain(labels[0], after);
            Assert.Contains(labels[1], after);
            string win = "";
            // Each pass taps every label listed at that moment and then looks for the win window,
            // since the list can change after finds. Eight passes bound the loop if the window
            // never comes.
            for (int pass = 0; pass < 8 && !win.Contains("winok"); pass++)
            {
                s.Send(Labels(s.Send("show Canvas/gui_hopanel")).Select(l => "tap " + ObjectOf(l)).Append("wait 1.3").ToArray());
                win = s.Send("wait 2", "show Canvas/gui_win(Clone)");
            }
            win = s.Send("wait 3", "show Canvas/gui_win(Clone)");
            Assert.Matches("reward1 text=\"\\+ [1-9][0-9]\"", win);
            Assert.Contains("slot(Clone)", win);
            var map = s.Send("click Canvas/gui_win(Clone)/winok", "wait 10", "show Canvas/gui_quest(Clone)/quest/questname", "show Canvas/funds");
            Assert.Contains("scene map", map);
            Assert.Contains("questname text=\"Royal Archives\"", map);
            Assert.DoesNotContain("goldcount text=\"500\"", map);
        }

        [Fact]
        public void LabelsAreScrambledForBcaAndSilhouettesForSil()
        {
            using var game = new Game();
            // Progress 35 in location 3 gives scrambled labels here, while progress 15 below gives
            // silhouettes with no label text.
            Saves.Write(game, p => { Saves.Seasoned(p); p.AddProgress("3", 35); });
            game.Run(IntoLocation3.Append("show Canvas/gui_hopanel").ToArray());
            var labels = Labels(game.Shown(0));
            Assert.Equal(3, labels.Count);
            // Sorts the letters inside each word and keeps the word order, so a scrambled label
            // and its source compare equal: Old shoe becomes Odl ehos, with uppercase sorting
            // before lowercase.
            static string SortedLetters(string text) => string.Join(" ", text.Split(' ').Select(w => new string(w.OrderBy(c => c).ToArray())));
            foreach (var label in labels)
                Assert.Contains(Objects("3"), r => SortedLetters(r.en) == SortedLetters(label));

            // Saves.Write overwrites the save and game.Run starts a new host, so this round reads
            // the new progress.
            Saves.Write(game, p => { Saves.Seasoned(p); p.AddProgress("3", 15); });
            game.Run(IntoLocation3.Append("show Canvas/gui_hopanel").ToArray());
            var panel = game.Shown(0);
            Assert.Empty(Labels(panel));
            // Silhouettes print as child lines named by the id without ho_3_, and exactly three of
            // the location's names must appear.
            Assert.Equal(3, Objects("3").Count(r => panel.Contains("\n  " + r.id.Substring(5) + "\n")));
        }

        [Fact]
        public void TheWheelZoomsUpToItsWidestAndADragPansWithinTheBackground()
        {
            using var game = new Game();
            Saves.Write(game, Saves.Seasoned);
            using var s = game.Start();
            s.Send(IntoLocation3);
            // Parses camera size S at X,Y into [S, X, Y]. Skip(1) drops the whole-match group, and
            // the invariant culture keeps the dot as the decimal mark.
            static float[] Camera(string shown) =>
                Regex.Match(shown, "camera size ([-0-9.]+) at ([-0-9.]+),([-0-9.]+)").Groups.Values.Skip(1)
                    .Select(g => float.Parse(g.Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            var widest = Camera(s.Send("show Main Camera"));
            var zoomed = Camera(s.Send("scroll 0.5", "scroll 0.5", "scroll 0.5", "show Main Camera"));
            Assert.True(zoomed[0] < widest[0]);
            // The background is 32 by 18 units around the origin; the screen is 1366 by 768.
            var panned = Camera(s.Send("drag 3/bg_static -3000 3000", "show Main Camera"));
            Assert.Equal(zoomed[0], panned[0]);
            // Half the view width is S times 1366/768, so X plus that is the right view edge, held
            // at 16. With S = 4, X would be about 8.89. Likewise, Y minus S is the bottom edge,
            // held at -9.
            Assert.InRange(panned[1] + panned[0] * 1366 / 768, 15.9f, 16.01f);
            Assert.InRange(panned[2] - panned[0], -9.01f, -8.9f);
            var labels = Labels(s.Send("show Canvas/gui_hopanel"));
            s.Send("tap " + ObjectOf(labels[0]), "wait 1.5");
            Assert.DoesNotContain(labels[0], Labels(s.Send("show Canvas/gui_hopanel")));
            // Five steps out overshoot the three steps in, so the size must stop at the widest
            // value.
            var back = Camera(s.Send(Enumerable.Repeat("scroll -0.5", 5).Append("show Main Camera").ToArray()));
            Assert.Equal(widest[0], back[0]);
        }

        [Fact]
        public void TimedRoundRunsOutAndOffersAMinuteOrQuitting()
        {
            using var game = new Game();
            Saves.Write(game, p => { Saves.Seasoned(p); p.mode = QuestMode.time_limited; });
            using var s = game.Start();
            s.Send(IntoLocation3);
            // Three seconds in, the timer reads 02:5x, so the limit starts near three minutes.
            Assert.Contains("text text=\"02:5", s.Send("wait 3", "show Canvas/hotimer"));
            // After 180 more seconds the round times out, and a window offers Use on its right
            // button and quitting on its left.
            var timeout = s.Send("wait 180", "show Canvas/gui_iteminfo(Clone)");
            Assert.Contains("itemname text=\"Time is over.\"", timeout);
            Assert.Contains("itemokright [button]\n    text text=\"Use\"", timeout);
            var more = s.Send("click Canvas/gui_iteminfo(Clone)/itemokright", "wait 6", "show Canvas/hotimer", "show Canvas/gui_hopanel/booster4");
            // Six seconds after Use the timer reads 00:56 to 00:59, about one added minute.
            Assert.Matches("text text=\"00:5[6-9]\"", more);
            Assert.Contains("booster4 text=\"2\"", more);
            // 62 seconds run the extra minute out; the left button quits, and the message box's
            // center button leads back to the map with track1 playing.
            s.Send("wait 62", "click Canvas/gui_iteminfo(Clone)/itemokleft", "wait 2");
            var back = s.Send("click Canvas/gui_messagebox(Clone)/msgboxokcenter", "wait 9", "show Map/map/3", "show MusicManager/track1");
            Assert.Contains("scene map", back);
            Assert.Contains("track1 [playing", back);
        }

        [Fact]
        public void QuickWrongTapsCostTimeOnlyInTimedRounds()
        {
            using var game = new Game();
            var taps = Enumerable.Repeat("tap 3/bg_static", 5).Append("wait 1").Append("show Canvas/hotimer").ToArray();
            Saves.Write(game, p => { Saves.Seasoned(p); p.mode = QuestMode.time_limited; });
            game.Run(IntoLocation3.Append("wait 3").Append("show Canvas/hotimer").Concat(taps).ToArray());
            // Reads 0M:SS as seconds, so 02:48 gives 168; only times under ten minutes match.
            int Seconds(string shown) { var m = Regex.Match(shown, "text=\"0(\\d):(\\d\\d)\""); return int.Parse(m.Groups[1].Value) * 60 + int.Parse(m.Groups[2].Value); }
            // Only about a second passes between the two reads besides the wrong taps, so a fall
            // of 11 or 12 seconds means the taps cost about ten.
            Assert.InRange(Seconds(game.Shown(0)) - Seconds(game.Shown(1)), 11, 12);
        }

        [Fact]
        public void BoostersHintFindThreeAndEndTheNightAndTheShopSellsOneMore()
        {
            using var game = new Game();
            Saves.Write(game, p => { Saves.Seasoned(p); p.AddProgress("3", 25); p.RemoveItemWithCount("900002", 2); });
            using var s = game.Start();
            s.Send(IntoLocation3);
            var before = s.Send("show Canvas/gui_hopanel", "show nightmask");
            Assert.Equal(("5", "1", "3"), (Booster(before, 1), Booster(before, 2), Booster(before, 3)));
            // The text after the echoed show nightmask is what that show printed, so the name
            // there means the night mask exists.
            Assert.Contains("nightmask", before.Split("show nightmask")[1]);
            var used = s.Send("click Canvas/gui_hopanel/hobooster_1_btn", "show hint(Clone)", "click Canvas/gui_hopanel/hobooster_3_btn",
                "click Canvas/gui_hopanel/hobooster_2_btn", "wait 2", "show Canvas/gui_hopanel", "show nightmask");
            Assert.Contains("\nhint(Clone)", used);
            // Booster 2 at zero prints + instead of a count, and the night mask is gone after it
            // is used.
            Assert.Equal(("4", "+", "2"), (Booster(used, 1), Booster(used, 2), Booster(used, 3)));
            Assert.DoesNotContain("nightmask", used.Split("show nightmask")[1]);
            // Clicking booster 2 at zero opens the small shop, and one purchase brings the count
            // back to 1.
            var shop = s.Send("wait 2", "click Canvas/gui_hopanel/hobooster_2_btn", "wait 2", "show Canvas/gui_shopsmall(Clone)/listfilter(Clone)");
            Assert.Contains("itemname text=\"Jar of fireflies\"", shop);
            var bought = s.Send("click Canvas/gui_shopsmall(Clone)/listfilter(Clone)/viewport/content/slot(Clone)/buy",
                "click Canvas/gui_shopsmall(Clone)/shopsmallclose", "wait 2", "show Canvas/gui_hopanel");
            Assert.Equal("1", Booster(bought, 2));
        }

        [Fact]
        public void PauseOpensTheOptionsAndTheirMainMenuLeadsBackToTheMap()
        {
            using var game = new Game();
            Saves.Write(game, Saves.Seasoned);
            game.Run(IntoLocation3.Concat(new[]
            {
                "click Canvas/gui_hopanel/hopause", "wait 1", "show Canvas/optionsPC(Clone)",
                "click Canvas/optionsPC(Clone)/mainmenu", "wait 7", "show NextScene/menu", "click NextScene/menu/play", "wait 6", "show Map/map/3",
            }).ToArray());
            Assert.Contains("mainmenu [button]", game.Shown(0));
            Assert.Contains("play [button]", game.Shown(1));
            Assert.Contains("scene map", game.Shown(2));
        }

        [Fact]
        public void CheatNamesWinEachRoundAndHoldCoins()
        {
            using var game = new Game();
            // The profile name alone changes play here: W A R P shows 500000 gold and a win window
            // 7.5 seconds after entering, with no tap.
            Saves.Write(game, p => { Saves.Seasoned(p); p.playername = "W A R P"; });
            game.Run(Game.ToMap.Concat(new[] { "show Canvas/funds", "tap Map/map/3", "wait 7.5", "show Canvas/gui_win(Clone)" }).ToArray());
            Assert.Contains("goldcount text=\"500000\"", game.Shown(0));
            Assert.Contains("winok [button]", game.Shown(1));

            Saves.Write(game, p => { Saves.Seasoned(p); p.playername = "C H E A T S"; });
            game.Run(Game.ToMap.Concat(new[] { "show Canvas/funds", "tap Map/map/3", "wait 7.5", "show Canvas/gui_win(Clone)" }).ToArray());
            Assert.Contains("goldcount text=\"500000\"", game.Shown(0));
            // C H E A T S also shows 500000 gold but no win window; the host prints nothing at for
            // a path it cannot find, as Session's sync marker relies on.
            Assert.Contains("nothing at", game.Shown(1));
        }
    

        [Fact]
        public void BoostersThatCannotWorkAreNotSpentAndThinPursesBuyNothing()
        {
            using var game = new Game();
            Saves.Write(game, p => { Saves.Seasoned(p); p.coins = 20; p.RemoveItem("900002", true); });
            using var s = game.Start();
            s.Send(IntoLocation3);
            var kept = s.Send("click Canvas/gui_hopanel/hobooster_1_btn", "wait 2.5", "click Canvas/gui_hopanel/hobooster_1_btn",
                "click Canvas/gui_hopanel/hobooster_3_btn", "click Canvas/gui_hopanel/hobooster_4_btn", "show Canvas/gui_hopanel");
            // Of two clicks on booster 1, 2.5 seconds apart, only one is spent, and clicks on
            // boosters 3 and 4 spend nothing, so the counts read 4, 3 and 3.
            Assert.Equal(("4", "3", "3"), (Booster(kept, 1), Booster(kept, 3), Booster(kept, 4)));
            var refused = s.Send("click Canvas/gui_hopanel/hobooster_2_btn", "wait 2",
                "click Canvas/gui_shopsmall(Clone)/listfilter(Clone)/viewport/content/slot(Clone)/buy", "wait 1",
                "show Canvas/gui_messagebox(Clone)/text", "show Canvas/gui_hopanel/booster2");
            // With twenty coins the purchase is refused with the buymoreinbankcoins text, and
            // booster 2 still shows + for zero.
            Assert.Contains(Data.lang["buymoreinbankcoins"].en, refused);
            Assert.Contains("booster2 text=\"+\"", refused);
        }
    }
}
