using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One Player for the in-process tests, made as the loader scene makes it, saving to a folder
    /// of its own. The tests using it run one after another.
    /// </summary>
    public sealed class PlayerFixture : IDisposable
    {
        public string Data { get; } = Path.Combine(Path.GetTempPath(), "program-tests", Guid.NewGuid().ToString("N"));

        public PlayerFixture()
        {
            Directory.CreateDirectory(Data);
            Environment.SetEnvironmentVariable("PROGRAM_DATA", Data);
            new GameObject("Player").AddComponent<Player>();
        }

        public void Dispose()
        {
            try { Directory.Delete(Data, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("player")]
    public class PlayerCollection : ICollectionFixture<PlayerFixture> { }
}
