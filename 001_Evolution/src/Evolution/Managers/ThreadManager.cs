using System;
using System.Collections.Concurrent;
using Evolution.Observer;

namespace Evolution.Managers
{
    /// <summary>
    /// Очередь вызовов, которые выполняются в главной теме, когда GrandManager.tick разбирает её.
    /// </summary>
    public static class ThreadManager
    {
        private static readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();

        /// <summary>
        /// Метод вызывается на указанном объекте, а не на том, к которому привязан делегат.
        /// </summary>
        public static void executeOnMainThread<T>(MailHandler<T> inMethod, T inTarget, Mail inMail)
        {
            queue.Enqueue(() => inMethod.Method.Invoke(inTarget, new object[] { inMail }));
        }

        public static void executeQueue()
        {
            while (queue.TryDequeue(out Action action))
                action();
        }
    }
}
