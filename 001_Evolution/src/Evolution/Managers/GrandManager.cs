using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Evolution.Models;
using Evolution.Observer;
using Evolution.WrapClasses;

namespace Evolution.Managers
{
    /// <summary>
    /// Central hub that exposes the game's managers through static properties and wires "beans"
    /// into objects through reflection.
    /// </summary>
    public class GrandManager
    {
        private static GrandManager __inst;
        /// <summary>
        /// Lock object for guarding creation of the single __inst instance.
        /// </summary>
        private static readonly object Instancelock;

        private Publisher publisher;

        private InventoryManager inventory;

        private ShuttleTaskManager shuttle;

        private EventManager eventManager;

        private IncubatorManager incubator;

        private PauseManager pause;

        private ZooManager zoo;

        /// <summary>
        /// Objects registered through attachBean, kept separately from the subscribers in subs.
        /// </summary>
        private List<System.Object> beans;

        private List<System.Object> subs;

        /// <summary>
        /// Getter delegates grouped by owning object so they can be removed when that object is
        /// detached.
        /// </summary>
        private Dictionary<System.Object, List<GetterDelegate>> gettersInObject;
        /// <summary>
        /// Reflection results are cached per Type, MethodInfo or FieldInfo so repeated attach and
        /// detach calls reuse them.
        /// </summary>
        private CacheData<Type, MethodInfo[]> methodInType;
        /// <summary>
        /// The leading "с" in this name and the one below is not the Latin letter c, so searches
        /// typed with a Latin c will not find them.
        /// </summary>
        private CacheData<MethodInfo, IEnumerable<Attribute>> сustomAttributesMailOfMethodInfo;
        private CacheData<MethodInfo, ParameterInfo[]> parametersOfMethodInfo;

        private CacheData<Type, FieldInfo[] > fieldInfoOfType;
        private CacheData<FieldInfo, IEnumerable<Attribute>> сustomAttributesDagonInjectionOfMethodInfo;
        
        public static GrandManager getInst()
        {
            return default(GrandManager);
        }

        private void addedDelegate(object inObject, GetterDelegate inGetter)
        {
        }

        public static IncubatorManager Incubator
        {
            get { return default(IncubatorManager); }
        }

        public static InventoryManager InventoryManager
        {
            get { return default(InventoryManager); }
        }

        public static ShuttleTaskManager ShuttleTaskManager
        {
            get { return default(ShuttleTaskManager); }
        }

        public static Publisher Publisher
        {
            get { return default(Publisher); }
        }

        public static EventManager EventManager
        {
            get { return default(EventManager); }
        }

        public static PauseManager PauseManager
        {
            get { return default(PauseManager); }
        }

        public static ZooManager ZooManager
        {
            get { return default(ZooManager); }
        }

        public static void tick(float inDeltaTime)
        {
        }

        public MusicManager music { get; set; }

        /// <summary>
        /// Static entry point. The instance form, attachBeanTo, targets a single object.
        /// </summary>
        public static void attachBean(System.Object inBean)
        {
        }

        public void attachBeanTo(object inMonoBehaviour)
        {
        }

        /// <summary>
        /// Counterpart of attachBean. Each attached bean needs a matching detach.
        /// </summary>
        public static void deattachBean(object inBean)
        {
        }

        public void deattachBeanTo(System.Object inMonoBehaviour)
        {
        }

        private void setClassInstance(object inMonoBehaviour)
        {
        }

        private void setClassInstance(System.Object inMonoBehaviour, List<System.Object> inBeans)
        {
        }

        private void removeClassInstance(System.Object inMonoBehaviour, List<System.Object> inBeans)
        {
        }

        private void subsribe(System.Object inObject)
        {
        }

        private void unsubsribe(System.Object inObject)
        {
        }
    }
}
