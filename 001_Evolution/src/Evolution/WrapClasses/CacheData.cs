using System;
using System.Collections.Generic;

namespace Evolution.WrapClasses
{
    /// <summary>
    /// Кэш: значение для ключа вычисляется один раз и дальше берётся из словаря.
    /// </summary>
    public class CacheData<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> data = new Dictionary<TKey, TValue>();
        private readonly Func<TKey, TValue> getter;

        public CacheData(Func<TKey, TValue> inGetter)
        {
            getter = inGetter;
        }

        public TValue get(TKey inKey)
        {
            if (!data.TryGetValue(inKey, out TValue value))
                data[inKey] = value = getter(inKey);
            return value;
        }
    }
}
