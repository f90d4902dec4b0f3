/*
 * Declares the debug commands that the cheat console discovers through the CheatCommand attribute.
 * Each is a private instance method on a plain class, reached by its lowercase method name and run
 * on a fresh instance, so none keeps state and all act on GameController.instance,
 * AdManager.instance or PersistentData.Instance. Integer parameters come from the words typed
 * after the name, and a default applies when a word is missing.
 */
using Evolution.Models;
using UnityEngine;

namespace Cheats.Commands
{
    public class Era
    {
        [CheatCommand("dec", new string[]
        {
            "dec"
        })]
        private void dec(int step = 1)
        {
            GameController game = GameController.instance;
            // The target world is clamped to 0..WORLDS_NUMBER-1, so "dec 5" from world 2 switches
            // to world 0.
            game.SwitchWorld(Mathf.Clamp(game.currentWorld - step, 0, CONST.WORLDS_NUMBER - 1));
        }

        [CheatCommand("inc", new string[]
        {
            "inc"
        })]
        private void inc(int step = 1)
        {
            GameController game = GameController.instance;
            // Clamped the same way, so an oversized step lands on the last world.
            game.SwitchWorld(Mathf.Clamp(game.currentWorld + step, 0, CONST.WORLDS_NUMBER - 1));
        }

        [CheatCommand("clear", new string[]
        {
            "clear"
        })]
        private void clean()
        {
            // Reached in the console as "clean", the method's name.
            GameController.instance.removeAllCreaturesAndSpawnAllOnce();
        }

        [CheatCommand("full", new string[]
        {
            "full"
        })]
        private void full()
        {
            GameController game = GameController.instance;
            // Eggs are spawned one at a time, with the count rechecked after each, until 36 or
            // more creatures exist.
            while (game.getCountCreatures() < 36)
                game.SpawnEgg();
        }
    }

    public class Evo
    {
        [CheatCommand("world", new string[]
        {
            "world",
            "numWorld"
        })]
        private void world(int inWorld)
        {
            // The number goes to SwitchWorld unclamped, unlike dec and inc, and the parameter has
            // no default.
            GameController.instance.SwitchWorld(inWorld);
        }

        [CheatCommand("fill ^", new string[]
        {
            "fill",
            "countSkin?"
        })]
        private void fill(int inCountSkin = 0)
        {
            GameController game = GameController.instance;
            // Creatures are cleared with the given skin count first, and then the current world is
            // respawned with creatures.
            game.removeAllCreaturesAndSpawnAllOnce(inCountSkin);
            game.SpawnWorldWithCreatures(game.currentWorld);
        }
    }

    public class OfferWall
    {
        [CheatCommand("show ^", new string[]
        {
            "offerwall",
            "show",
            "number"
        })]
        private void show(int number = 0)
        {
            // The number is cast directly to OfferWallEnum; "show" with no word uses 0.
            AdManager.instance.showOfferwall((Evolution.Enums.OfferWallEnum)number);
        }
    }

    public class Save
    {
        [CheatCommand("genNewSave", new string[]
        {
            "genNewSave"
        })]
        private void genNewSave()
        {
            GameController.instance.initNexSave();
        }
    }

    public class Shuttle
    {
        /// <summary>
        /// Shares the name full with Era.full, so the console registers only one of the two.
        /// </summary>
        [CheatCommand("full", new string[]
        {
            "full"
        })]
        private void full()
        {
            PersistentData.Instance.shuttle.magnetBuildCounter = 0;
        }
    }
}
