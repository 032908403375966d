// stubs/Android: a plain stand-in of the Android platform (the device), not Xamarin's bindings.
// It has the bindings' names and signatures for the members RenvoNor calls, and does their work plainly:
// one main-thread queue, an activity stack, broadcasts, services, one alarm, the network state and the
// app's Resources/ folder read beside its assembly. stubs/Device drives it through the internals below.
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;

[assembly: InternalsVisibleTo("Device")]

namespace Android
{
    public class Resource
    {
        public class Attribute
        {
            public const int ScreenOrientation = 16842782;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// Does nothing in this stub; in Xamarin this call updates the resource ids of the app's
        /// referenced libraries.
        /// </summary>
        public static void UpdateIdValues() { }
    }

    internal static class Host
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        internal static readonly ConcurrentQueue<Action> Queue = new();
        internal static readonly List<Activity> Activities = new();
        internal static readonly List<Dialog> Dialogs = new();
        internal static readonly List<(BroadcastReceiver Receiver, IntentFilter Filter, Context Context)> Receivers = new();
        internal static readonly Dictionary<Type, Service> Services = new();
        internal static readonly Dictionary<string, ISharedPreferences> Preferences = new();
        internal static PendingIntent Alarm;
        internal static bool NetworkUp = true;
        static Assembly app;
        static Dictionary<string, string> strings;

        internal static Activity Top => Activities.LastOrDefault();

        // The app is the loaded assembly whose root namespace holds the Resource designer class.
        internal static Assembly App => app ??= AppDomain.CurrentDomain.GetAssemblies()
            .First(a => a.GetType(a.GetName().Name + ".Resource")?.GetNestedType("String") != null);

        internal static void Reset()
        {
            Queue.Clear(); Activities.Clear(); Dialogs.Clear(); Receivers.Clear(); Preferences.Clear();
            lock (Services) Services.Clear();
            Alarm = null;
            NetworkUp = true;
            Android.Util.Log.Lines.Clear();
        }

        static FieldInfo[] Fields(string kind) => App.GetType(App.GetName().Name + ".Resource+" + kind).GetFields();

        internal static string Name(string kind, int id) => Fields(kind).First(f => (int)f.GetRawConstantValue() == id).Name;

        internal static int Id(string kind, string name) => (int)Fields(kind).First(f => f.Name == name).GetRawConstantValue();

        internal static XElement Xml(string folder, string name) =>
            XElement.Load(Path.Combine(Path.GetDirectoryName(App.Location), "Resources", folder, name + ".xml"));

        internal static string String(string name)
        {
            strings ??= Xml("values", "strings").Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
            return strings[name];
        }

        // A layout's or menu's attribute value: a literal, or @string/name read from strings.xml.
        internal static string Text(string value) => value != null && value.StartsWith("@string/") ? String(value.Substring(8)) : value;

        internal static int IdOf(XElement e) => Id("Id", ((string)e.Attribute(AndroidNs + "id")).Split('/')[1]);

        internal static View Inflate(XElement e)
        {
            var name = e.Name.LocalName.Split('.').Last();
            // Only the id and text attributes are applied here, while Android's inflater applies
            // every attribute of the element.
            var view = (View)Activator.CreateInstance(typeof(View).Assembly.GetTypes().First(t => t.Name == name && typeof(View).IsAssignableFrom(t)));
            if (e.Attribute(AndroidNs + "id") != null)
                view.Id = IdOf(e);
            if (view is TextView text)
                text.Text = Text((string)e.Attribute(AndroidNs + "text"));
            foreach (var child in e.Elements())
                ((ViewGroup)view).AddView(Inflate(child));
            return view;
        }

        internal static void Post(Action action) => Queue.Enqueue(action);

        // Runs the main queue until it is empty and every started service has stopped itself.
        internal static void Drain()
        {
            while (true)
            {
                while (Queue.TryDequeue(out var action))
                    action();
                lock (Services)
                    if (Services.Count == 0 && Queue.IsEmpty)
                        return;
                Thread.Sleep(10);
            }
        }

        internal static void StartActivity(Intent intent, Fragment requester = null, int requestCode = 0)
        {
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activity.Title = Text(intent.Component.GetCustomAttribute<ActivityAttribute>()?.Label);
            activity.Requester = (requester, requestCode);
            Activities.Add(activity);
            Post(activity.Create);
        }

        // Back closes the open dialog, else finishes the top activity and hands its result to the fragment that asked for it.
        internal static void Back()
        {
            if (Dialogs.Count > 0)
            {
                Dialogs.Last().Cancel();
                return;
            }
            var activity = Top;
            if (activity == null)
                return;
            Activities.Remove(activity);
            Post(activity.Destroy);
            var (requester, requestCode) = activity.Requester;
            if (requester != null)
                Post(() => requester.OnActivityResult(requestCode, 0, null));
        }

        internal static void SelectOption(Activity activity, IMenuItem item)
        {
            if (activity.OnOptionsItemSelected(item) || activity is not FragmentActivity host)
                return;
            foreach (var fragment in host.SupportFragmentManager.Fragments.Where(f => f.HasOptionsMenu && f.MenuVisible))
                if (fragment.OnOptionsItemSelected(item))
                    return;
        }

        // A broadcast reaches the class an explicit Intent names, the receivers whose [IntentFilter] names
        // its action (as the manifest Xamarin makes from them would), and those registered at run time.
        internal static void Broadcast(Intent intent)
        {
            var context = Application.Context;
            foreach (var type in App.GetTypes().Where(t => t == intent.Component || t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action))))
            {
                var receiver = (BroadcastReceiver)Activator.CreateInstance(type);
                Post(() => receiver.OnReceive(context, intent));
            }
            // Receivers match on the action alone here, while an Android IntentFilter also checks
            // categories and data.
            foreach (var r in Receivers.Where(r => r.Filter.Actions.Contains(intent.Action)).ToList())
                Post(() => r.Receiver.OnReceive(r.Context, intent));
        }

        internal static void StartService(Intent intent)
        {
            Service service;
            int startId;
            lock (Services)
            {
                if (!Services.TryGetValue(intent.Component, out service))
                    Services[intent.Component] = service = (Service)Activator.CreateInstance(intent.Component);
                startId = ++service.LastStartId;
            }
            Post(() => service.OnStartCommand(intent, 0, startId));
        }
    }
}
