// Part of the Android stand-in device: reads the screen as a person sees it (the `show` answer).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    public sealed partial class Device
    {
        string ReadScreen()
        {
            string screen = null;
            Exception error = null;
            try
            {
                if (!Ui.TrySend(() => screen = DescribeScreen(), TimeSpan.FromSeconds(10)))
                {
                    return "screen: (the app is not responding: its UI thread is busy)";
                }
            }
            catch (Exception ex)
            {
                error = ex;
            }
            if (error != null)
            {
                // Drawing the screen ran the app's code (list layout), and it threw: the app stops.
                string crashed = null;
                Ui.TrySend(() =>
                {
                    OnCrash(error);
                    crashed = DescribeScreen();
                }, TimeSpan.FromSeconds(10));
                return crashed ?? "screen: (none: the app has stopped)";
            }
            return screen;
        }

        string DescribeScreen()
        {
            var sb = new StringBuilder();
            var top = Top;
            if (_crash != null && !_crashReported)
            {
                sb.AppendLine("crash: the app has stopped: " + _crash);
                _crashReported = true;
            }
            if (top == null)
            {
                sb.AppendLine(_crash != null ? "screen: (none: the app has stopped)" : "screen: (none: the app is closed)");
            }
            else
            {
                sb.AppendLine("screen: " + top.GetType().Name + " \"" + top.Title + "\"");
                if (Res.ThemeHasActionBar(top.Theme))
                {
                    var bar = new List<string>();
                    if (top is Android.Support.V7.App.AppCompatActivity compat && compat.SupportActionBar.HomeAsUp)
                    {
                        bar.Add("<- home");
                    }
                    bar.Add("\"" + top.Title + "\"");
                    var items = top.OptionsMenu?.Items.Where(i => i.Visible).ToList();
                    if (items != null && items.Count > 0)
                    {
                        bar.Add("menu: " + string.Join(", ", items.Select(i => (Res.IdName(i.ItemId) ?? "?") + " \"" + i.Title + "\"")));
                    }
                    sb.AppendLine("action bar: " + string.Join(" | ", bar));
                }
                foreach (var child in top.Content.ShownChildren.ToList())
                {
                    Print(child, 1, sb);
                }
                foreach (var dialog in VisibleDialogs())
                {
                    PrintDialog(dialog, sb);
                }
            }
            List<string> notes;
            lock (_notes)
            {
                notes = _notes.ToList();
                _notes.Clear();
            }
            foreach (var note in notes)
            {
                sb.AppendLine(note);
            }
            return sb.ToString().TrimEnd('\n', '\r');
        }

        void PrintDialog(Dialog dialog, StringBuilder sb)
        {
            if (dialog is ProgressDialog progress)
            {
                sb.AppendLine("progress dialog: " + Quote(progress.TitleText) + " " + Quote(progress.MessageText));
                return;
            }
            sb.AppendLine("dialog: " + Quote(dialog.TitleText));
            if (dialog is AlertDialog alert)
            {
                if (!string.IsNullOrEmpty(alert.MessageText))
                {
                    sb.AppendLine("  message: " + Quote(alert.MessageText));
                }
                if (alert.ContentView != null)
                {
                    Print(alert.ContentView, 1, sb);
                }
                var buttons = alert.Buttons.Where(b => !string.IsNullOrEmpty(b.text)).OrderBy(b => -b.which).ToList();
                if (buttons.Count > 0)
                {
                    sb.AppendLine("  buttons: " + string.Join("  ", buttons.Select(b => "[" + ButtonNumber(b.which) + "] " + b.text)));
                }
            }
        }

        static string Quote(string text)
        {
            return "\"" + (text ?? "") + "\"";
        }

        void Print(View view, int depth, StringBuilder sb)
        {
            if (!IsShown(view))
            {
                return;
            }
            string line = Describe(view);
            int childDepth = depth;
            if (line != null)
            {
                sb.Append(' ', depth * 2).AppendLine(line);
                childDepth = depth + 1;
            }
            switch (view)
            {
                case ExpandableListView expandable:
                    PrintGroups(expandable, childDepth, sb);
                    return;
                case ListView list:
                    PrintRows(list, childDepth, sb);
                    return;
                case Spinner _:
                    return;
                case NavigationView navigation:
                    foreach (var child in navigation.ShownChildren.ToList())
                    {
                        Print(child, childDepth, sb);
                    }
                    var items = navigation.NavigationMenu.Items.Where(i => i.Visible).ToList();
                    if (items.Count > 0)
                    {
                        sb.Append(' ', childDepth * 2).AppendLine("menu: " + string.Join(", ", items.Select(i => (Res.IdName(i.ItemId) ?? "?") + " \"" + i.Title + "\"")));
                    }
                    return;
            }
            foreach (var child in view.ShownChildren.ToList())
            {
                Print(child, childDepth, sb);
            }
        }

        string Describe(View view)
        {
            string idName = view.Id != AppResources.View_NoId ? Res.IdName(view.Id) : null;
            var parts = new List<string>();
            switch (view)
            {
                case EditText edit:
                    bool password = (edit.InputType & InputTypes.TextVariationPassword) == InputTypes.TextVariationPassword && (edit.InputType & InputTypes.TextVariationVisiblePassword) != InputTypes.TextVariationVisiblePassword
                        || (edit.InputType & InputTypes.NumberVariationPassword) != 0;
                    parts.Add(Quote(password ? new string('*', edit.Text.Length) : edit.Text));
                    if (edit.Text.Length == 0 && !string.IsNullOrEmpty(edit.Hint))
                    {
                        parts.Add("(hint " + Quote(edit.Hint) + ")");
                    }
                    break;
                case CompoundButton compound:
                    if (!string.IsNullOrEmpty(compound.Text))
                    {
                        parts.Add(Quote(compound.Text));
                    }
                    parts.Add(compound.Checked ? "[on]" : "[off]");
                    break;
                case TextView text:
                    if (string.IsNullOrEmpty(text.Text) && idName == null)
                    {
                        return null;
                    }
                    parts.Add(Quote(text.Text));
                    break;
                case ImageView image:
                    if (image.ImageName != null)
                    {
                        parts.Add("image " + image.ImageName);
                    }
                    if (image.ImageTintList != null)
                    {
                        parts.Add("tint " + image.ImageTintList.Name);
                    }
                    break;
                case ProgressBar progress:
                    parts.Add(progress.Indeterminate ? "(spinning)" : "progress " + progress.Progress + "/" + progress.Max);
                    break;
                case Spinner spinner:
                    var adapter = spinner.Adapter;
                    if (adapter != null)
                    {
                        var options = Enumerable.Range(0, adapter.Count).Select(i => RowText(adapter.GetView(i, null, spinner))).ToList();
                        parts.Add(spinner.SelectedItemPosition >= 0 && spinner.SelectedItemPosition < options.Count ? Quote(options[spinner.SelectedItemPosition]) : "(nothing chosen)");
                        parts.Add("options: " + string.Join(" | ", options.Select((o, i) => i + " " + o)));
                    }
                    break;
                case SearchView search:
                    parts.Add("query " + Quote(search.Query));
                    break;
                case SwipeRefreshLayout refresh:
                    if (refresh.Refreshing)
                    {
                        parts.Add("[refreshing]");
                    }
                    break;
                case TextInputLayout layout:
                    if (!string.IsNullOrEmpty(layout.Hint))
                    {
                        parts.Add("(label " + Quote(layout.Hint) + ")");
                    }
                    break;
                case TabLayout tabs:
                    parts.Add("tabs: " + string.Join(" | ", tabs.TabList.Select((t, i) => i + " " + (i == tabs.SelectedTabPosition ? "*" + t.Text + "*" : t.Text))));
                    break;
            }
            if (view is TextView colored && colored.TextColor.HasValue && colored.TextColor.Value.ToString() != "black")
            {
                parts.Add("color " + colored.TextColor.Value);
            }
            if (view.BackgroundName != null && idName != null)
            {
                parts.Add("background " + view.BackgroundName);
            }
            if (view.BackgroundTintList != null)
            {
                parts.Add("tint " + view.BackgroundTintList.Name);
            }
            if (!view.Enabled)
            {
                parts.Add("[disabled]");
            }
            if (view.Alpha < 0.99f)
            {
                parts.Add("alpha " + view.Alpha.ToString("0.##", CultureInfo.InvariantCulture));
            }
            if (idName == null && parts.Count == 0)
            {
                return null;
            }
            if (view is ListView || view is ImageView || view is ProgressBar)
            {
                if (idName == null && !(view is ListView))
                {
                    return parts.Count > 0 ? "- " + Kind(view) + " " + string.Join(" ", parts) : null;
                }
            }
            return (idName ?? "-") + ": " + Kind(view) + (parts.Count > 0 ? " " + string.Join(" ", parts) : "");
        }

        static string Kind(View view)
        {
            var type = view.GetType();
            return type == typeof(ViewGroup) ? "layout" : type.Name;
        }

        void PrintRows(ListView list, int depth, StringBuilder sb)
        {
            var adapter = list.Adapter;
            if (adapter != null && list.RowViews.Count != adapter.Count)
            {
                list.LayoutRows();
            }
            var rows = list.RowViews;
            sb.Append(' ', depth * 2).AppendLine(rows.Count == 0 ? "(no rows)" : "rows: " + rows.Count);
            for (int i = 0; i < rows.Count; i++)
            {
                sb.Append(' ', depth * 2).AppendLine("[" + i + "] " + RowText(rows[i]));
            }
        }

        void PrintGroups(ExpandableListView list, int depth, StringBuilder sb)
        {
            var adapter = list.ExpandableListAdapter;
            if (adapter != null && list.GroupViews.Count != adapter.GroupCount)
            {
                list.LayoutRows();
            }
            var groups = list.GroupViews;
            if (groups.Count == 0)
            {
                sb.Append(' ', depth * 2).AppendLine("(no rows)");
                return;
            }
            sb.Append(' ', depth * 2).AppendLine("groups: " + groups.Count);
            for (int group = 0; group < groups.Count; group++)
            {
                bool expanded = list.IsGroupExpanded(group);
                sb.Append(' ', depth * 2).AppendLine("[" + group + "] " + (expanded ? "(open) " : "") + RowText(groups[group]));
                if (!expanded || !list.ChildViews.TryGetValue(group, out var children))
                {
                    continue;
                }
                for (int child = 0; child < children.Count; child++)
                {
                    sb.Append(' ', (depth + 1) * 2).AppendLine("[" + group + "." + child + "] " + RowText(children[child]));
                }
            }
        }

        /// <summary>What a row shows: the texts (and switch states, images) of its visible views.</summary>
        string RowText(View row)
        {
            if (row == null)
            {
                return "";
            }
            var parts = new List<string>();
            foreach (var view in ShownTree(row))
            {
                switch (view)
                {
                    case CompoundButton compound:
                        parts.Add((string.IsNullOrEmpty(compound.Text) ? "" : compound.Text + " ") + (compound.Checked ? "[on]" : "[off]"));
                        break;
                    case TextView text when !string.IsNullOrEmpty(text.Text):
                        parts.Add(text.Text + (text.TextColor.HasValue && text.TextColor.Value.ToString() != "black" ? " (" + text.TextColor.Value + ")" : ""));
                        break;
                    case ImageView image when image.ImageName != null:
                        parts.Add("(image " + image.ImageName + ")");
                        break;
                }
            }
            return string.Join(" | ", parts);
        }
    }
}
