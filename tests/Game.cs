using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the start (example/Host) as a user would: a fresh data folder, commands on standard
    /// input, and what it printed back.
    /// </summary>
    public sealed class Game : IDisposable
    {
        public string Data { get; } = Path.Combine(Path.GetTempPath(), "program-tests", Guid.NewGuid().ToString("N"));
        public string HostDir { get; set; } = AppContext.BaseDirectory;
        public string Out { get; private set; } = "";

        public Game() { Directory.CreateDirectory(Data); }

        /// <summary>The host with this game's data folder, its standard streams in the test's hands.</summary>
        Process Launch()
        {
            var psi = new ProcessStartInfo("dotnet", Path.Combine(HostDir, "Host.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            psi.Environment["PROGRAM_DATA"] = Data;
            return Process.Start(psi);
        }

        public string Run(params string[] commands)
        {
            using var p = Launch();
            var err = p.StandardError.ReadToEndAsync();
            var output = p.StandardOutput.ReadToEndAsync();
            foreach (var c in commands) p.StandardInput.WriteLine(c);
            p.StandardInput.Close();
            Assert.True(p.WaitForExit(120000), "the host did not end");
            Out = output.Result;
            Assert.Equal("", err.Result);
            return Out;
        }

        /// <summary>
        /// Starts the host for a session of commands sent one group at a time, each answered with
        /// what the host printed for it.
        /// </summary>
        public Session Start() => new Session(this);

        public sealed class Session : IDisposable
        {
            readonly Process process;
            readonly System.Threading.Tasks.Task<string> err;
            int sent;

            internal Session(Game game)
            {
                process = game.Launch();
                err = process.StandardError.ReadToEndAsync();
            }

            public string Send(params string[] commands)
            {
                var marker = "nothing at sync" + ++sent;
                foreach (var c in commands) process.StandardInput.WriteLine(c);
                process.StandardInput.WriteLine("show sync" + sent);
                var text = new System.Text.StringBuilder();
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null && line != marker) text.AppendLine(line);
                return text.ToString();
            }

            public void Dispose()
            {
                process.StandardInput.Close();
                process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(120000), "the host did not end");
                Assert.Equal("", err.Result);
                process.Dispose();
            }
        }

        /// <summary>The lines one "show" printed, by its place among the shows.</summary>
        public string Shown(int index) =>
            Out.Split("> show").Skip(index + 1).First().Split("\n> ")[0];

        public string File(string name) => Path.Combine(Data, name);

        /// <summary>From the start to the map, for a profile that has chosen its difficulty.</summary>
        public static readonly string[] ToMap = { "wait 12", "click NextScene/menu/play", "wait 6" };

        /// <summary>A first profile made through the profile window that opens by itself.</summary>
        public static readonly string[] NewProfile =
        {
            "wait 10",
            "click Canvas/profile/list(Clone)/viewport/content/itemimage(Clone)[2]",
            "type Canvas/profile/InputField Alice",
            "click Canvas/profile/profileok",
            "wait 2",
        };

        public void Dispose()
        {
            try { Directory.Delete(Data, true); } catch (IOException) { }
        }
    }
}
