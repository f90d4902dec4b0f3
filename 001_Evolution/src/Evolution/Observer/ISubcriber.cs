using UnityEngine;
using Evolution.Observer;


namespace Evolution.Observer
{
    public interface ISubcriber
    {
        /// <summary>
        /// Each message is delivered to subscribers through this single method.
        /// </summary>
        void sendMail(Mail inMail);
    }
}
