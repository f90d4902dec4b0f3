// Starts the game: registers the scenes, loads scene 0, runs frames and reads commands, one a line, from
// standard input or from the file given as the argument; at their end it quits as Unity quits an app.
// With --backend it runs the backend server stand-in instead, on the address the game is built to use.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Player
{
    public static class Program
    {
        /// <summary>The build's backend: $EVOLUTION_BACKEND, else the server stand-in on this machine.</summary>
        public static readonly string BackendUrl = Environment.GetEnvironmentVariable("EVOLUTION_BACKEND") ?? "http://127.0.0.1:8787";

        public static void Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "--backend")
            {
                StandIns.BackendServer.Start(BackendUrl);
                Console.WriteLine("Backend stand-in on " + BackendUrl);
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
            Start();
            string line;
            while ((line = input.ReadLine()) != null)
            {
                Console.WriteLine("> " + line);
                Commands.Run(line, Console.Out);
            }
            Host.Quit();
        }

        /// <summary>What Unity does at launch: the scenes of the build, scene 0, the first frame.</summary>
        public static void Start()
        {
            Scenes.Register();
            com.welrimex.backend.BackendConfig.serverConfigs = new System.Collections.Generic.Dictionary<com.welrimex.common.BuildType, com.welrimex.backend.ServerConfig>
            {
                [com.welrimex.common.BuildType.QA] = new com.welrimex.backend.ServerConfig { url = BackendUrl },
                [com.welrimex.common.BuildType.Release] = new com.welrimex.backend.ServerConfig { url = BackendUrl },
            };
            SceneManager.sceneLoaded += (scene, mode) => Debug.Log("Scene " + scene.buildIndex + " (" + scene.name + ") loaded");
            SceneManager.LoadScene(0);
            Host.Frame();
        }
    }
}
