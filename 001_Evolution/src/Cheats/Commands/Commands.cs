using Evolution.Models;
using UnityEngine;

namespace Cheats.Commands
{
    /// <summary>
    /// Era commands; each method name is the key the console registers.
    /// </summary>
    [Il2CppDummyDll.AttributeAttribute(Name = "Cheat", RVA = "0x232948", Offset = "0x232948")]
    public class Era
    {
        /// <summary>
        /// The console registers the method name, not the attribute text, so renaming the method
        /// renames the command.
        /// </summary>
        [CheatCommand("dec", new string[]
        {
            "dec"
        })]
        [Il2CppDummyDll.AttributeAttribute(Name = "CheatCommand", RVA = "0x235E00", Offset = "0x235E00")]
        private void dec(int step = 1)
        {
            GameController game = GameController.instance;
            game.SwitchWorld(Mathf.Clamp(game.currentWorld - step, 0, CONST.WORLDS_NUMBER - 1));
        }

        [Il2CppDummyDll.AttributeAttribute(Name = "CheatCommand", RVA = "0x235E34", Offset = "0x235E34")]
        [CheatCommand("inc", new string[]
        {
            "inc"
        })]
        private void inc(int step = 1)
        {
            GameController game = GameController.instance;
            game.SwitchWorld(Mathf.Clamp(game.currentWorld + step, 0, CONST.WORLDS_NUMBER - 1));
        }

        /// <summary>
        /// This command is registered as "clean", not "clear", because the method name is what is
        /// used.
        /// </summary>
        [Il2CppDummyDll.AttributeAttribute(Name = "CheatCommand", RVA = "0x235E68", Offset = "0x235E68")]
        [CheatCommand("clear", new string[]
        {
            "clear"
        })]
        private void clean()
        {
            GameController.instance.removeAllCreaturesAndSpawnAllOnce();
        }

        /// <summary>
        /// Shares its lower-cased name with Shuttle.full, so only one of the two is reachable from
        /// the console.
        /// </summary>
        [CheatCommand("full", new string[]
        {
            "full"
        })]
        [Il2CppDummyDll.AttributeAttribute(Name = "CheatCommand", RVA = "0x235E9C", Offset = "0x235E9C")]
        private void full()
        {
            GameController game = GameController.instance;
            while (game.getCountCreatures() < 36)
                game.SpawnEgg();
        }
    }

    [Il2CppDummyDll.AttributeAttribute(Name = "Cheat", RVA = "0x232958", Offset = "0x232958")]
    public class Evo
    {
        [CheatCommand("world", new string[]
        {
            "world",
            "numWorld"
        })]
        [Il2CppDummyDll.AttributeAttribute(Name = "CheatCommand", RVA = "0x235ED0", Offset = "0x235ED0")]
        private void world(int inWorld)
        {
            GameController.instance.SwitchWorld(inWorld);
        }

        [CheatCommand("fill ^", new string[]
        {
            "fill",
            "countSkin?"
        })]
        [Il2CppDummyDll.AttributeAttribute(Name = "CheatCommand", RVA = "0x235F04", Offset = "0x235F04")]
        private void fill(int inCountSkin = 0)
        {
            GameController game = GameController.instance;
            game.removeAllCreaturesAndSpawnAllOnce(inCountSkin);
            game.SpawnWorldWithCreatures(game.currentWorld);
        }
    }

    [Il2CppDummyDll.AttributeAttribute(Name = "Cheat", RVA = "0x232968", Offset = "0x232968")]
    public class OfferWall
    {
        [CheatCommand("show ^", new string[]
        {
            "offerwall",
            "show",
            "number"
        })]
        [Il2CppDummyDll.AttributeAttribute(Name = "CheatCommand", RVA = "0x235F38", Offset = "0x235F38")]
        private void show(int number = 0)
        {
            AdManager.instance.showOfferwall((Evolution.Enums.OfferWallEnum)number);
        }
    }

    [Il2CppDummyDll.AttributeAttribute(Name = "Cheat", RVA = "0x232978", Offset = "0x232978")]
    public class Save
    {
        [CheatCommand("genNewSave", new string[]
        {
            "genNewSave"
        })]
        [Il2CppDummyDll.AttributeAttribute(Name = "CheatCommand", RVA = "0x235F6C", Offset = "0x235F6C")]
        private void genNewSave()
        {
            GameController.instance.initNexSave();
        }
    }

    [Il2CppDummyDll.AttributeAttribute(Name = "Cheat", RVA = "0x232988", Offset = "0x232988")]
    public class Shuttle
    {
        /// <summary>
        /// Duplicate of Era.full under the console's naming; which one registers depends on type
        /// enumeration order.
        /// </summary>
        [CheatCommand("full", new string[]
        {
            "full"
        })]
        [Il2CppDummyDll.AttributeAttribute(Name = "CheatCommand", RVA = "0x235FA0", Offset = "0x235FA0")]
        private void full()
        {
            PersistentData.Instance.shuttle.magnetBuildCounter = 0;
        }
    }
}
