using System.Net;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The journal's site for a test: serves the feed files of a temporary folder on localhost:8088, where
// strings.xml points, and gives the app a data folder of its own (XDG_CONFIG_HOME, a temporary folder).
public sealed class Site : IDisposable
{
    public readonly string Feeds = Directory.CreateTempSubdirectory().FullName;
    public readonly string AppFolder = Directory.CreateTempSubdirectory().FullName;
    HttpListener listener;

    public Site()
    {
        // This is set before any Phone or LoadNews is made, so the app's files land in this test's
        // folder.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppFolder);
        Up();
    }

    public void Up()
    {
        // A closed HttpListener cannot be started again, so each Up makes a new one.
        listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:8088/");
        listener.Start();
        // Answer is not awaited; it runs until Down closes this listener.
        _ = Answer(listener);
    }

    public void Down() => listener.Close();

    public void Dispose()
    {
        Down();
        Directory.Delete(Feeds, true);
        Directory.Delete(AppFolder, true);
    }

    public void Serve(string name, string xml) => File.WriteAllText(Path.Combine(Feeds, name), xml);

    async Task Answer(HttpListener listener)
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await listener.GetContextAsync(); }
            catch (Exception) { return; }
            var file = Path.Combine(Feeds, context.Request.Url.AbsolutePath.TrimStart('/'));
            if (File.Exists(file))
                context.Response.OutputStream.Write(File.ReadAllBytes(file));
            else
                context.Response.StatusCode = 404;
            context.Response.Close();
        }
    }

    public static string Feed(string description, params string[] entries) =>
        "<?xml version=\"1.0\" encoding=\"utf-8\"?><rss xmlns:content=\"http://purl.org/rss/1.0/modules/content/\" xmlns:lorronor=\"http://lorronor.ru/ns/1.0/\"><channel>" +
        $"<description><![CDATA[{description}]]></description>{string.Join("", entries)}</channel></rss>";

    public static string HotItem(string title) =>
        $"<hotitem><title>{title}</title><link>http://localhost:8088/hot/{title}</link><description>о {title}</description></hotitem>";

    public static string Item(string title, string pubDate, string more = "") =>
        $"<item><title>{title}</title><link>http://localhost:8088/item/{title}</link><description>о {title}</description>" +
        $"<pubDate>{pubDate}</pubDate><content:encoded><![CDATA[<p>Текст {title}</p>]]></content:encoded>{more}</item>";
}
