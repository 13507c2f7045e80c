// Stand-in for the Android host (a device can't be had here): it plays the device for the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace AndroidStandIn
{
    /// <summary>
    /// The resource ids of the app's Resource classes (Resource.Id, Resource.Layout, Resource.Drawable)
    /// and the folder of the resource files (Resources/ beside the program).
    /// </summary>
    public static class ResourceTable
    {
        private static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        private static readonly Dictionary<string, string> names = new Dictionary<string, string>();
        private static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();

        /// <summary>
        /// On a device resources come packaged in the APK; here they are read from this folder,
        /// which can be reassigned.
        /// </summary>
        public static string Directory { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static int? Id(string kind, string name)
        {
            lock (ids)
            {
                Scan();
                return ids.TryGetValue(kind + "/" + name, out int id) ? id : (int?)null;
            }
        }

        public static string Name(string kind, int id)
        {
            lock (ids)
            {
                Scan();
                return names.TryGetValue(kind + "/" + id, out string name) ? name : null;
            }
        }

        private static void Scan()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(scanned.Add))
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException exception)
                {
                    types = exception.Types.Where(type => type != null).ToArray();
                }
                foreach (Type kind in types.Where(type => type.DeclaringType?.Name == "Resource"))
                {
                    foreach (FieldInfo field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(field => field.IsLiteral && field.FieldType == typeof(int)))
                    {
                        int id = (int)field.GetRawConstantValue();
                        ids[kind.Name + "/" + field.Name] = id;
                        names[kind.Name + "/" + id] = field.Name;
                    }
                }
            }
        }
    }
}
