/*
 * GrandManager builds one shared instance that owns the game's managers and wires them together by
 * reflection. A bean is any object it tracks: each empty field marked [DagonInjection] in a bean
 * is filled with the first other bean of a matching type. A bean is also subscribed to the
 * publisher, either wholesale as an ISubcriber or per method through [Mail] attributes. Attaching
 * and detaching keep the bean list, the injected fields and the publisher's subscriptions in step.
 * Reflection lookups are cached per type, method or field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Evolution.Models;
using Evolution.Observer;
using Evolution.WrapClasses;

namespace Evolution.Managers
{
    public class GrandManager
    {
        private static GrandManager __inst;
        /// <summary>
        /// getInst holds this lock while it builds the instance and attaches every bean, so a
        /// second thread waits until wiring is complete.
        /// </summary>
        private static readonly object Instancelock = new object();

        private Publisher publisher;

        private InventoryManager inventory;

        private ShuttleTaskManager shuttle;

        private EventManager eventManager;

        private IncubatorManager incubator;

        private PauseManager pause;

        private ZooManager zoo;

        private DataService data;

        /// <summary>
        /// The list order matters: injection takes the first matching bean, so an earlier entry
        /// wins over a later one of the same type.
        /// </summary>
        private List<System.Object> beans;

        /// <summary>
        /// Objects already subscribed; attachBeanTo returns early for them, which makes attaching
        /// twice a no-op until the object is detached.
        /// </summary>
        private List<System.Object> subs;

        private Dictionary<System.Object, List<GetterDelegate>> gettersInObject;
        /// <summary>
        /// Each cache is given the reflection lookup it needs for its key type: methods of a type,
        /// Mail attributes of a method, parameters, fields of a type, and DagonInjection attributes
        /// of a field.
        /// </summary>
        private CacheData<Type, MethodInfo[]> methodInType;
        private CacheData<MethodInfo, IEnumerable<Attribute>> customAttributesMailOfMethodInfo;
        private CacheData<MethodInfo, ParameterInfo[]> parametersOfMethodInfo;

        private CacheData<Type, FieldInfo[] > fieldInfoOfType;
        private CacheData<FieldInfo, IEnumerable<Attribute>> customAttributesDagonInjectionOfFieldInfo;
        
        private GrandManager()
        {
            publisher = new Publisher();
            inventory = new InventoryManager();
            shuttle = new ShuttleTaskManager();
            eventManager = new EventManager();
            incubator = new IncubatorManager();
            pause = new PauseManager();
            zoo = new ZooManager();
            music = new MusicManager();
            data = new DataService();
            var inApp = new InAppManager();
            // Purchasing is initialized before the store manager joins the beans.
            inApp.InitializePurchasing();
            // The persistent data held by the data service is registered as a bean of its own, so
            // fields of its type can receive it.
            beans = new List<System.Object> { publisher, inventory, shuttle, eventManager, incubator, pause, zoo, music, data, data.persistentData, new SoundManager(), new BoosterManager(), inApp, new Trophy.TrophyManager(), new Trophy.TrophyRepositories() };
            subs = new List<System.Object>();
            gettersInObject = new Dictionary<System.Object, List<GetterDelegate>>();
            methodInType = new CacheData<Type, MethodInfo[]>(type => type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
            customAttributesMailOfMethodInfo = new CacheData<MethodInfo, IEnumerable<Attribute>>(method => method.GetCustomAttributes<MailAttribute>(true));
            parametersOfMethodInfo = new CacheData<MethodInfo, ParameterInfo[]>(method => method.GetParameters());
            fieldInfoOfType = new CacheData<Type, FieldInfo[]>(getFields);
            customAttributesDagonInjectionOfFieldInfo = new CacheData<FieldInfo, IEnumerable<Attribute>>(field => field.GetCustomAttributes<DagonInjectionAttribute>(true));
        }

        public static GrandManager getInst()
        {
            lock (Instancelock)
            {
                if (__inst == null)
                {
                    __inst = new GrandManager();
                    // the managers get their own beans once all of them exist
                    foreach (System.Object manager in __inst.beans.ToArray())
                        __inst.attachBeanTo(manager);
                }
                return __inst;
            }
        }

        private void addedDelegate(object inObject, GetterDelegate inGetter)
        {
            if (!gettersInObject.TryGetValue(inObject, out List<GetterDelegate> getters))
                gettersInObject[inObject] = getters = new List<GetterDelegate>();
            getters.Add(inGetter);
        }

        /// <summary>
        /// Every static accessor goes through getInst, so the first access anywhere builds and
        /// wires the whole set of managers.
        /// </summary>
        public static IncubatorManager Incubator
        {
            get { return getInst().incubator; }
        }

        public static InventoryManager InventoryManager
        {
            get { return getInst().inventory; }
        }

        public static ShuttleTaskManager ShuttleTaskManager
        {
            get { return getInst().shuttle; }
        }

        public static Publisher Publisher
        {
            get { return getInst().publisher; }
        }

        public static EventManager EventManager
        {
            get { return getInst().eventManager; }
        }

        public static PauseManager PauseManager
        {
            get { return getInst().pause; }
        }

        public static ZooManager ZooManager
        {
            get { return getInst().zoo; }
        }

        /// <summary>
        /// Once a frame: the calls queued for the main thread run, the events count the time, then the
        /// publisher forgets this tick's mail.
        /// </summary>
        public static void tick(float inDeltaTime)
        {
            // Queued main-thread calls run first, so mail sent through sendMailMainThread is
            // published before the events tick and before the publisher's own tick.
            ThreadManager.executeQueue();
            getInst().eventManager.tick(inDeltaTime);
            getInst().publisher.tick();
        }

        public MusicManager music { get; set; }

        public static void attachBean(System.Object inBean)
        {
            getInst().attachBeanTo(inBean);
        }

        public void attachBeanTo(object inBean)
        {
            if (subs.Contains(inBean))
                return;
            // A bean that was detached and is now re-added returns to the end of the list, behind
            // any other bean of its type.
            if (!beans.Contains(inBean))
                beans.Add(inBean);
            // the new bean gets its beans, and the beans that wait for one of its type get it
            foreach (System.Object bean in beans.ToArray())
                setClassInstance(bean, beans);
            subsribe(inBean);
        }

        public static void deattachBean(object inBean)
        {
            getInst().deattachBeanTo(inBean);
        }

        public void deattachBeanTo(System.Object inBean)
        {
            // The steps run in this order because removeClassInstance walks beans while the
            // leaving bean is still in the list. Example: if two beans share a type, the fields
            // that pointed at the removed one are refilled by the loop below with the other.
            unsubsribe(inBean);
            removeClassInstance(inBean, beans);
            beans.Remove(inBean);
            gettersInObject.Remove(inBean);
            // the fields it filled get another bean of its type, where there is one
            foreach (System.Object bean in beans.ToArray())
                setClassInstance(bean, beans);
        }

        /// <summary>
        /// Each empty [DagonInjection] field gets the first bean of its type.
        /// </summary>
        private void setClassInstance(System.Object inBean, List<System.Object> inBeans)
        {
            foreach (FieldInfo field in fieldInfoOfType.get(inBean.GetType()))
            {
                if (!customAttributesDagonInjectionOfFieldInfo.get(field).Any() || field.GetValue(inBean) != null)
                    continue;
                // `bean != inBean` keeps a bean from being injected into itself. A field typed as
                // an interface or base class gets the first bean in list order that implements or
                // derives from it.
                System.Object value = inBeans.FirstOrDefault(bean => bean != inBean && field.FieldType.IsInstanceOfType(bean));
                if (value != null)
                    field.SetValue(inBean, value);
            }
        }

        /// <summary>
        /// The bean's own injected fields are emptied, and so are the fields that were filled with it.
        /// </summary>
        private void removeClassInstance(System.Object inBean, List<System.Object> inBeans)
        {
            // Value-type fields are left as they are; only the references this bean received are
            // cleared.
            foreach (FieldInfo field in fieldInfoOfType.get(inBean.GetType()))
                if (customAttributesDagonInjectionOfFieldInfo.get(field).Any() && !field.FieldType.IsValueType)
                    field.SetValue(inBean, null);
            // The loop still includes the leaving bean, whose injected fields were already cleared
            // just above.
            foreach (System.Object bean in inBeans)
                foreach (FieldInfo field in fieldInfoOfType.get(bean.GetType()))
                    if (customAttributesDagonInjectionOfFieldInfo.get(field).Any() && field.GetValue(bean) == inBean)
                        field.SetValue(bean, null);
        }

        private void subsribe(System.Object inObject)
        {
            subs.Add(inObject);
            // An ISubcriber is registered for every MailEnum member, NONE included, on top of any
            // methods it marks with [Mail].
            if (inObject is ISubcriber subcriber)
                foreach (MailEnum mailName in Enum.GetValues(typeof(MailEnum)))
                    publisher.addSub(mailName, subcriber);
            foreach (MethodInfo method in methodInType.get(inObject.GetType()))
                foreach (MailAttribute mail in customAttributesMailOfMethodInfo.get(method))
                    foreach (MailEnum mailName in mailNames(mail, method))
                    {
                        MethodInfo target = method;
                        // Each mediator is owned by inObject, which lets unsubsribe drop all of
                        // the object's mediators with one call.
                        publisher.addSub(mailName, new Publisher.SubcriberMediator(inMail => invoke(inObject, target, mail, inMail), inObject));
                    }
        }

        private void unsubsribe(System.Object inObject)
        {
            subs.Remove(inObject);
            publisher.removeAllEventMediatorOwner(inObject);
        }

        private static FieldInfo[] getFields(Type inType)
        {
            List<FieldInfo> fields = new List<FieldInfo>();
            // Fields are read one class at a time with DeclaredOnly because GetFields on a derived
            // type does not return the private fields of its base classes; this way private
            // injected fields in a base class are found too.
            for (Type type = inType; type != null; type = type.BaseType)
                fields.AddRange(type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            return fields.ToArray();
        }

        private static IEnumerable<MailEnum> mailNames(MailAttribute inMail, MethodInfo inMethod)
        {
            // An explicit typeMail wins over any name. Example: with no name given, a method
            // ReopenPopups becomes "ReopenPopups", which matches REOPEN_POPUPS once underscores
            // are removed and case is ignored. A name that matches no member yields nothing;
            // otherMails are still yielded.
            if (inMail.typeMail != MailEnum.NONE)
                yield return inMail.typeMail;
            else
            {
                // a name matches the member spelled alike, case and underscores aside
                string name = (inMail.nameMail ?? inMethod.Name).Replace("_", "");
                foreach (string member in Enum.GetNames(typeof(MailEnum)))
                    if (string.Equals(member.Replace("_", ""), name, StringComparison.OrdinalIgnoreCase))
                        yield return (MailEnum)Enum.Parse(typeof(MailEnum), member);
            }
            foreach (MailEnum other in inMail.otherMails)
                yield return other;
        }

        /// <summary>
        /// The mail's data goes to the method's parameters: one value to one parameter, an array
        /// spread over several; defaultData stands in for missing data.
        /// </summary>
        private void invoke(System.Object inObject, MethodInfo inMethod, MailAttribute inAttribute, Mail inMail)
        {
            ParameterInfo[] parameters = parametersOfMethodInfo.get(inMethod);
            object data = inMail.data ?? inAttribute.defaultData;
            object[] args = new object[parameters.Length];
            // An array is spread only when the method has more than one parameter. Example: data
            // {5, "a"} fills (int, string) as 5 and "a", but a single object[] parameter receives
            // the whole array.
            object[] values = parameters.Length > 1 && data is object[] array ? array : new[] { data };
            for (int i = 0; i < parameters.Length; i++)
            {
                // Parameters beyond the supplied values get null here, and the step below turns
                // that into a default.
                object value = i < values.Length ? values[i] : null;
                Type type = parameters[i].ParameterType;
                // A number is turned into the enum member with that value (2 becomes the member
                // whose value is 2) before the type check below.
                if (value != null && type.IsEnum && !type.IsInstanceOfType(value))
                    value = Enum.ToObject(type, value);
                // A value of the wrong type is converted through Convert.ChangeType (a long
                // becomes an int, for example); Convert.ChangeType throws when it cannot convert,
                // such as text that is not a number. A null or non-convertible value falls back to
                // the parameter's declared default, then default(T) for value types, then null.
                if (value == null || !type.IsInstanceOfType(value))
                    value = value is IConvertible && typeof(IConvertible).IsAssignableFrom(type) && !type.IsEnum
                        ? Convert.ChangeType(value, type)
                        : parameters[i].HasDefaultValue ? parameters[i].DefaultValue : type.IsValueType ? Activator.CreateInstance(type) : null;
                args[i] = value;
            }
            inMethod.Invoke(inObject, args);
        }
    }
}
