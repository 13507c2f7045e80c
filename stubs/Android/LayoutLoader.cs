// Stand-in for the Android host (a device can't be had here): it plays the device for the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace AndroidStandIn
{
    /// <summary>
    /// Builds views from the layout XML in Resources/layout: the element name gives the view type
    /// (its last part, among the loaded View classes), @+id/x gives Resource.Id.x, and
    /// &lt;include layout="@layout/x"&gt; inflates another layout in place.
    /// </summary>
    public static class LayoutLoader
    {
        private static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        public static View Inflate(Context context, int layoutId)
        {
            string name = ResourceTable.Name("Layout", layoutId);
            string file = Path.Combine(ResourceTable.Directory, "layout", name + ".xml");
            if (name == null || !File.Exists(file))
            {
                throw new FileNotFoundException($"Resources$NotFoundException: layout {layoutId}");
            }
            return Build(context, XDocument.Load(file).Root);
        }

        private static View Build(Context context, XElement element)
        {
            if (element.Name.LocalName == "include")
            {
                // The include tag's own attributes are ignored here; Android applies its id and
                // layout params to the included root.
                string layout = ((string)element.Attribute("layout")).Substring("@layout/".Length);
                return Inflate(context, ResourceTable.Id("Layout", layout) ?? 0);
            }
            string typeName = element.Name.LocalName.Split('.').Last();
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(SafeTypes)
                .FirstOrDefault(t => t.Name == typeName && typeof(View).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("InflateException: no view class " + element.Name.LocalName);
            View view = (View)Activator.CreateInstance(type, context);

            string id = (string)element.Attribute(android + "id");
            if (id != null)
            {
                view.Id = ResourceTable.Id("Id", id.Substring(id.IndexOf('/') + 1)) ?? 0;
            }
            string visibility = (string)element.Attribute(android + "visibility");
            if (visibility != null)
            {
                view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), visibility, true);
            }
            // Only id, visibility and text are read here, and text is taken literally; Android
            // also resolves @string references and applies the other attributes.
            if (view is TextView textView)
            {
                textView.Text = (string)element.Attribute(android + "text");
            }
            foreach (XElement child in element.Elements())
            {
                ((ViewGroup)view).AddView(Build(context, child));
            }
            return view;
        }

        private static IEnumerable<Type> SafeTypes(System.Reflection.Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException exception)
            {
                return exception.Types.Where(type => type != null);
            }
        }
    }
}
