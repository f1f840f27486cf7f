// Part of the Android stand-in device: the app's resources as an Android package would hold them, read from the
// files copied next to the app's dll (Properties/AndroidManifest.xml, Resources/layout, menu, values) and from the
// app's generated Resource class (BaggageReconciliation.Droid.Resource: nested Id, Layout, Menu, ... const ints).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace AndroidHost
{
    internal sealed class AppResources
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        readonly Dictionary<string, Dictionary<int, string>> _namesById = new Dictionary<string, Dictionary<int, string>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Dictionary<string, int>> _idsByName = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        readonly Dictionary<string, string> _colors = new Dictionary<string, string>();
        readonly Dictionary<string, string> _styleParents = new Dictionary<string, string>();

        public Assembly App { get; }
        public string Folder { get; }
        public string PackageName { get; private set; } = "";
        public string VersionName { get; private set; } = "";
        public int VersionCode { get; private set; }
        public string LauncherActivityName { get; private set; }
        public Dictionary<string, bool> ManifestNoHistory { get; } = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        public AppResources(Assembly app)
        {
            App = app;
            Folder = Path.GetDirectoryName(app.Location) ?? ".";
            ReadResourceClass();
            ReadManifest();
            ReadValues();
        }

        void ReadResourceClass()
        {
            Type resource = null;
            try
            {
                resource = App.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
            }
            catch (ReflectionTypeLoadException ex)
            {
                resource = ex.Types.FirstOrDefault(t => t != null && t.Name == "Resource" && t.GetNestedType("Id") != null);
            }
            if (resource == null)
            {
                return;
            }
            foreach (var nested in resource.GetNestedTypes())
            {
                var byId = new Dictionary<int, string>();
                var byName = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (field.FieldType != typeof(int))
                    {
                        continue;
                    }
                    int value = (int)field.GetValue(null);
                    byId[value] = field.Name;
                    byName[field.Name] = value;
                }
                _namesById[nested.Name] = byId;
                _idsByName[nested.Name] = byName;
            }
        }

        void ReadManifest()
        {
            string path = Path.Combine(Folder, "Properties", "AndroidManifest.xml");
            if (!File.Exists(path))
            {
                path = Path.Combine(Folder, "AndroidManifest.xml");
            }
            if (!File.Exists(path))
            {
                return;
            }
            var doc = XDocument.Load(path);
            var manifest = doc.Root;
            PackageName = (string)manifest.Attribute("package") ?? "";
            VersionName = (string)manifest.Attribute(AndroidNs + "versionName") ?? "";
            int.TryParse((string)manifest.Attribute(AndroidNs + "versionCode"), out int code);
            VersionCode = code;
            foreach (var activity in manifest.Descendants("activity"))
            {
                string name = (string)activity.Attribute(AndroidNs + "name");
                if (name == null)
                {
                    continue;
                }
                if ((string)activity.Attribute(AndroidNs + "noHistory") == "true")
                {
                    ManifestNoHistory[ShortName(name)] = true;
                }
                bool launcher = activity.Descendants("category").Any(c => (string)c.Attribute(AndroidNs + "name") == "android.intent.category.LAUNCHER");
                if (launcher)
                {
                    LauncherActivityName = name;
                }
            }
        }

        internal static string ShortName(string name)
        {
            int dot = name.LastIndexOf('.');
            return dot >= 0 ? name.Substring(dot + 1) : name;
        }

        void ReadValues()
        {
            // Only the unqualified values folder is read here. Android also picks qualified
            // folders such as values-fr or values-night by the device configuration, so localized
            // or night strings and colors are not seen.
            string dir = Path.Combine(Folder, "Resources", "values");
            if (!Directory.Exists(dir))
            {
                return;
            }
            foreach (var file in Directory.GetFiles(dir, "*.xml"))
            {
                XDocument doc;
                try
                {
                    doc = XDocument.Load(file);
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (var element in doc.Root.Elements())
                {
                    string name = (string)element.Attribute("name");
                    if (name == null)
                    {
                        continue;
                    }
                    // Only string, color and style entries are kept here; dimen, integer, bool,
                    // array and other value types, which Android resolves, are skipped.
                    switch (element.Name.LocalName)
                    {
                        case "string":
                            // The text is kept as written. Android unescapes sequences such as \n
                            // and \' in string resources, and strips the quotes around quoted
                            // text.
                            _strings[name] = element.Value;
                            break;
                        case "color":
                            _colors[name] = element.Value.Trim();
                            break;
                        case "style":
                            _styleParents[name] = (string)element.Attribute("parent") ?? "";
                            break;
                    }
                }
            }
        }

        /// <summary>Resource name of an int id of the given kind (Id, Layout, Menu, Drawable, ...), or null.</summary>
        public string NameOf(string kind, int id)
        {
            if (_namesById.TryGetValue(kind, out var byId) && byId.TryGetValue(id, out var name))
            {
                return name;
            }
            return null;
        }

        /// <summary>Name of an id in any kind (drawables may come from Drawable or Mipmap).</summary>
        public string NameOfAny(int id, params string[] kinds)
        {
            foreach (var kind in kinds)
            {
                var name = NameOf(kind, id);
                if (name != null)
                {
                    return name;
                }
            }
            return null;
        }

        public int? IdOf(string kind, string name)
        {
            if (_idsByName.TryGetValue(kind, out var byName) && byName.TryGetValue(name, out var id))
            {
                return id;
            }
            return null;
        }

        public string IdName(int id)
        {
            if (id == Android.Resource.Id.Home)
            {
                return "home";
            }
            return NameOf("Id", id);
        }

        public string FilePath(string folder, string name)
        {
            string dir = Path.Combine(Folder, "Resources", folder);
            if (!Directory.Exists(dir))
            {
                return null;
            }
            foreach (var file in Directory.GetFiles(dir))
            {
                if (string.Equals(Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase))
                {
                    return file;
                }
            }
            return null;
        }

        public XElement LoadXml(string kind, string folder, int id)
        {
            string name = NameOf(kind, id);
            if (name == null)
            {
                throw new InvalidOperationException($"Resource {kind} id {id} is not in the app's Resource class");
            }
            string path = FilePath(folder, name);
            if (path == null)
            {
                throw new InvalidOperationException($"Resources/{folder}/{name} is missing next to the app");
            }
            return XDocument.Load(path).Root;
        }

        /// <summary>Turns "@string/x" into the string's text; other values are returned as they are.</summary>
        public string Text(string value)
        {
            if (value != null && value.StartsWith("@string/"))
            {
                string name = value.Substring("@string/".Length);
                // A string name that is not defined gives the bare name in this stub, where an
                // Android build fails on an unresolved @string reference.
                return _strings.TryGetValue(name, out var text) ? text : name;
            }
            return value;
        }

        public string ColorValue(string name)
        {
            return name != null && _colors.TryGetValue(name, out var value) ? value : null;
        }

        /// <summary>Whether a theme shows an action bar (themes whose name or parent says NoActionBar / NoTitle / NoBar do not).</summary>
        public bool ThemeHasActionBar(string theme)
        {
            if (string.IsNullOrEmpty(theme))
            {
                return true;
            }
            string name = theme.Replace("@style/", "");
            // This stub decides by words in the style names, where Android reads the theme's
            // windowActionBar and windowNoTitle attributes. The chain also stops after ten steps
            // and follows only explicit parent attributes, while Android also treats a dotted name
            // such as A.B as inheriting from A.
            for (int depth = 0; depth < 10 && !string.IsNullOrEmpty(name); depth++)
            {
                if (name.Contains("NoActionBar") || name.Contains("NoTitle") || name.Contains("NoBar") || name.Contains("Splash") || name.Contains("FullScreen"))
                {
                    return false;
                }
                if (!_styleParents.TryGetValue(name, out var parent))
                {
                    break;
                }
                name = parent.Replace("@style/", "").Replace("@android:style/", "");
            }
            return true;
        }

        /// <summary>Resolves "@+id/x" / "@id/x" / "@android:id/x" to an int id (new ids not in Resource get negative numbers).</summary>
        public int ResolveId(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return View_NoId;
            }
            int slash = value.IndexOf('/');
            string name = slash >= 0 ? value.Substring(slash + 1) : value;
            if (value.StartsWith("@android:id/"))
            {
                return name == "home" ? Android.Resource.Id.Home : AdHocId(name);
            }
            return IdOf("Id", name) ?? AdHocId(name);
        }

        public const int View_NoId = -1;
        readonly Dictionary<string, int> _adHoc = new Dictionary<string, int>();

        int AdHocId(string name)
        {
            lock (_adHoc)
            {
                if (!_adHoc.TryGetValue(name, out var id))
                {
                    // Ids missing from the Resource class get -1000, -1001 and so on, in the order
                    // they are first asked for. On Android every @+id gets a positive id when the
                    // app is built.
                    id = -1000 - _adHoc.Count;
                    _adHoc[name] = id;
                    if (!_namesById.ContainsKey("Id"))
                    {
                        _namesById["Id"] = new Dictionary<int, string>();
                    }
                    _namesById["Id"][id] = name;
                }
                return id;
            }
        }

        /// <summary>"@layout/x" / "@menu/x" / "@drawable/x" to an int id of that kind.</summary>
        public int? ResolveRef(string value, string kind)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            int slash = value.IndexOf('/');
            string name = slash >= 0 ? value.Substring(slash + 1) : value;
            return IdOf(kind, name);
        }
    }
}
