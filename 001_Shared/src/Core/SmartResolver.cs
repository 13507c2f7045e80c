using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared
{
    /// <summary>
    /// The app-wide registry of singletons, looked up by the type they were registered under.
    /// </summary>
    public static class SmartResolver
    {
        private static readonly Dictionary<Type, object> singletons = new Dictionary<Type, object>();

        /// <summary>
        /// Replaces any earlier registration for the same type.
        /// </summary>
        public static void RegisterSingleton<T>(T instance)
        {
            lock (singletons)
            {
                singletons[typeof(T)] = instance;
            }
        }

        /// <summary>
        /// Returns the registered instance, or default when none is registered.
        /// </summary>
        public static T GetInstance<T>()
        {
            lock (singletons)
            {
                return singletons.TryGetValue(typeof(T), out object instance) ? (T)instance : default(T);
            }
        }

        /// <summary>
        /// Every registered instance that is a T, with the type it was registered under.
        /// </summary>
        public static List<KeyValuePair<Type, T>> GetInstancesOf<T>()
        {
            lock (singletons)
            {
                return singletons.Where(pair => pair.Value is T).Select(pair => new KeyValuePair<Type, T>(pair.Key, (T)pair.Value)).ToList();
            }
        }
    }
}
