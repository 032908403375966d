// stubs/Device: a console phone, the stand-in of the device that runs RenvoNor on stubs/Android.
// It launches the app's [Activity(MainLauncher = true)], carries out a user's command, lets the main queue
// and the started services finish, then draws the screen as text.
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.SwipeRefreshLayout.Widget;

public class Phone
{
    public Phone()
    {
        Host.Reset();
        // Android makes the app's data folder at install.
        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify));
        var main = Assembly.Load("RenvoNor").GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        Host.StartActivity(new Intent(Application.Context, main));
        Host.Drain();
    }

    public string Do(string command)
    {
        var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string said = null;
        try
        {
            switch (words.FirstOrDefault())
            {
                case "tap": On<GridView>().Tap(int.Parse(words[1])); break;
                case "pull": On<SwipeRefreshLayout>().Pull(); break;
                case "menu": Host.SelectOption(Host.Top, (Host.Top?.Menu.Items ?? []).First(i => i.ItemId == Host.Id("Id", words[1]))); break;
                case "click":
                    Host.Dialogs.Select(d => d.Content).Reverse().Append(Host.Top?.Content).SelectMany(Views)
                        .OfType<Button>().First(b => b.Id == Host.Id("Id", words[1])).PerformClick();
                    break;
                case "drawer": On<DrawerLayout>().Toggle(); break;
                case "back": Host.Back(); break;
                // Sent on command here, where Android sends it once after the device boots.
                case "boot": Host.Broadcast(new Intent("android.intent.action.BOOT_COMPLETED")); break;
                case "alarm":
                    if (Host.Alarm == null)
                        said = "no alarm is set";
                    else
                        Host.Broadcast(Host.Alarm.Intent);
                    break;
                case "net":
                    Host.NetworkUp = words[1] == "on";
                    Host.Broadcast(new Intent(ConnectivityManager.ConnectivityAction));
                    break;
                default: said = "unknown command: " + command; break;
            }
        }
        catch (Exception e) when (e is InvalidOperationException or IndexOutOfRangeException or FormatException)
        {
            said = "not on this screen: " + command;
        }
        Host.Drain();
        return Screen(said);
    }

    public string Screen(string said = null)
    {
        var screen = new StringBuilder();
        if (said != null)
            screen.AppendLine(said);
        var top = Host.Top;
        screen.AppendLine("== " + (top == null ? "home screen" : top.Title) + " ==");
        if (top != null)
        {
            Draw(top.Content, screen);
            foreach (var item in top.Menu.Items)
                screen.AppendLine("menu: " + Host.Name("Id", item.ItemId) + " (" + item.Title + ")");
        }
        foreach (var dialog in Host.Dialogs)
        {
            screen.AppendLine(dialog.Window.Gravity == GravityFlags.Bottom ? "dialog at the bottom:" : "dialog:");
            Draw(dialog.Content, screen);
        }
        while (Log.Lines.TryDequeue(out var line))
            screen.AppendLine(line);
        return screen.ToString();
    }

    static T On<T>() where T : View => Views(Host.Top?.Content).OfType<T>().First();

    static IEnumerable<View> Views(View view) => view switch
    {
        null => [],
        ViewGroup group => group.Children.SelectMany(Views).Prepend(group),
        _ => [view],
    };

    static void Draw(View view, StringBuilder screen)
    {
        switch (view)
        {
            case DrawerLayout drawer:
                Draw(drawer.Children[0], screen);
                if (drawer.Open)
                {
                    screen.AppendLine("drawer open");
                    Draw(drawer.Children[1], screen);
                }
                break;
            case SwipeRefreshLayout refresher:
                if (refresher.Refreshing)
                    screen.AppendLine("(refreshing)");
                refresher.Children.ForEach(child => Draw(child, screen));
                break;
            case GridView grid:
                // Every row is drawn with a null convertView, whereas an Android GridView lays out
                // only the rows in view and passes recycled views, so an adapter's reuse branch
                // never runs here.
                for (int i = 0; grid.Adapter != null && i < grid.Adapter.Count; i++)
                {
                    // A row drawn in grey is one already read.
                    var texts = Views(grid.Adapter.GetView(i, null, grid)).OfType<TextView>().ToList();
                    var read = texts.Any(t => t.CurrentTextColor == Color.Gray.ToArgb()) ? " read" : "";
                    screen.AppendLine($"{i,3} {(grid.Adapter.IsEnabled(i) ? "item" : "header")}{read}: {string.Join(" | ", texts.Select(t => t.Text))}");
                }
                break;
            case WebView web:
                screen.AppendLine("page: " + web.Page);
                break;
            case Button button:
                screen.AppendLine("[" + button.Text + "]");
                break;
            case TextView text:
                if (!string.IsNullOrEmpty(text.Text))
                    screen.AppendLine(text.Text);
                break;
            case ViewGroup group:
                group.Children.ForEach(child => Draw(child, screen));
                break;
        }
    }
}
