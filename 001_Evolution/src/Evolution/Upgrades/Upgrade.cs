/*
 * Reads and writes one upgrade level in the saved UpgradesStruct, reaching the int field by the
 * name given once at construction.
 */
using System.Reflection;
using Evolution.Models;

namespace Evolution.Upgrades
{
    /// <summary>
    /// Улучшение по имени своего поля в UpgradesStruct: уровень живёт в сохранении.
    /// </summary>
    public class Upgrade
    {
        private readonly FieldInfo slot;

        public Upgrade(string inSlot)
        {
            // An unknown or non-public field name leaves slot null, so later reads and writes
            // throw.
            slot = typeof(UpgradesStruct).GetField(inSlot);
        }

        public int currentLevel
        {
            get { return (int)slot.GetValue(PersistentData.Instance.upgradesData); }
            set
            {
                // The struct is boxed, changed inside the box, then unboxed and stored back.
                // Setting the field on the struct itself would only change a temporary copy.
                object data = PersistentData.Instance.upgradesData;
                slot.SetValue(data, value);
                PersistentData.Instance.upgradesData = (UpgradesStruct)data;
            }
        }

        public double currentValue => currentLevel;
    }
}
