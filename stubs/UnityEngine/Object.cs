// Stand-in for the Unity engine: objects, components, the scene's hierarchy and the scripts' lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public enum Space
    {
        World,
        Self
    }

    public partial class Object
    {
        private static int nextInstanceId;

        private int instanceId = ++nextInstanceId;

        internal bool isDestroyed;

        public virtual string name { get; set; }

        public int GetInstanceID()
        {
            return instanceId;
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null)
            {
                return false;
            }
            return this == o;
        }

        public override int GetHashCode()
        {
            return instanceId;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        private static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.isDestroyed;
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x);
            bool yNull = IsNull(y);
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj))
            {
                FrameDriver.ScheduleDestroy(obj, t);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj))
            {
                obj.DestroyNow();
            }
        }

        internal virtual void DestroyNow()
        {
            isDestroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component)
            {
                go = ((Component)target).gameObject;
            }
            if (go != null)
            {
                // This marks the root of whatever hierarchy the object sits in. Unity applies
                // DontDestroyOnLoad only to root GameObjects and logs a warning for an object that
                // has a parent.
                go.transform.root.gameObject.dontDestroyOnLoad = true;
            }
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Instantiate((Object)original, parent);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        public static Object Instantiate(Object original)
        {
            return Instantiate(original, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The clone is registered and woken before its position and rotation are set. Its
            // Awake and OnEnable therefore see the original's transform values. Unity applies the
            // given position and rotation before Awake runs.
            Object clone = Instantiate(original, null);
            Transform t = clone is GameObject ? ((GameObject)clone).transform : (clone as Component)?.transform;
            if (t != null)
            {
                t.position = position;
                t.rotation = rotation;
            }
            return clone;
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject go = original as GameObject;
            Component component = original as Component;
            if (go == null && component == null)
            {
                // This is a shallow MemberwiseClone: it copies every field, non-serialized ones
                // too, shares nested objects with the original and sends no Awake or OnEnable.
                // Unity copies such an object through serialization and, for a ScriptableObject,
                // calls Awake and OnEnable on the copy.
                Object copy = (Object)original.MemberwiseClone();
                copy.instanceId = ++nextInstanceId;
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = Cloner.Clone(go ?? component.gameObject, map);
            root.name = (go ?? component.gameObject).name + "(Clone)";
            root.transform.AttachTo(parent);
            root.Register();
            return go != null ? root : map[component];
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            // Only components of active registered objects are searched, so
            // FindObjectOfType<GameObject>() always gives null here. Unity returns an active
            // GameObject for that call.
            foreach (var go in FrameDriver.gameObjects.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    T found = go.GetComponent<T>();
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Copies a hierarchy as Unity's serializer does: serialized fields are copied, references to
    /// objects inside the copied hierarchy are pointed at their copies, other fields keep the
    /// values their constructor gives.
    /// </summary>
    internal static class Cloner
    {
        internal static GameObject Clone(GameObject original, Dictionary<Object, Object> map)
        {
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneObjects(original, null, map, pairs);
            foreach (var pair in pairs)
            {
                CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map);
            }
            return root;
        }

        private static GameObject CloneObjects(GameObject original, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(original.name, false);
            go.activeSelfValue = original.activeSelf;
            go.tag = original.tag;
            go.layer = original.layer;
            map[original] = go;
            Transform t = go.transform;
            Transform source = original.transform;
            map[source] = t;
            t.localPosition = source.localPosition;
            t.localRotation = source.localRotation;
            t.localScale = source.localScale;
            if (parent != null)
            {
                t.AttachTo(parent);
            }
            foreach (var c in original.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObject = go;
                go.components.Add(copy);
                if (c is Behaviour)
                {
                    ((Behaviour)copy).enabledValue = ((Behaviour)c).enabledValue;
                }
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in source)
            {
                CloneObjects(child.gameObject, t, map, pairs);
            }
            return go;
        }

        private static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map)
        {
            for (Type t = type; t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
            {
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((field.Attributes & FieldAttributes.NotSerialized) != 0 || field.IsInitOnly || !(field.IsPublic || field.IsDefined(typeof(SerializeField), false)))
                    {
                        continue;
                    }
                    object value;
                    if (TryCopy(field.GetValue(from), field.FieldType, map, out value))
                    {
                        field.SetValue(to, value);
                    }
                }
            }
        }

        private static bool IsSerializedClass(Type type)
        {
            return type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(type)
                && type.Assembly != typeof(object).Assembly && !type.IsGenericType;
        }

        private static bool TryCopy(object value, Type type, Dictionary<Object, Object> map, out object copy)
        {
            copy = value;
            if (typeof(Object).IsAssignableFrom(type))
            {
                Object mapped;
                if (value != null && map.TryGetValue((Object)value, out mapped))
                {
                    copy = mapped;
                }
                return true;
            }
            // Any value type is copied as is here, whether or not it is marked Serializable. Unity
            // serializes only serializable structs and its own built-in value types, so other
            // struct fields keep the value their constructor gives.
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type.IsValueType)
            {
                return true;
            }
            // Nested containers such as int[][] or List<List<int>> are copied element by element
            // here. Unity does not serialize nested arrays or lists, so in Unity such fields keep
            // their constructed values.
            if (type.IsArray && type.GetArrayRank() == 1)
            {
                if (value == null)
                {
                    return true;
                }
                var source = (Array)value;
                var array = Array.CreateInstance(type.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    object item;
                    if (!TryCopy(source.GetValue(i), type.GetElementType(), map, out item))
                    {
                        return false;
                    }
                    array.SetValue(item, i);
                }
                copy = array;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                if (value == null)
                {
                    return true;
                }
                Type itemType = type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(type);
                foreach (var element in (IList)value)
                {
                    object item;
                    if (!TryCopy(element, itemType, map, out item))
                    {
                        return false;
                    }
                    list.Add(item);
                }
                copy = list;
                return true;
            }
            if (IsSerializedClass(type))
            {
                // A null field stays null in the copy here. Unity's serializer has no null for
                // such custom classes and gives the copy a new instance.
                if (value == null)
                {
                    return true;
                }
                // The copy is built from the value's runtime type. Unity serializes such a field
                // by its declared type, so a subclass instance comes back as the declared class.
                copy = Activator.CreateInstance(value.GetType(), true);
                CopyFields(value, copy, value.GetType(), map);
                return true;
            }
            return false;
        }
    }

    public partial class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        internal bool activeSelfValue = true;

        internal bool dontDestroyOnLoad;

        private readonly Transform transformValue;

        public string tag { get; set; }

        public int layer { get; set; }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (var type in components)
            {
                AddComponent(type);
            }
        }

        internal GameObject(string name, bool register)
        {
            this.name = name;
            tag = "Untagged";
            transformValue = new Transform();
            transformValue.gameObject = this;
            components.Add(transformValue);
            if (register)
            {
                FrameDriver.gameObjects.Add(this);
            }
        }

        /// <summary>
        /// Adds a cloned hierarchy to the scene and wakes what is active in it.
        /// </summary>
        internal void Register()
        {
            foreach (var go in transform.Subtree())
            {
                FrameDriver.gameObjects.Add(go);
            }
            if (activeInHierarchy)
            {
                Activate(this);
            }
        }

        public Transform transform
        {
            get { return transformValue; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return activeSelfValue; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (isDestroyed || !activeSelfValue)
                {
                    return false;
                }
                Transform parent = transformValue.parent;
                return ReferenceEquals(parent, null) || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value || isDestroyed)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            activeSelfValue = value;
            bool nowActive = activeInHierarchy;
            if (!wasActive && nowActive)
            {
                Activate(this);
            }
            else if (wasActive && !nowActive)
            {
                Deactivate(this);
            }
        }

        /// <summary>
        /// Wakes each script of a hierarchy that has just become active: Awake the first time, then
        /// OnEnable for the enabled ones.
        /// </summary>
        internal static void Activate(GameObject go)
        {
            foreach (var c in go.components.ToArray())
            {
                if (go.activeInHierarchy && c is Behaviour && !c.isDestroyed)
                {
                    ((Behaviour)c).Wake();
                }
            }
            foreach (Transform child in go.transform)
            {
                if (child.gameObject.activeSelf && go.activeInHierarchy)
                {
                    Activate(child.gameObject);
                }
            }
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Transform child in go.transform)
            {
                if (child.gameObject.activeSelf)
                {
                    Deactivate(child.gameObject);
                }
            }
            foreach (var c in go.components.ToArray())
            {
                if (c is Behaviour)
                {
                    ((Behaviour)c).Sleep();
                }
            }
        }

        public static GameObject Find(string name)
        {
            string[] path = name.Trim('/').Split('/');
            foreach (var go in FrameDriver.gameObjects.ToArray())
            {
                if (go.name != path[0] || !go.activeInHierarchy || (name.StartsWith("/") && !ReferenceEquals(go.transform.parent, null)))
                {
                    continue;
                }
                if (path.Length == 1)
                {
                    return go;
                }
                Transform found = go.transform.Find(name.Trim('/').Substring(path[0].Length + 1));
                if (found != null && found.gameObject.activeInHierarchy)
                {
                    return found.gameObject;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform))
            {
                return null;
            }
            var component = (Component)Activator.CreateInstance(componentType, true);
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy && component is Behaviour)
            {
                ((Behaviour)component).Wake();
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (var c in components)
            {
                if (c.GetType().Name == type)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (var c in components)
            {
                if (c is T)
                {
                    list.Add((T)(object)c);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] found = GetComponentsInChildren<T>(includeInactive);
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            foreach (var go in transform.Subtree())
            {
                if (includeInactive || go.activeInHierarchy)
                {
                    list.AddRange(go.GetComponents<T>());
                }
            }
            return list.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            // Inactive parents are searched as well here. Unity's GetComponentInParent() without
            // includeInactive returns components only from active GameObjects.
            for (Transform t = transform; !ReferenceEquals(t, null); t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        /// <summary>
        /// Calls the named method on every script of this object; an inactive object gets no
        /// message.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            bool received = false;
            foreach (var c in components.ToArray())
            {
                if (c is MonoBehaviour && !c.isDestroyed)
                {
                    received |= ((MonoBehaviour)c).Receive(methodName, value);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal override void DestroyNow()
        {
            if (isDestroyed)
            {
                return;
            }
            foreach (Transform child in transform)
            {
                child.gameObject.DestroyNow();
            }
            foreach (var c in components.ToArray())
            {
                if (!(c is Transform))
                {
                    c.DestroyNow();
                }
            }
            transform.AttachTo(null);
            isDestroyed = true;
            transform.isDestroyed = true;
            FrameDriver.gameObjects.Remove(this);
        }
    }

    public partial class Component : Object
    {
        internal GameObject gameObjectValue;

        public GameObject gameObject
        {
            get { return gameObjectValue; }
            internal set { gameObjectValue = value; }
        }

        public Transform transform
        {
            get { return gameObjectValue.transform; }
        }

        public override string name
        {
            get { return gameObjectValue == null ? null : gameObjectValue.name; }
            set { gameObjectValue.name = value; }
        }

        public string tag
        {
            get { return gameObjectValue.tag; }
            set { gameObjectValue.tag = value; }
        }

        public T GetComponent<T>()
        {
            return gameObjectValue.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObjectValue.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return gameObjectValue.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObjectValue.GetComponentInChildren<T>();
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return gameObjectValue.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObjectValue.GetComponentsInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return gameObjectValue.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return gameObjectValue.GetComponentInParent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObjectValue.CompareTag(tag);
        }

        public void SendMessage(string methodName)
        {
            gameObjectValue.SendMessage(methodName);
        }

        public void SendMessage(string methodName, object value)
        {
            gameObjectValue.SendMessage(methodName, value);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            gameObjectValue.SendMessage(methodName, value, options);
        }

        internal override void DestroyNow()
        {
            if (isDestroyed)
            {
                return;
            }
            if (this is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + name + "'.");
                return;
            }
            if (this is Behaviour)
            {
                ((Behaviour)this).Sleep();
                ((Behaviour)this).SendDestroy();
            }
            isDestroyed = true;
            gameObjectValue.components.Remove(this);
        }
    }

    public partial class Behaviour : Component
    {
        internal bool enabledValue = true;

        internal bool awake;

        internal bool enabledCalled;

        internal bool started;

        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue == value)
                {
                    return;
                }
                enabledValue = value;
                if (awake && !isDestroyed && gameObject.activeInHierarchy)
                {
                    if (value)
                    {
                        Enable();
                    }
                    else
                    {
                        Sleep();
                    }
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return !isDestroyed && enabledValue && gameObject.activeInHierarchy; }
        }

        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                Send("Awake");
            }
            if (enabledValue && !isDestroyed && gameObject.activeInHierarchy)
            {
                Enable();
            }
        }

        private void Enable()
        {
            if (!enabledCalled)
            {
                enabledCalled = true;
                Send("OnEnable");
            }
        }

        internal void Sleep()
        {
            if (enabledCalled)
            {
                enabledCalled = false;
                Send("OnDisable");
            }
            if (this is MonoBehaviour && !gameObject.activeInHierarchy)
            {
                ((MonoBehaviour)this).StopAllCoroutines();
            }
        }

        internal void SendDestroy()
        {
            if (awake)
            {
                Send("OnDestroy");
            }
            if (this is MonoBehaviour)
            {
                ((MonoBehaviour)this).StopAllCoroutines();
            }
        }

        internal virtual object Send(string message)
        {
            return null;
        }
    }

    public partial class MonoBehaviour : Behaviour
    {
        private static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> messages = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        internal static MethodInfo FindMessage(Type type, string name)
        {
            var key = new KeyValuePair<Type, string>(type, name);
            MethodInfo method;
            lock (messages)
            {
                if (messages.TryGetValue(key, out method))
                {
                    return method;
                }
                for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
                        {
                            method = m;
                            if (m.GetParameters().Length == 0)
                            {
                                break;
                            }
                        }
                    }
                }
                messages[key] = method;
            }
            return method;
        }

        internal override object Send(string message)
        {
            object result = Invoke(FindMessage(GetType(), message), null);
            if (message == "Start" && result is IEnumerator)
            {
                StartCoroutine((IEnumerator)result);
            }
            return result;
        }

        internal bool Receive(string message, object value)
        {
            MethodInfo method = FindMessage(GetType(), message);
            if (method == null)
            {
                return false;
            }
            Invoke(method, value);
            return true;
        }

        private object Invoke(MethodInfo method, object value)
        {
            if (method == null)
            {
                return null;
            }
            try
            {
                var parameters = method.GetParameters();
                object[] args = null;
                if (parameters.Length == 1)
                {
                    Type type = parameters[0].ParameterType;
                    args = new[] { value != null || !type.IsValueType ? value : Activator.CreateInstance(type) };
                }
                return method.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            return null;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (isDestroyed || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var coroutine = new Coroutine(this, routine);
            FrameDriver.coroutines.Add(coroutine);
            coroutine.Run();
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                routine.Finish();
            }
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var c in FrameDriver.coroutines.ToArray())
            {
                if (c.owner == this && c.routine == routine)
                {
                    c.Finish();
                }
            }
        }

        public void StopAllCoroutines()
        {
            foreach (var c in FrameDriver.coroutines.ToArray())
            {
                if (c.owner == (object)this)
                {
                    c.Finish();
                }
            }
        }
    }

    public partial class Transform : Component, IEnumerable
    {
        private Transform parentValue;

        private readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = Vector3.one;

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return parentValue; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get { return ReferenceEquals(parentValue, null) ? this : parentValue.root; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        internal List<GameObject> Subtree()
        {
            var list = new List<GameObject> { gameObject };
            foreach (var child in children)
            {
                list.AddRange(child.Subtree());
            }
            return list;
        }

        public Transform Find(string n)
        {
            Transform current = this;
            foreach (var part in n.Split('/'))
            {
                Transform next = null;
                foreach (var child in current.children)
                {
                    if (child.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                current = next;
            }
            return current;
        }

        public bool IsChildOf(Transform parent)
        {
            for (Transform t = this; !ReferenceEquals(t, null); t = t.parentValue)
            {
                if (t == parent)
                {
                    return true;
                }
            }
            return false;
        }

        internal void AttachTo(Transform newParent)
        {
            if (!ReferenceEquals(parentValue, null))
            {
                parentValue.children.Remove(this);
            }
            parentValue = newParent;
            if (!ReferenceEquals(newParent, null))
            {
                newParent.children.Add(this);
            }
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentValue || (p != null && p.IsChildOf(this)))
            {
                return;
            }
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            AttachTo(p);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                Vector3 parentScale = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
            }
            bool nowActive = gameObject.activeInHierarchy;
            if (!wasActive && nowActive)
            {
                GameObject.Activate(gameObject);
            }
            else if (wasActive && !nowActive)
            {
                GameObject.Deactivate(gameObject);
            }
        }

        private static float Divide(float a, float b)
        {
            return b == 0 ? 0 : a / b;
        }

        public Vector3 position
        {
            get { return parentValue == null ? localPosition : parentValue.TransformPoint(localPosition); }
            set { localPosition = parentValue == null ? value : parentValue.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentValue == null ? localRotation : parentValue.rotation * localRotation; }
            set { localRotation = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return parentValue == null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale); }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            return position + rotation * Vector3.Scale(lossyScale, p);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (p - position);
            Vector3 scale = lossyScale;
            return new Vector3(Divide(local.x, scale.x), Divide(local.y, scale.y), Divide(local.z, scale.z));
        }

        public void Rotate(Vector3 eulers)
        {
            Rotate(eulers, Space.Self);
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion turn = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self)
            {
                localRotation = localRotation * turn;
            }
            else
            {
                rotation = turn * rotation;
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        public void LookAt(Vector3 worldPosition)
        {
            rotation = Quaternion.LookRotation(worldPosition - position);
        }
    }

    public partial class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            // This only constructs the object; Unity's CreateInstance also calls Awake and
            // OnEnable on the new instance.
            return (T)Activator.CreateInstance(typeof(T), true);
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            return (ScriptableObject)Activator.CreateInstance(type, true);
        }
    }
}
