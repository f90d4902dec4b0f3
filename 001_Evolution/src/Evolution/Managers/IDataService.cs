/*
 * Gives access to stored profile, shuttle and persistent data, a save call, and a creature lookup
 * offset by level.
 */
using Evolution.Models;
using UnityEngine;

namespace Evolution.Managers
{
    public interface IDataService
    {
        CreatureModel getLastCreature(int deltaLevel = 0);

        PersistentData persistentData { get; }

        ShuttleModel shuttle { get; }

        GameProfile gameProfile { get; }

        void saveProfile();
    }
}
