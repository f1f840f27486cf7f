// Part of the Android stand-in device: the commands a person gives the phone (see the list at the top of Device.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    public sealed partial class Device
    {
        sealed class CommandException : Exception
        {
            public CommandException(string message) : base(message)
            {
            }
        }

        /// <summary>Runs one command and returns what the screen shows once the app has settled.</summary>
        public string Execute(string command)
        {
            command = (command ?? "").Trim();
            if (command.Length == 0)
            {
                return "";
            }
            if (_quit)
            {
                return "error: the device is off";
            }
            int space = command.IndexOf(' ');
            string verb = (space < 0 ? command : command.Substring(0, space)).ToLowerInvariant();
            string rest = space < 0 ? "" : command.Substring(space + 1).Trim();
            if (verb == "quit")
            {
                Quit();
                return "bye";
            }
            string message = null;
            try
            {
                if (verb == "wait")
                {
                    if (!int.TryParse(rest, out int ms))
                    {
                        throw new CommandException("usage: wait <milliseconds>");
                    }
                    Thread.Sleep(ms);
                }
                else if (!Ui.TrySend(() => message = Run(verb, rest), TimeSpan.FromSeconds(10)))
                {
                    // This stub gives up on input after ten seconds, while Android reports an app
                    // as not responding when an input event goes unanswered for five seconds.
                    return "screen: (the app is not responding: its UI thread is busy; the input waits in its queue)";
                }
            }
            catch (CommandException ex)
            {
                message = "error: " + ex.Message;
            }
            catch (Exception ex)
            {
                // The app's own code threw while handling the input: on a phone the app stops.
                Ui.Post(() => OnCrash(ex));
            }
            Settle();
            string screen = ReadScreen();
            return message != null ? message + "\n" + screen : screen;
        }

        string Run(string verb, string rest)
        {
            if (_crash != null && verb != "show" && verb != "battery" && verb != "network")
            {
                throw new CommandException("the app has stopped");
            }
            switch (verb)
            {
                case "show":
                    return null;
                case "type":
                    return Type(rest);
                case "tap":
                    return Tap(rest);
                case "row":
                    return Row(rest);
                case "menu":
                    return PickMenu(rest);
                case "dialog":
                    return AnswerDialog(rest);
                case "back":
                    return Back();
                case "refresh":
                    return Refresh(rest);
                case "scan":
                    return Scan(rest);
                case "battery":
                    return Battery(rest);
                case "network":
                    return Network(rest);
                default:
                    throw new CommandException("unknown command '" + verb + "' (show, type, tap, row, menu, dialog, back, refresh, scan, battery, network, wait, quit)");
            }
        }

        static (string first, string rest) Split(string text)
        {
            int space = text.IndexOf(' ');
            return space < 0 ? (text, "") : (text.Substring(0, space), text.Substring(space + 1));
        }

        Activity RequireTop()
        {
            return Top ?? throw new CommandException("no app screen is open");
        }

        /// <summary>The views a person sees, topmost first: dialogs of the top activity, then the activity.</summary>
        IEnumerable<View> Roots()
        {
            foreach (var dialog in Enumerable.Reverse(VisibleDialogs()))
            {
                if (dialog is AlertDialog alert && alert.ContentView != null)
                {
                    yield return alert.ContentView;
                }
            }
            var top = Top;
            if (top != null)
            {
                yield return top.Content;
            }
        }

        static bool IsShown(View view)
        {
            // Views with alpha at or below 0.01 count as hidden here; on Android a visible but
            // fully transparent view still receives touches.
            return view.Visibility == ViewStates.Visible && view.Alpha > 0.01f;
        }

        static IEnumerable<View> ShownTree(View root)
        {
            if (!IsShown(root))
            {
                yield break;
            }
            yield return root;
            foreach (var child in root.ShownChildren.ToList())
            {
                foreach (var view in ShownTree(child))
                {
                    yield return view;
                }
            }
        }

        static IEnumerable<View> FullTree(View root)
        {
            yield return root;
            var children = root is ViewGroup group ? group.AllChildren : root.ShownChildren;
            foreach (var child in children.ToList())
            {
                foreach (var view in FullTree(child))
                {
                    yield return view;
                }
            }
        }

        View FindShown(string idName)
        {
            RequireTop();
            if (string.IsNullOrEmpty(idName))
            {
                throw new CommandException("a view id is needed");
            }
            int? id = idName == "home" ? Android.Resource.Id.Home : Res.IdOf("Id", idName);
            if (id == null)
            {
                id = Res.ResolveId("@+id/" + idName);
            }
            var dialog = VisibleDialogs().LastOrDefault();
            foreach (var root in Roots())
            {
                var found = ShownTree(root).FirstOrDefault(v => v.Id == id.Value);
                if (found != null)
                {
                    if (dialog != null && root == Top.Content)
                    {
                        throw new CommandException("the dialog " + Quote(dialog.TitleText) + " is in front of " + idName + ": answer it (dialog ...) or press back");
                    }
                    return found;
                }
            }
            if (Roots().Any(root => FullTree(root).Any(v => v.Id == id.Value)))
            {
                throw new CommandException(idName + " is not visible");
            }
            throw new CommandException("no view " + idName + " on this screen");
        }

        string Type(string rest)
        {
            var (idName, text) = Split(rest);
            var view = FindShown(idName);
            if (view is TextInputLayout layout)
            {
                view = layout.EditText;
            }
            if (view is SearchView search)
            {
                search.SetQuery(text, false);
                return null;
            }
            if (!(view is EditText edit))
            {
                throw new CommandException(idName + " is not a text field");
            }
            if (!edit.Enabled)
            {
                throw new CommandException(idName + " is disabled");
            }
            edit.Text = text;
            return null;
        }

        string Tap(string idName)
        {
            var view = FindShown(idName.Trim());
            var target = view;
            while (target != null && !(target.HasClickHandlers || target.Clickable || target is CompoundButton))
            {
                target = target.ParentGroup;
            }
            var cover = CoveringView(view);
            if (cover != null)
            {
                target = cover;
            }
            if (target == null)
            {
                return "(nothing happens: " + idName + " does not react to taps)";
            }
            if (!target.Enabled)
            {
                return "(nothing happens: " + (target == view ? idName : "it") + " is disabled)";
            }
            target.PerformClick();
            return null;
        }

        /// <summary>
        /// A clickable view drawn over the whole of a tapped view's parent (a later sibling filling it, in a layout whose
        /// children overlap) takes the tap instead, as a lock panel does.
        /// </summary>
        static View CoveringView(View view)
        {
            // Android routes a tap by its position, testing the bounds of the children from the
            // topmost drawn downward, so any view under the finger can take it. Here only a later
            // clickable sibling that is match_parent in both width and height, inside a layout
            // judged overlapping by its type or element name, does.
            for (var node = view; node?.ParentGroup != null; node = node.ParentGroup)
            {
                var parent = node.ParentGroup;
                string kind = parent.ElementName ?? "";
                bool overlapping = parent is RelativeLayout || parent is DrawerLayout || kind == "FrameLayout" || kind == "" || kind.EndsWith("CoordinatorLayout") || kind.EndsWith("ConstraintLayout");
                if (!overlapping)
                {
                    continue;
                }
                int index = parent.Children.IndexOf(node);
                foreach (var sibling in parent.Children.Skip(index + 1))
                {
                    if (IsShown(sibling) && (sibling.HasClickHandlers || sibling.Clickable)
                        && sibling.LayoutParameters.Width == ViewGroup.LayoutParams.MatchParent && sibling.LayoutParameters.Height == ViewGroup.LayoutParams.MatchParent)
                    {
                        return sibling;
                    }
                }
            }
            return null;
        }

        string Row(string rest)
        {
            var (idName, indexText) = Split(rest);
            var view = FindShown(idName);
            indexText = indexText.Trim();
            switch (view)
            {
                case ExpandableListView expandable:
                {
                    var adapter = expandable.ExpandableListAdapter ?? throw new CommandException(idName + " has no rows");
                    var parts = indexText.Split('.');
                    if (!int.TryParse(parts[0], out int group) || group < 0 || group >= adapter.GroupCount)
                    {
                        throw new CommandException("no group " + parts[0] + " (" + adapter.GroupCount + " groups)");
                    }
                    if (parts.Length == 1)
                    {
                        var groupView = group < expandable.GroupViews.Count ? expandable.GroupViews[group] : adapter.GetGroupView(group, expandable.IsGroupExpanded(group), null, expandable);
                        expandable.PerformGroupClick(groupView, group);
                        return null;
                    }
                    if (!expandable.IsGroupExpanded(group))
                    {
                        throw new CommandException("group " + group + " is not open");
                    }
                    int count = adapter.GetChildrenCount(group);
                    if (!int.TryParse(parts[1], out int child) || child < 0 || child >= count)
                    {
                        throw new CommandException("no row " + indexText + " (" + count + " rows in group " + group + ")");
                    }
                    var childView = expandable.ChildViews.TryGetValue(group, out var childViews) && child < childViews.Count ? childViews[child] : adapter.GetChildView(group, child, child == count - 1, null, expandable);
                    expandable.PerformChildClick(childView, group, child);
                    return null;
                }
                case ListView list:
                {
                    var adapter = list.Adapter ?? throw new CommandException(idName + " has no rows");
                    int index = ParseIndex(indexText, adapter.Count);
                    var rowView = index < list.RowViews.Count ? list.RowViews[index] : adapter.GetView(index, null, list);
                    list.PerformItemClick(rowView, index, adapter.GetItemId(index));
                    return null;
                }
                case Spinner spinner:
                {
                    var adapter = spinner.Adapter ?? throw new CommandException(idName + " has no items");
                    spinner.SetSelection(ParseIndex(indexText, adapter.Count));
                    return null;
                }
                case TabLayout tabs:
                    tabs.Select(ParseIndex(indexText, tabs.TabCount));
                    return null;
                default:
                    throw new CommandException(idName + " is not a list");
            }
        }

        static int ParseIndex(string text, int count)
        {
            if (!int.TryParse(text, out int index) || index < 0 || index >= count)
            {
                throw new CommandException("no row " + text + " (" + count + " rows)");
            }
            return index;
        }

        string PickMenu(string idName)
        {
            var top = RequireTop();
            idName = idName.Trim();
            if (idName == "home")
            {
                if (!(top is Android.Support.V7.App.AppCompatActivity compat) || !compat.SupportActionBar.HomeAsUp || !Res.ThemeHasActionBar(top.Theme))
                {
                    throw new CommandException("this screen has no back arrow");
                }
                top.OnOptionsItemSelected(new MenuItem(Android.Resource.Id.Home, "home"));
                return null;
            }
            int? id = Res.IdOf("Id", idName) ?? throw new CommandException("no menu item " + idName);
            foreach (var navigation in FullTree(top.Content).OfType<NavigationView>())
            {
                var item = navigation.NavigationMenu.Items.FirstOrDefault(i => i.ItemId == id.Value);
                if (item != null)
                {
                    if (!item.Visible)
                    {
                        throw new CommandException(idName + " is hidden");
                    }
                    navigation.PerformItemSelected(item);
                    return null;
                }
            }
            var option = top.OptionsMenu?.Items.FirstOrDefault(i => i.ItemId == id.Value);
            if (option == null || !option.Visible)
            {
                throw new CommandException("no menu item " + idName + " on this screen");
            }
            top.OnOptionsItemSelected(option);
            return null;
        }

        string AnswerDialog(string rest)
        {
            RequireTop();
            var dialog = VisibleDialogs().OfType<AlertDialog>().LastOrDefault(d => !(d is ProgressDialog)) ?? throw new CommandException("no dialog is open");
            var words = rest.Split(' ');
            (int which, string text, EventHandler<DialogClickEventArgs> handler) button = default;
            string input = null;
            bool found = false;
            for (int take = words.Length; take >= 1 && !found; take--)
            {
                string label = string.Join(" ", words.Take(take));
                foreach (var candidate in dialog.Buttons)
                {
                    if (string.Equals(candidate.text, label, StringComparison.OrdinalIgnoreCase))
                    {
                        button = candidate;
                        input = string.Join(" ", words.Skip(take));
                        found = true;
                        break;
                    }
                }
            }
            if (!found && int.TryParse(words[0], out int number) && number >= 1 && number <= 3)
            {
                int which = -number;
                var candidates = dialog.Buttons.Where(b => b.which == which).ToList();
                if (candidates.Count > 0 && !string.IsNullOrEmpty(candidates[0].text))
                {
                    button = candidates[0];
                    input = string.Join(" ", words.Skip(1));
                    found = true;
                }
            }
            if (!found)
            {
                throw new CommandException("the dialog has no button '" + rest + "' (buttons: " + string.Join(", ", dialog.Buttons.Where(b => !string.IsNullOrEmpty(b.text)).Select(b => ButtonNumber(b.which) + " " + b.text)) + ")");
            }
            if (!string.IsNullOrEmpty(input))
            {
                var edit = dialog.ContentView == null ? null : FullTree(dialog.ContentView).OfType<EditText>().FirstOrDefault(IsShown);
                if (edit == null)
                {
                    throw new CommandException("the dialog has no text box");
                }
                edit.Text = input;
            }
            button.handler?.Invoke(dialog, new DialogClickEventArgs(button.which));
            dialog.Dismiss();
            return null;
        }

        static int ButtonNumber(int which)
        {
            return -which;
        }

        string Back()
        {
            var top = RequireTop();
            var dialog = VisibleDialogs().LastOrDefault();
            if (dialog != null)
            {
                // Back dismisses a cancelable dialog in this stub. Android's Dialog calls cancel()
                // instead, which also raises the dialog's cancel listener before dismissing it.
                if (dialog.CancelableFlag)
                {
                    dialog.Dismiss();
                    return null;
                }
                return "(nothing happens: the dialog cannot be cancelled)";
            }
            var drawer = ShownTree(top.Content).OfType<DrawerLayout>().FirstOrDefault(d => d.AnyDrawerOpen);
            if (drawer != null)
            {
                drawer.CloseDrawers();
                return null;
            }
            top.OnBackPressed();
            return null;
        }

        string Refresh(string idName)
        {
            View view = FindShown(idName.Trim());
            while (view != null && !(view is SwipeRefreshLayout))
            {
                view = view.ParentGroup;
            }
            if (!(view is SwipeRefreshLayout refresh))
            {
                throw new CommandException(idName + " cannot be pulled to refresh");
            }
            if (!refresh.Enabled)
            {
                return "(nothing happens: pull to refresh is disabled)";
            }
            refresh.PerformRefresh();
            return null;
        }

        string Scan(string barcode)
        {
            var intent = new Intent(ScanAction);
            intent.PutExtra(ScanDataExtra, barcode);
            // Every scan is reported as Code 128 whatever the barcode text is, where a real
            // scanner reports the symbology it read.
            intent.PutExtra(ScanLabelTypeExtra, "LABEL-TYPE-CODE128");
            int receivers = SendBroadcast(intent);
            return receivers == 0 ? "(the scanner beeps, but no app receiver is listening)" : null;
        }

        string Battery(string rest)
        {
            var (percentText, state) = Split(rest);
            if (!int.TryParse(percentText.TrimEnd('%'), NumberStyles.Integer, CultureInfo.InvariantCulture, out int percent) || (state != "charging" && state != "discharging"))
            {
                throw new CommandException("usage: battery <percent> <charging|discharging>");
            }
            DeviceState.SetBattery(percent, state == "charging");
            return null;
        }

        string Network(string rest)
        {
            if (rest != "on" && rest != "off")
            {
                throw new CommandException("usage: network <on|off>");
            }
            DeviceState.SetNetwork(rest == "on");
            return null;
        }
    }
}
