// Stand-in for UnityEngine.Events' UnityEvent: the listeners a scene wires, called in order.
using System;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action listeners = () => { };

        public void AddListener(UnityAction call) => listeners += () => call();

        public void RemoveAllListeners() => listeners = () => { };

        public void Invoke() => listeners();
    }

    public class UnityEvent<T0>
    {
        private Action<T0> listeners = _ => { };

        public void AddListener(UnityAction<T0> call) => listeners += arg => call(arg);

        public void Invoke(T0 arg0) => listeners(arg0);
    }
}
