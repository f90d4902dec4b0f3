using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Evolution.Managers;
using Evolution.Models;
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

        /// <summary>The backend of the tests' builds: a port of their own on this machine.</summary>
        static Game()
        {
            Environment.SetEnvironmentVariable("EVOLUTION_BACKEND", "http://127.0.0.1:18787");
        }

        protected Game()
        {
            Environment.SetEnvironmentVariable("EVOLUTION_DATA", dataFolder);
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            SignInSetting.SignedIn = false;
            NewProcess();
        }

        /// <summary>Starts the app anew on the same device (the data folder stays).</summary>
        protected void Launch()
        {
            Host.Reset();
            NewProcess();
            Player.Program.Start();
        }

        /// <summary>The game's statics start empty, as in a new process.</summary>
        private static void NewProcess()
        {
            typeof(PersistentData).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(GrandManager).GetField("__inst", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(com.welrimex.backend.BackendController).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(com.welrimex.backend.BackendController).GetField("pathApp", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(InAppManager).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(Evolution.DBs.DBGameConfig).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>The tutorial done, the app quits and is started again that many seconds later.</summary>
        protected void ComeBackAfter(int seconds)
        {
            PersistentData.Instance.tutorialStep = TutorialStep.finish;
            Host.Quit();
            PersistentData.Instance.playerModel.applicationLastTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - seconds;
            PersistentData.Instance.Save();
            Launch();
            EnterMainScene();
        }

        /// <summary>Play on the loading screen, then the main scene's first second.</summary>
        protected static void EnterMainScene()
        {
            Run("GameLoader OnPlayPressed");
            Run("wait 1");
            // The game clock on a whole second: a timer's text then does not hang on where the wall clock's second fell.
            ShuttleFlyToMars.clockStart = Math.Ceiling(ShuttleFlyToMars.clockStart);
        }

        /// <summary>What the app logs while the action runs.</summary>
        protected static string Logged(Action action)
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try { action(); }
            finally { Console.SetOut(console); }
            return output.ToString();
        }

        protected static string Run(string line)
        {
            var output = new StringWriter();
            Player.Commands.Run(line, output);
            return output.ToString();
        }

        /// <summary>Three level-1 creatures hatch and the last one is dropped on the others: one merge.</summary>
        protected static void MergeThreeOfLevelOne()
        {
            for (int i = 0; i < 3; i++) Run("GameController DebugSpawn 1");
            GameController.instance.CheckFuse(GameController.instance.Creatures[GameController.instance.Creatures.Count - 1]);
        }

        protected static GameObject Child(string root, string path) => GameObject.Find(root).transform.Find(path).gameObject;

        public virtual void Dispose()
        {
            Host.Reset();
            Directory.Delete(dataFolder, true);
        }
    }
}
