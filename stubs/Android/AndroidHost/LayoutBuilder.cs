// Part of the Android stand-in device: inflates the app's Resources/layout/*.axml and Resources/menu/*.xml into
// the stand-in's views and menus. Element names map to the stand-in's widgets or to the app's own views (by full
// type name, case-insensitive); android:id="@+id/name" resolves through the app's Resource.Id class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    internal static class LayoutBuilder
    {
        static readonly XNamespace AppNs = "http://schemas.android.com/apk/res-auto";

        static readonly Dictionary<string, Type> Known = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            ["View"] = typeof(View),
            ["ViewGroup"] = typeof(ViewGroup),
            ["TextView"] = typeof(TextView),
            ["EditText"] = typeof(EditText),
            ["AutoCompleteTextView"] = typeof(EditText),
            ["Button"] = typeof(Button),
            ["ImageView"] = typeof(ImageView),
            ["ImageButton"] = typeof(ImageView),
            ["ProgressBar"] = typeof(ProgressBar),
            ["RelativeLayout"] = typeof(RelativeLayout),
            ["ListView"] = typeof(ListView),
            ["ExpandableListView"] = typeof(ExpandableListView),
            ["Spinner"] = typeof(Spinner),
            ["Switch"] = typeof(Switch),
            ["CheckBox"] = typeof(CompoundButton),
            ["ToggleButton"] = typeof(CompoundButton),
            ["RadioButton"] = typeof(CompoundButton),
            ["SearchView"] = typeof(SearchView),
            ["android.support.v7.widget.SearchView"] = typeof(SearchView),
            ["android.support.v7.widget.SwitchCompat"] = typeof(Switch),
            ["android.support.v7.widget.AppCompatTextView"] = typeof(TextView),
            ["android.support.v7.widget.AppCompatEditText"] = typeof(EditText),
            ["android.support.v7.widget.AppCompatButton"] = typeof(Button),
            ["android.support.v7.widget.AppCompatImageView"] = typeof(ImageView),
            ["android.support.v4.widget.DrawerLayout"] = typeof(Android.Support.V4.Widget.DrawerLayout),
            ["android.support.v4.widget.SwipeRefreshLayout"] = typeof(Android.Support.V4.Widget.SwipeRefreshLayout),
            ["android.support.v4.view.ViewPager"] = typeof(Android.Support.V4.View.ViewPager),
            ["android.support.design.widget.NavigationView"] = typeof(NavigationView),
            ["android.support.design.widget.TextInputLayout"] = typeof(TextInputLayout),
            ["android.support.design.widget.TextInputEditText"] = typeof(EditText),
            ["android.support.design.widget.TabLayout"] = typeof(TabLayout),
        };

        static Device Dev => Device.Current;

        public static View Inflate(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            var xml = Dev.Res.LoadXml("Layout", "layout", resource);
            if (xml.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                {
                    // Android's LayoutInflater throws InflateException here; this stub throws
                    // InvalidOperationException instead, so a catch written for InflateException
                    // will not catch it.
                    throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                }
                BuildChildren(context, xml, root);
                return root;
            }
            var view = Build(context, xml);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        static void BuildChildren(Context context, XElement element, ViewGroup parent)
        {
            foreach (var child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (name == "include")
                {
                    int? layout = Dev.Res.ResolveRef((string)child.Attribute("layout"), "Layout");
                    if (layout == null)
                    {
                        continue;
                    }
                    // Android adds the children of an included <merge> layout straight into the
                    // parent. Here Inflate is called with attachToRoot false, so including a
                    // layout whose root is <merge> throws instead.
                    var included = Inflate(context, layout.Value, parent, false);
                    if (included != parent)
                    {
                        // Android uses the include's layout_width and layout_height only when both
                        // are present. Here ParseSize keeps the included view's own size for an
                        // absent one, so a single attribute on <include> still overrides that one
                        // dimension.
                        ApplyCommon(included, child);
                        parent.AddView(included);
                    }
                    continue;
                }
                // Android gives the parent focus for <requestFocus /> and sets a keyed tag on it
                // for <tag />. This stub skips both elements, so no view takes focus and no tag is
                // set.
                if (name == "requestFocus" || name == "tag")
                {
                    continue;
                }
                var view = Build(context, child);
                if (parent != null)
                {
                    parent.AddView(view);
                }
            }
        }

        static View Build(Context context, XElement element)
        {
            if (element.Name.LocalName == "merge")
            {
                throw new InvalidOperationException("<merge /> must be the root of a layout");
            }
            var type = ResolveType(element.Name.LocalName);
            var attrs = new XmlAttributeSet(element);
            View view = Create(type, context, attrs);
            ApplyCommon(view, element);
            Apply(view, element);
            if (view is ViewGroup group)
            {
                BuildChildren(context, element, group);
            }
            return view;
        }

        static View Create(Type type, Context context, IAttributeSet attrs)
        {
            var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            try
            {
                if (withAttrs != null)
                {
                    return (View)withAttrs.Invoke(new object[] { context, attrs });
                }
                var plain = type.GetConstructor(new[] { typeof(Context) });
                if (plain != null)
                {
                    return (View)plain.Invoke(new object[] { context });
                }
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
            throw new InvalidOperationException($"Error inflating class {type.FullName}: it needs a constructor (Context, IAttributeSet) or (Context)");
        }

        static Type ResolveType(string name)
        {
            if (Known.TryGetValue(name, out var known))
            {
                return known;
            }
            var types = AppViewTypes();
            var byFullName = types.FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase));
            if (byFullName != null)
            {
                return byFullName;
            }
            string simple = name.Substring(name.LastIndexOf('.') + 1);
            if (name.Contains('.'))
            {
                var bySimpleName = types.Where(t => string.Equals(t.Name, simple, StringComparison.OrdinalIgnoreCase)).ToList();
                if (bySimpleName.Count == 1)
                {
                    return bySimpleName[0];
                }
            }
            // Layouts this stand-in has no class for (LinearLayout, FrameLayout, ScrollView, ...) just hold their children.
            return typeof(ViewGroup);
        }

        static List<Type> _appViewTypes;

        static List<Type> AppViewTypes()
        {
            if (_appViewTypes == null)
            {
                Type[] types;
                try
                {
                    types = Dev.Res.App.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                _appViewTypes = types.Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            }
            return _appViewTypes;
        }

        static string Attr(XElement element, string name)
        {
            return (string)element.Attribute(AppResources.AndroidNs + name);
        }

        static int ParseSize(string value, int otherwise)
        {
            switch (value)
            {
                case "match_parent":
                case "fill_parent":
                    return ViewGroup.LayoutParams.MatchParent;
                case "wrap_content":
                    return ViewGroup.LayoutParams.WrapContent;
                case null:
                    return otherwise;
            }
            var digits = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            // Units are ignored and no density scaling is done. For example, "16dp" and "16sp"
            // both give 16 here, where Android converts them to pixels for the screen's density.
            return double.TryParse(digits, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double size) ? (int)size : otherwise;
        }

        static void ApplyCommon(View view, XElement element)
        {
            view.ElementName = element.Name.LocalName;
            view.LayoutParameters = new ViewGroup.LayoutParams(ParseSize(Attr(element, "layout_width"), view.LayoutParameters.Width), ParseSize(Attr(element, "layout_height"), view.LayoutParameters.Height));
            var id = Attr(element, "id");
            if (id != null)
            {
                view.Id = Dev.Res.ResolveId(id);
            }
            switch (Attr(element, "visibility"))
            {
                case "invisible":
                    view.Visibility = ViewStates.Invisible;
                    break;
                case "gone":
                    view.Visibility = ViewStates.Gone;
                    break;
                case "visible":
                    view.Visibility = ViewStates.Visible;
                    break;
            }
        }

        static void Apply(View view, XElement element)
        {
            if (Attr(element, "enabled") == "false")
            {
                view.Enabled = false;
            }
            if (Attr(element, "clickable") == "true")
            {
                view.Clickable = true;
            }
            if (float.TryParse(Attr(element, "alpha"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float alpha))
            {
                view.Alpha = alpha;
            }
            var background = Attr(element, "background");
            if (background != null && background.StartsWith("@"))
            {
                view.BackgroundName = background.Substring(background.IndexOf('/') + 1);
            }
            if (view is TextView text)
            {
                var value = Attr(element, "text");
                if (value != null)
                {
                    text.Text = Dev.Res.Text(value);
                }
                var hint = Attr(element, "hint");
                if (hint != null)
                {
                    text.Hint = Dev.Res.Text(hint);
                }
            }
            if (view is EditText edit)
            {
                var inputType = Attr(element, "inputType");
                if (inputType != null)
                {
                    edit.InputType = ParseInputType(inputType);
                }
                if (int.TryParse(Attr(element, "maxLength"), out int maxLength))
                {
                    edit.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(maxLength) });
                }
            }
            if (view is CompoundButton compound && Attr(element, "checked") == "true")
            {
                compound.Checked = true;
            }
            if (view is ImageView image)
            {
                var src = Attr(element, "src") ?? (string)element.Attribute(AppNs + "srcCompat");
                if (src != null && src.StartsWith("@"))
                {
                    image.ImageName = src.Substring(src.IndexOf('/') + 1);
                }
            }
            if (view is ProgressBar progress)
            {
                if (int.TryParse(Attr(element, "max"), out int max))
                {
                    progress.Max = max;
                }
                if (int.TryParse(Attr(element, "progress"), out int value))
                {
                    progress.Progress = value;
                }
            }
            if (view is TextInputLayout layout)
            {
                layout.Hint = Dev.Res.Text(Attr(element, "hint"));
            }
            if (view is NavigationView navigation)
            {
                int? menu = Dev.Res.ResolveRef((string)element.Attribute(AppNs + "menu"), "Menu");
                if (menu != null)
                {
                    InflateMenu(menu.Value, navigation.NavigationMenu);
                }
                int? header = Dev.Res.ResolveRef((string)element.Attribute(AppNs + "headerLayout"), "Layout");
                if (header != null)
                {
                    navigation.InflateHeaderView(header.Value);
                }
            }
        }

        static InputTypes ParseInputType(string value)
        {
            InputTypes result = InputTypes.Null;
            foreach (var part in value.Split('|'))
            {
                switch (part.Trim())
                {
                    case "text": result |= InputTypes.ClassText; break;
                    case "textCapCharacters": result |= InputTypes.ClassText | InputTypes.TextFlagCapCharacters; break;
                    case "textPassword": result |= InputTypes.ClassText | InputTypes.TextVariationPassword; break;
                    case "textVisiblePassword": result |= InputTypes.ClassText | InputTypes.TextVariationVisiblePassword; break;
                    case "number": result |= InputTypes.ClassNumber; break;
                    case "numberDecimal": result |= InputTypes.ClassNumber | InputTypes.NumberFlagDecimal; break;
                    case "numberPassword": result |= InputTypes.ClassNumber | InputTypes.NumberVariationPassword; break;
                    case "phone": result |= InputTypes.ClassPhone; break;
                    // Any value not listed, such as textEmailAddress or date, gives only ClassText
                    // here. Android would add the matching variation bits for textEmailAddress,
                    // and use ClassDatetime for date.
                    default: result |= InputTypes.ClassText; break;
                }
            }
            return result;
        }

        public static void InflateMenu(int menuRes, Menu menu)
        {
            var xml = Dev.Res.LoadXml("Menu", "menu", menuRes);
            // Descendants also collects the items of nested <menu> submenus into this one flat
            // list, and <group> settings are not read. Android builds a SubMenu under the parent
            // item and applies group attributes.
            foreach (var item in xml.Descendants("item"))
            {
                int id = Dev.Res.ResolveId(Attr(item, "id"));
                var menuItem = new MenuItem(id, Dev.Res.Text(Attr(item, "title")) ?? "");
                if (Attr(item, "visible") == "false")
                {
                    menuItem.Visible = false;
                }
                menu.Items.Add(menuItem);
            }
            Dev.Touch();
        }

        /// <summary>The attributes of a layout element, handed to the views' (Context, IAttributeSet) constructors.</summary>
        sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
        {
            internal readonly XElement Element;

            public XmlAttributeSet(XElement element)
            {
                Element = element;
            }
        }
    }

    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();

        public IMenuItem FindItem(int id)
        {
            return Items.FirstOrDefault(i => i.ItemId == id);
        }
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title)
        {
            ItemId = id;
            Title = title;
        }

        public int ItemId { get; }

        public string Title { get; private set; }

        internal bool Visible = true;

        public IMenuItem SetTitle(string title)
        {
            Title = title;
            Device.Current?.Touch();
            return this;
        }
    }
}
