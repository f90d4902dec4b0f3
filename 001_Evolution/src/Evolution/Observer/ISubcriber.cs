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

        /// <summary>
        /// Владелец подписчика: по нему снимаются все его подписки.
        /// </summary>
        object getOwner();

        /// <summary>
        /// Подписчик не ждёт почту этого типа.
        /// </summary>
        bool isSkip(MailEnum inMailName);
    }
}
