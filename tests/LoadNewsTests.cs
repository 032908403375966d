using Android.App;
using RenvoNor;
using static Site;

// LoadNews's rules for the four feed kinds, run from a small caller on feeds made for each.
public class LoadNewsTests : IDisposable
{
    const string December10 = "Thu, 10 Dec 2026 09:00:00 +0300";
    readonly Site site = new();
    /// <summary>
    /// A bare Activity is enough because these tests drive LoadNews without a screen.
    /// </summary>
    readonly LoadNews news = new(new Activity());

    public void Dispose() => site.Dispose();

    void Cache(string file, string xml) => File.WriteAllText(Path.Combine(site.AppFolder, file + ".xml"), xml);

    /// <summary>
    /// These elements use the lorronor namespace that Site.Feed declares on the root.
    /// </summary>
    static string Source(string url, string title) =>
        $"<lorronor:source-url><![CDATA[{url}]]></lorronor:source-url><lorronor:source-title>{title}</lorronor:source-title>";

    [Fact]
    public void NewsAreGroupedByTheirRussianDateWithTheirSourceAppended()
    {
        Cache("news", Feed("", Item("a", December10, Source("<a href=\"http://src/a\">A</a>", "Title A")),
            Item("b", December10, Source("<a href=\"http://src/b\">B</a>", "")),
            Item("c", "Wed, 09 Dec 2026 09:00:00 +0300", Source("http://src/c", "C")),
            Item("d", "Wed, 09 Dec 2026 09:00:00 +0300", Source("http://src/d", ""))));

        Assert.True(news.SetRssDataNews(Resource.String.NewsUrl, Resource.String.NewsFile));
        Assert.Equal(new[] { "10 декабря 2026", "09 декабря 2026" }, news.Items.Select(c => c.Title));
        Assert.Equal(new[]
        {
            "<p>Текст a</p><p><i><a href=\"http://src/a\">Title A</a></i></p>",
            "<p>Текст b</p><p><i><a href=\"http://src/b\">B</a></i></p>",
            "<p>Текст c</p><p><i><a href=\"http://src/c\">C</a></i></p>",
            "<p>Текст d</p><p><i><a href=\"http://src/d\">http://src/d</a></i></p>",
        }, news.Items.SelectMany(c => c.Items).Select(i => i.Description));
    }

    [Fact]
    public void SbornikAndJournalItemsGoUnderTheirMonthAndJournalsHotItemsUnderTheDescription()
    {
        // There is no sbornik cache yet, so this gives false.
        Assert.False(news.SetRssDataNews(Resource.String.SbornikUrl, Resource.String.SbornikFile));
        var months = new[] { Item("dec", December10), Item("nov", "Fri, 20 Nov 2026 10:00:00 +0300") };
        Cache("sbornik", Feed("Сборник", months));
        Cache("journalvj", Feed("Главное<br/>Журнал", months.Prepend(HotItem("hot")).ToArray()));

        Assert.True(news.SetRssDataNews(Resource.String.SbornikUrl, Resource.String.SbornikFile));
        Assert.Equal(new[] { "Декабрь 2026", "Ноябрь 2026" }, news.Items.Select(c => c.Title));

        Assert.True(news.SetRssDataNews(Resource.String.JournalVJUrl, Resource.String.JournalVJFile));
        // The header is the description's text before <br/>, trailing space included, and only
        // journals get it.
        Assert.Equal(new[] { "Главное ", "Декабрь 2026", "Ноябрь 2026" }, news.Items.Select(c => c.Title));
        // Each header takes a position before its items: "Главное " 0, hot 1, Декабрь 2, dec 3,
        // Ноябрь 4, nov 5.
        Assert.Equal(new[] { 1, 3, 5 }, news.Items.SelectMany(c => c.Items).Select(i => i.Position));

        var found = new RssData();
        Assert.True(news.GetItemFromPosition(3, ref found));
        Assert.Equal("dec", found.Title);
        // Position 2 is the December header, not an item.
        Assert.False(news.GetItemFromPosition(2, ref found));
    }

    [Fact]
    public void ADownloadReplacesTheCacheOnlyWhenItSucceeds()
    {
        Cache("sbornik", "old");
        // The site has no sbornik.xml and answers 404, so the old cache must stay.
        Assert.False(news.DownLoadRssXml(Resource.String.SbornikUrl, Resource.String.SbornikFile));
        Assert.Equal("old", File.ReadAllText(Path.Combine(site.AppFolder, "sbornik.xml")));

        site.Serve("sbornik.xml", "new");
        // "new" is not XML, yet it is stored, so the download does not parse what it saves.
        Assert.True(news.DownLoadRssXml(Resource.String.SbornikUrl, Resource.String.SbornikFile));
        Assert.Equal("new", File.ReadAllText(Path.Combine(site.AppFolder, "sbornik.xml")));
    }

    [Fact]
    public void EachKindKeepsItsReadItemsByTheLinksFileName()
    {
        Assert.Equal("item-7.xml", LoadNews.GetGuidUrl("http://localhost:8088/news/item-7/"));
        // The name is the last path segment with ? and & dropped, so p?id=7&x=1 gives
        // pid=7x=1.xml.
        Assert.Equal("pid=7x=1.xml", LoadNews.GetGuidUrl("http://localhost:8088/p?id=7&x=1"));

        int[] kinds = { Resource.String.NewsFile, Resource.String.SbornikFile, Resource.String.JournalVBFile, Resource.String.JournalVJFile };
        for (int i = 0; i < kinds.Length; i++)
            LoadNews.ItemStartRead(kinds[i], "http://localhost:8088/item/" + i);
        for (int i = 0; i < kinds.Length; i++)
            for (int j = 0; j < kinds.Length; j++)
                Assert.Equal(i == j, LoadNews.ItemIsRead(kinds[i], "http://localhost:8088/other/" + j));
    }

    [Fact]
    public void ReadItemXmlMakesThePageOfACachedItem()
    {
        Assert.Equal("", news.ReadItemXml("http://localhost:8088/item/a", Resource.String.JournalVBFile));
        Assert.Equal("Не найден файл journalvb", news.ErrMsg);

        Cache("journalvb", Feed("Журнал", Item("a", December10)));
        Assert.Equal("<h3>a</h3><p>Текст a</p><p style='padding-top: 20px'><a style='text-decoration: underline' href=\"http://localhost:8088/item/a\">Посмотреть на сайте</a></p>",
            news.ReadItemXml("http://localhost:8088/item/a", Resource.String.JournalVBFile));
        // A success clears the error left by the earlier miss.
        Assert.Equal("", news.ErrMsg);
    }

    [Fact]
    public void DownLoadItemXmlTurnsAnItemIntoHtmlAndRemovesABadOne()
    {
        site.Serve("one.xml", "<doc><title>T</title><description>Cat</description><link>http://l/1</link><body><![CDATA[<p>B</p>]]></body></doc>");
        site.Serve("two.xml", "no xml");

        var page = "<h4>T</h4><h5>Cat</h5><p>B</p><p><a href=\"http://l/1\">Посмотреть на сайте</a></p>";
        Assert.Equal(page, news.DownLoadItemXml("http://localhost:8088/one.xml", "http://l/item1"));
        Assert.True(File.Exists(Path.Combine(site.AppFolder, "item1.xml")));
        // The second call must give the same page while item1.xml is already present.
        Assert.Equal(page, news.DownLoadItemXml("http://localhost:8088/one.xml", "http://l/item1"));

        Assert.Equal("", news.DownLoadItemXml("http://localhost:8088/two.xml", "http://l/item2"));
        Assert.StartsWith("Ошибка", news.ErrMsg);
        Assert.False(File.Exists(Path.Combine(site.AppFolder, "item2.xml")));
    }

    [Fact]
    public void TheCachesTellTheirLatestNewsAndDateAndTheFirstRunIsTold()
    {
        Cache("news", Feed("Новости", Item("a", December10, "<category>Политика</category>")));
        Cache("sbornik", Feed("Сборник", Item("b", December10)));
        Cache("journalvb", Feed("Журнал ВБ", Item("c", December10)));
        Cache("journalvj", Feed("Журнал ВЖ", Item("d", December10)));

        // News gives the first item's category, sbornik its title, and the journals the channel
        // description.
        Assert.Equal("Политика", LoadNews.LastNewsRead(Resource.String.NewsFile));
        Assert.Equal("b", LoadNews.LastNewsRead(Resource.String.SbornikFile));
        Assert.Equal("Журнал ВБ", LoadNews.LastNewsRead(Resource.String.JournalVBFile));
        Assert.Equal("Журнал ВЖ", LoadNews.LastNewsRead(Resource.String.JournalVJFile));
        // PubDateRead takes the file's base name, not a resource id.
        Assert.Equal(December10, LoadNews.PubDateRead("news"));

        Assert.True(LoadNews.IsRunAfterSet());
        // Only the first call sees a first run; the mark it leaves makes the next call false.
        Assert.False(LoadNews.IsRunAfterSet());
    }
}
