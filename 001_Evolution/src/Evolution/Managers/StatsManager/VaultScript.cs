/*
 * Reads the save's coins, alien DNA and gems as decimal amounts, and changes them on
 * PersistentData.Instance. Each Apply method checks the balance first and either leaves everything
 * as it is or changes the value and reports the new balance. Coins and DNA are stored as float and
 * converted at each step. Gems go through the save's own canGemsSpend and GemsSpend.
 */
using System;
using Evolution.Models;

namespace Evolution.Managers.StatsManager
{
    /// <summary>
    /// Кошелёк: монеты, ДНК (инопланетная) и кристаллы сохранения. Трата идёт, только если хватает;
    /// тогда сохранение пишется и вызывается продолжение с новым остатком, иначе ничего не меняется.
    /// </summary>
    public class VaultScript
    {
        public static readonly VaultScript _instance = new VaultScript();

        public struct Amount
        {
            public decimal current;
        }

        private static PersistentData data => PersistentData.Instance;

        public Amount coins => new Amount { current = (decimal)data.Coins };

        public Amount dna => new Amount { current = (decimal)data.alienDNA };

        public Amount gems => new Amount { current = data.gems };

        public static void ApplyCoinsChange(Action<decimal> inOnDone, decimal inCost)
        {
            // On a shortfall the callback is never invoked, so callers cannot tell a refused spend
            // by a return value. Example: 99.5 coins and a cost of 100 returns here.
            if ((decimal)data.Coins < inCost)
                return;
            data.Coins -= (float)inCost;
            data.Save();
            inOnDone((decimal)data.Coins);
        }

        /// <summary>
        /// inSign -1 — трата, иначе начисление.
        /// </summary>
        public static void ApplyDNAChange(Action<decimal> inOnDone, decimal inAmount, int inSign)
        {
            if (inSign < 0 && (decimal)data.alienDNA < inAmount)
                return;
            // Math.Sign reduces inSign to -1, 0 or 1. So 5 adds inAmount once, and 0 saves and
            // calls back with the balance unchanged.
            data.alienDNA += Math.Sign(inSign) * (float)inAmount;
            data.Save();
            inOnDone((decimal)data.alienDNA);
        }

        public static void ApplyGemsChange(Action<long> inOnDone, decimal inCost, int inEarnType)
        {
            // A fractional cost rounds up before the check, so 12.1 costs 13 gems.
            int price = (int)Math.Ceiling(inCost);
            if (!data.canGemsSpend(price))
                return;
            data.GemsSpend(price, "upgrade", null);
            inOnDone(data.gems);
        }
    }
}
