/*
 * Drives the game through a scripted session. Each test writes a save with Cards, starts the game,
 * sends IntoCards, then sends tap, click, wait and show commands and checks the text that show
 * returns. Pairs, FaceUp and Seconds read that text with regular expressions, so the tests depend
 * on its layout of indented names and text="…" values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    [Collection("player")]
    public class CardsTests
    {
        /// <summary>
        /// Reaches the map with Game.ToMap, then taps Map/map/16 and waits 9 seconds.
        /// </summary>
        static readonly string[] IntoCards = Game.ToMap.Concat(new[] { "tap Map/map/16", "wait 9" }).ToArray();

        static void Cards(Player p)
        {
            Saves.Seasoned(p);
            p.activeQuests.Add("100101");
            p.mode = QuestMode.time_limited;
        }

        /// <summary>
        /// Takes each line indented two spaces that holds only digits; Distinct keeps one entry per
        /// id, so two cards shown under 17 give a single 17.
        /// </summary>
        static List<string> Pairs(string shown) =>
            Regex.Matches(shown, "\n  (\\d+)\n").Select(m => m.Groups[1].Value).Distinct().ToList();

        static int FaceUp(string shown) => Regex.Matches(shown, "\n    front\\(Clone\\)").Count;

        static int Seconds(string shown)
        {
            var m = Regex.Match(shown, "text=\"(\\d\\d):(\\d\\d)\"");
            // "01:05" gives 1 * 60 + 5 = 65; with no timer in the text the groups are empty and
            // int.Parse throws.
            return int.Parse(m.Groups[1].Value) * 60 + int.Parse(m.Groups[2].Value);
        }

        [Fact]
        public void PairsAreTurnedRemovedHintedTimedAndWon()
        {
            using var game = new Game();
            Saves.Write(game, Cards);
            using var s = game.Start();
            s.Send(IntoCards);
            var pairs = Pairs(s.Send("show cards"));
            Assert.Equal(3, pairs.Count);
            var removed = s.Send($"tap cards/{pairs[0]}[0]", $"tap cards/{pairs[0]}[1]", "wait 1.5", "show cards", "show Canvas/gui_cardspanel/label");
            Assert.DoesNotContain("\n  " + pairs[0] + "\n", removed);
            Assert.Contains("Pairs left: 2", removed);

            var hint = s.Send("click Canvas/gui_cardspanel/hobooster_1_btn", "wait 0.5", "show cards", "show Canvas/gui_cardspanel/booster1");
            Assert.Equal(2, FaceUp(hint));
            Assert.Contains("booster1 text=\"4\"", hint);

            int before = Seconds(s.Send("wait 1", "show Canvas/hotimer"));
            var minute = s.Send("click Canvas/gui_cardspanel/hobooster_4_btn", "wait 5", "show Canvas/hotimer", "show Canvas/gui_cardspanel/booster4");
            // The timer is read 5 seconds apart yet shows about 55 seconds more, so the booster
            // added about a minute.
            Assert.InRange(Seconds(minute) - before, 54, 56);
            Assert.Contains("booster4 text=\"2\"", minute);

            s.Send($"tap cards/{pairs[1]}[0]", $"tap cards/{pairs[1]}[1]", "wait 1.5", $"tap cards/{pairs[2]}[0]", $"tap cards/{pairs[2]}[1]", "wait 3");
            var map = s.Send("show Canvas/gui_win(Clone)/winok", "click Canvas/gui_win(Clone)/winok", "wait 10", "show Map/map/16", "show MusicManager/track1");
            Assert.Contains("winok [button]", map);
            Assert.Contains("scene map", map);
            Assert.Contains("track1 [playing", map);
        }

        [Fact]
        public void TalismansSlowTheClock()
        {
            using var game = new Game();
            Saves.Write(game, p => { Cards(p); p.talismans.Add(new TalismanItem { id = "700006", time = System.DateTime.Now.ToBinary() }); });
            using var s = game.Start();
            s.Send(IntoCards);
            int before = Seconds(s.Send("show Canvas/hotimer"));
            // Ten seconds of waiting take only 7 to 9 seconds off the timer while the talisman is
            // held.
            Assert.InRange(before - Seconds(s.Send("wait 10", "show Canvas/hotimer")), 7, 9);
        }

        [Fact]
        public void DifferentCardsTurnBackAndEqualOnesGo()
        {
            using var game = new Game();
            Saves.Write(game, Cards);
            using var s = game.Start();
            s.Send(IntoCards);
            var pairs = Pairs(s.Send("show cards"));
            var shown = s.Send($"tap cards/{pairs[0]}[0]", $"tap cards/{pairs[1]}[0]", "wait 0.5", "show cards");
            Assert.Equal(2, FaceUp(shown));
            var back = s.Send("wait 1", "show cards");
            Assert.Equal(0, FaceUp(back));
            // Both cards turned back, and all three ids are still shown in the same order.
            Assert.Equal(pairs, Pairs(back));
            var gone = s.Send($"tap cards/{pairs[1]}[1]", $"tap cards/{pairs[1]}[0]", "wait 1.5", "show cards");
            // Tapping the second card before the first still removes the pair.
            Assert.Equal(new[] { pairs[0], pairs[2] }, Pairs(gone));
        }
    }
}
