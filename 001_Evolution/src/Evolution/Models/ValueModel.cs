using System;

namespace Evolution.Models
{
    /// <summary>
    /// Значение, которое держат по ссылке (исследования, ресурсы).
    /// </summary>
    [Serializable]
    public class ValueModel<T>
    {
        public T value;

        public ValueModel()
        {
        }

        public ValueModel(T inValue)
        {
            value = inValue;
        }
    }
}
