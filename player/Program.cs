// Starts the game: registers the scenes, loads scene 0, runs frames and reads commands, one a line, from
// standard input or from the file given as the argument; at their end it quits as Unity quits an app.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Player
{
    public static class Program
    {
        public static void Main(string[] args)
        {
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
            SceneManager.sceneLoaded += (scene, mode) => Debug.Log("Scene " + scene.buildIndex + " (" + scene.name + ") loaded");
            SceneManager.LoadScene(0);
            Host.Frame();
        }
    }
}
