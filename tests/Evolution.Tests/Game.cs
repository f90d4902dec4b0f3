using System;
using System.Globalization;
using System.IO;
using StandIns;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evolution.Tests
{
    /// <summary>A fresh app for each test: its own data folder, the player's scenes, the first frame.</summary>
    public abstract class Game : IDisposable
    {
        protected readonly string dataFolder = Path.Combine(Path.GetTempPath(), "evolution-tests", Guid.NewGuid().ToString("N"));

        protected Game()
        {
            Environment.SetEnvironmentVariable("EVOLUTION_DATA", dataFolder);
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            SignInSetting.SignedIn = false;
        }

        /// <summary>Starts the app anew on the same device (the data folder stays).</summary>
        protected void Launch()
        {
            Host.Reset();
            Player.Program.Start();
        }

        protected static string Run(string line)
        {
            var output = new StringWriter();
            Player.Commands.Run(line, output);
            return output.ToString();
        }

        protected static GameObject Child(string root, string path) => GameObject.Find(root).transform.Find(path).gameObject;

        public void Dispose()
        {
            Host.Reset();
            Directory.Delete(dataFolder, true);
        }
    }
}
