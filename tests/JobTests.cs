using RenvoNor;
using static Site;

// Each job as a user runs it on the device, from the app's launch.
public class JobTests : IDisposable
{
    readonly Site site = new();

    public JobTests()
    {
        // The text before <br/> becomes the first header, with the hot items under it. The dated
        // items are then grouped under their month, as the start test expects.
        site.Serve("journalvb.xml", Feed("Главное в номере<br/>Журнал", HotItem("editor"), HotItem("interview"),
            Item("roads", "Thu, 10 Dec 2026 09:00:00 +0300"), Item("bridge", "Tue, 01 Dec 2026 12:00:00 +0300"),
            Item("fair", "Fri, 20 Nov 2026 10:00:00 +0300")));
    }

    public void Dispose() => site.Dispose();

    /// <summary>
    /// List rows are the screen lines indented by two spaces. Title, menu and dialog lines are not
    /// indented, so they drop out.
    /// </summary>
    static string[] Rows(string screen) => screen.Split('\n').Where(l => l.StartsWith("  ")).Select(l => l.Trim()).ToArray();

    // The site publishes a new item, dated before the others of its month.
    void AddItem(string title)
    {
        var file = Path.Combine(site.Feeds, "journalvb.xml");
        var xml = File.ReadAllText(file);
        // The new item goes ahead of the first <item>, so it becomes row 4, just under the
        // December header, where the retry and menu checks look for it.
        File.WriteAllText(file, xml.Insert(xml.IndexOf("<item>"), Item(title, "Fri, 11 Dec 2026 09:00:00 +0300")));
    }

    [Fact]
    public void StartShowsTheServedFeedByCategoryAndTheCacheWhenTheSiteIsDown()
    {
        var screen = new Phone().Screen();
        string[] expected =
        {
            "0 header: Главное в номере", "1 item: editor | о editor", "2 item: interview | о interview",
            "3 header: Декабрь 2026", "4 item: roads | о roads", "5 item: bridge | о bridge",
            "6 header: Ноябрь 2026", "7 item: fair | о fair",
        };
        Assert.StartsWith("== RenvoNor ==", screen);
        Assert.Equal(expected, Rows(screen));
        Assert.Contains("menu: action_update (Обновить)", screen);
        Assert.Equal(Android.Resource.Attribute.ScreenOrientation, ServiceRenvoNor.GetParamInt("ScreenOrientation", -1));

        site.Down();
        // A new Phone reads only the cache the first launch wrote, so it must show the same rows
        // with the site down.
        Assert.Equal(expected, Rows(new Phone().Screen()));
    }

    [Fact]
    public void DrawerChangesTheTitleBothWays()
    {
        var phone = new Phone();
        Assert.StartsWith("== Меню ==", phone.Do("drawer"));
        Assert.StartsWith("== RenvoNor ==", phone.Do("drawer"));
    }

    [Fact]
    public void AFailedDownloadShowsThePopupWhoseButtonRetriesAndTheMenuDownloadsAgain()
    {
        var phone = new Phone();
        site.Down();
        var screen = phone.Do("pull");
        Assert.Contains("dialog at the bottom:\nНет подключения к интернету\n[Повторить]", screen);
        // After a failed pull, the refresh spinner must be off as well as the popup shown.
        Assert.DoesNotContain("(refreshing)", screen);

        site.Up();
        AddItem("snow");
        // The new item is added before the retry, so its row proves that the button really
        // downloaded again.
        screen = phone.Do("click btn_try");
        Assert.DoesNotContain("dialog", screen);
        Assert.Contains("4 item: snow | о snow", Rows(screen));

        AddItem("ice");
        Assert.Contains("4 item: ice | о ice", Rows(phone.Do("menu action_update")));
    }

    [Fact]
    public void ATapOpensTheItemAndBackShowsItRead()
    {
        var phone = new Phone();
        var list = Rows(phone.Screen());
        // Row 0 is a header, so tapping it opens nothing and leaves the list as it was.
        var screen = phone.Do("tap 0");
        Assert.StartsWith("== RenvoNor ==", screen);
        Assert.Equal(list, Rows(screen));

        var page = phone.Do("tap 5");
        Assert.StartsWith("== bridge ==", page);
        Assert.Contains("page: <h3>bridge</h3><p>Текст bridge</p>", page);

        var rows = Rows(phone.Do("back"));
        Assert.Contains("5 item read: bridge | о bridge", rows);
        Assert.Contains("4 item: roads | о roads", rows);
    }

    [Fact]
    public void TheServiceDownloadsTheFeedsOnAlarmAfterBootAndWhenTheNetworkComesUp()
    {
        string[] kinds = { "news", "sbornik", "journalvb", "journalvj" };
        foreach (var kind in kinds)
            site.Serve(kind + ".xml", Feed(kind, Item(kind, "Thu, 10 Dec 2026 09:00:00 +0300")));
        var phone = new Phone();
        // The view downloads its own feed; the service it starts downloads the other three.
        var log = phone.Screen();
        foreach (var kind in kinds)
            Assert.Single(log.Split('\n'), l => l == "D/news: start-http://localhost:8088/" + kind + ".xml");

        string[] Cached() => kinds.Where(k => File.Exists(Path.Combine(site.AppFolder, k + ".xml"))).ToArray();
        void Forget() => Array.ForEach(kinds, k => File.Delete(Path.Combine(site.AppFolder, k + ".xml")));
        // With the caches gone, a file that appears later can only come from the boot, alarm or
        // network step that follows.
        Forget();
        Assert.StartsWith("no alarm is set", phone.Do("alarm"));
        phone.Do("boot");
        // Boot only sets the alarm; it downloads nothing by itself.
        Assert.Empty(Cached());

        phone.Do("net off");
        phone.Do("alarm");
        // An alarm with the network down must not download.
        Assert.Empty(Cached());

        phone.Do("net on");
        Assert.Equal(kinds, Cached());

        Forget();
        phone.Do("alarm");
        Assert.Equal(kinds, Cached());
    }
}
