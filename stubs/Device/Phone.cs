// Stand-in of the phone: it starts the app as Android would, takes a user's typed commands and
// shows the top screen's visible views, an open dialog and the log since the last command.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Navigation;
using Tsongkha.SpinnerDatePicker;

namespace Device
{
    /// <summary>
    /// Drives the app from text commands. Start launches the app assembly with the data folder. Run
    /// splits a line into command, target and rest, then acts on a view of the top activity, the
    /// newest dialog or the push service, and runs pending work. Do catches an exception, logs it
    /// and returns Screen's text, which lists the visible views, the open dialogs and the log taken
    /// since the last call. Find refuses while a dialog is open, and while a navigation drawer is
    /// open it searches only inside that drawer.
    /// </summary>
    public class Phone
    {
        public const string Commands = "tap ID | tap \"Text\" | type ID TEXT | check ID | submit ID TEXT | refresh ID | scroll ID | item ID N | page ID N | up | back | dialog positive|negative | date YYYY-MM-DD | push JSON | screen | quit";

        private readonly string dataDir;

        public Phone(string dataDir)
        {
            this.dataDir = dataDir;
        }

        public string Start() => Do(() => ActivityThread.Launch(Assembly.Load("RalraBex.Droid"), dataDir));

        public string Run(string line) => Do(() => Execute(line.Trim()));

        private string Do(Action action)
        {
            try
            {
                action();
                ActivityThread.RunPending();
            }
            catch (Exception e)
            {
                ActivityThread.Log("error: " + e.GetType().Name + ": " + e.Message);
                Console.Error.WriteLine(e);
            }
            return Screen();
        }

        private void Execute(string line)
        {
            var parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            var command = parts.FirstOrDefault() ?? "screen";
            var target = parts.Length > 1 ? parts[1] : null;
            var rest = parts.Length > 2 ? parts[2] : null;
            switch (command)
            {
                case "tap":
                    Find<View>(line.Substring(4).Trim()).PerformClick();
                    break;
                case "type":
                    var field = Find<EditText>(target);
                    field.RequestFocus();
                    field.Text = rest ?? string.Empty;
                    break;
                case "check":
                    Find<CompoundButton>(target).PerformClick();
                    break;
                case "submit":
                    Find<SearchView>(target).SetQuery(rest ?? string.Empty, true);
                    break;
                case "refresh":
                    ((SwipeRefreshLayout)Find<RecyclerView>(target).Parent).Pull();
                    break;
                case "scroll":
                    Find<RecyclerView>(target).ScrollToEnd();
                    break;
                case "item":
                    Find<RecyclerView>(target).GetChildAt(int.Parse(rest)).PerformClick();
                    break;
                case "page":
                    Find<ViewPager>(target).CurrentItem = int.Parse(rest);
                    break;
                case "up":
                    Visible().OfType<Toolbar>().FirstOrDefault()?.Navigation?.Invoke();
                    break;
                case "back":
                    Back();
                    break;
                case "dialog":
                    OpenDialog().Tap(target == "negative" ? DialogButtonType.Negative : DialogButtonType.Positive);
                    break;
                case "date":
                    ((DatePickerDialog)OpenDialog()).SetDate(DateTime.Parse(target));
                    break;
                case "push":
                    OneSignalSDK.DotNet.OneSignal.Default.OpenNotification(JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(line.Substring(4)).ToDictionary(p => p.Key, p => Plain(p.Value)));
                    break;
                case "screen":
                    break;
                default:
                    throw new ArgumentException("unknown command; commands: " + Commands);
            }
        }

        private static object Plain(JsonElement value)
        {
            return value.ValueKind switch
            {
                JsonValueKind.String => value.GetString(),
                JsonValueKind.Number => value.GetInt64(),
                JsonValueKind.True => true,
                JsonValueKind.False => false,
                _ => value.GetRawText()
            };
        }

        private static void Back()
        {
            var dialog = ActivityThread.Dialogs.LastOrDefault();
            var drawer = Visible().OfType<DrawerLayout>().FirstOrDefault(d => d.IsDrawerOpen);
            if (dialog != null)
            {
                // On back, Android cancels a cancelable dialog, which runs its cancel listener
                // before dismissing it. Here Dismiss is called directly, and when the dialog is
                // not cancelable the back press does nothing else.
                if (dialog.Cancelable)
                    dialog.Dismiss();
            }
            else if (drawer != null)
                drawer.CloseDrawers();
            else
                ActivityThread.Top?.OnBackPressed();
        }

        private static Dialog OpenDialog() => ActivityThread.Dialogs.LastOrDefault() ?? throw new InvalidOperationException("no dialog is open");

        /// <summary>
        /// A view on screen by its id name, or by its text when quoted.
        /// </summary>
        private static T Find<T>(string target) where T : View
        {
            if (ActivityThread.Dialogs.Count > 0)
                throw new InvalidOperationException("a dialog is open");
            // An open drawer covers the screen: only its views can be touched.
            var drawer = Visible().OfType<NavigationView>().FirstOrDefault(n => n.Parent is DrawerLayout);
            var views = (drawer != null ? Visible(drawer) : Visible()).OfType<T>();
            // A quoted text names the view showing it, or the one beside its label.
            var label = target != null && target.StartsWith("\"") ? (drawer != null ? Visible(drawer) : Visible()).OfType<TextView>().FirstOrDefault(t => t.Text == target.Trim('"')) : null;
            var found = label != null
                ? label as T ?? Visible(label.Parent).OfType<T>().FirstOrDefault()
                : views.FirstOrDefault(v => ResourceTable.Name(v.Id) == target && ResourceTable.TypeOf(v.Id) == "id");
            return found ?? throw new ArgumentException("no " + typeof(T).Name + " " + target + " on screen");
        }

        /// <summary>
        /// The top screen's views that can be seen: visible, and not inside a closed drawer.
        /// </summary>
        private static IEnumerable<View> Visible() => ActivityThread.Top == null ? Enumerable.Empty<View>() : Visible(ActivityThread.Top.DecorView);

        private static IEnumerable<View> Visible(View view)
        {
            if (view.Visibility != ViewStates.Visible || (view is NavigationView && view.Parent is DrawerLayout d && !d.IsDrawerOpen))
                yield break;
            yield return view;
            if (view is ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    foreach (var child in Visible(group.GetChildAt(i)))
                        yield return child;
        }

        public string Screen()
        {
            var screen = new StringBuilder();
            var top = ActivityThread.Top;
            screen.AppendLine(top == null ? "== the app is closed ==" : "== " + top.GetType().Name + " ==");
            foreach (var view in Visible())
            {
                var line = Describe(view);
                if (line != null)
                    screen.AppendLine((InList(view.Parent) ? "  " : "") + line);
            }
            foreach (var dialog in ActivityThread.Dialogs)
            {
                if (dialog is DatePickerDialog date)
                    screen.AppendLine($"date picker: {date.Date:yyyy-MM-dd} (from {date.MinDate:yyyy-MM-dd} to {date.MaxDate:yyyy-MM-dd})");
                else
                    screen.AppendLine($"dialog: \"{dialog.Title}\" \"{dialog.Message}\"" + string.Concat(((AlertDialog)dialog).Buttons.Select(b => $" [{b.Which.ToString().ToLowerInvariant()}: {b.Text}]")));
            }
            foreach (var entry in ActivityThread.TakeLog())
                screen.AppendLine("log: " + entry);
            return screen.ToString();
        }

        private static string Describe(View view)
        {
            var id = ResourceTable.TypeOf(view.Id) == "id" ? "[" + ResourceTable.Name(view.Id) + "] " : "";
            var row = view.Parent is RecyclerView list ? "row " + IndexOf(list, view) + ": " : "";
            var type = view.GetType().Name;
            switch (view)
            {
                case RecyclerView recycler:
                    return $"{id}{type} ({recycler.ChildCount} rows)";
                case ViewPager pager:
                    return $"{id}{type} (page {pager.CurrentItem} of {pager.Adapter?.Count ?? 0})";
                case SearchView search:
                    return $"{id}{type} \"{search.Query}\"";
                case CompoundButton button:
                    return $"{row}{id}{type} [{(button.Checked ? "x" : " ")}] \"{button.Text}\"";
                case EditText edit:
                    return $"{row}{id}{type} \"{edit.Text}\"" + (string.IsNullOrEmpty(edit.Text) && edit.Hint != null ? $" (hint \"{edit.Hint}\")" : "");
                case TextView text when text.Text.Length > 0:
                    return $"{row}{id}{type} \"{text.Text}\"" + (text.TextColor.A > 0 && text.TextColor.ToArgb() != -1 ? " " + text.TextColor : "");
                case ImageView image when id.Length > 0 || image.ImageUri != null:
                    return $"{row}{id}{type}" + (image.ImageUri != null ? " image " + image.ImageUri : "");
                case ProgressBar:
                    return $"{row}{id}{type} (loading)";
                case VideoView video:
                    return $"{id}{type} {video.VideoUri}";
                default:
                    return row.Length > 0 ? "row " + IndexOf((RecyclerView)view.Parent, view) + ":" : null;
            }
        }

        private static bool InList(View view) => view != null && (view is RecyclerView || InList(view.Parent));

        private static int IndexOf(ViewGroup group, View child)
        {
            for (var i = 0; i < group.ChildCount; i++)
                if (group.GetChildAt(i) == child)
                    return i;
            return -1;
        }
    }
}
