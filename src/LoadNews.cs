/*
 * Downloads RSS XML feeds into the application-data folder, turns the cached files into grouped
 * news items, and keeps per-feed XML files that record which items the user has opened. Static
 * helpers find the storage folder, derive cache and marker names from links, and read summary
 * values from cached feeds. An instance holds the Activity used to resolve resource strings, the
 * last error text in ErrMsg, and the grouped Items list. DownLoadRssXml must write a feed file
 * before SetRssDataNews can fill Items, and GetItemFromPosition then finds items by the Position
 * numbers that SetRssDataNews assigned. Failures are caught and reported through return values,
 * ErrMsg or the debug log rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Text;
using Android.Util;
using Android.App;

namespace RenvoNor
{
    public class LoadNews
    {
        /// <summary>
        /// Supplies Resources for turning resource IDs into file names and URLs; set once in the
        /// constructor.
        /// </summary>
        private readonly Activity _activity;
        /// <summary>
        /// Last error text from instance methods; ReadItemXml, DownLoadItemXml and
        /// ParseXmlToBodyHtml clear it on entry, while SetRssDataNews and the instance
        /// DownLoadRssXml only write it on failure.
        /// </summary>
        public string ErrMsg;
        /// <summary>
        /// Feed items grouped by category; SetRssDataNews replaces the whole list and
        /// GetItemFromPosition searches it.
        /// </summary>
        public List<RssDataCategory> Items { get; set; }

        public LoadNews(Activity activity)
        {
            _activity = activity;
            ErrMsg = "";
            Items = new List<RssDataCategory>();
        }

        /// <summary>
        /// Returns the ApplicationData special folder, or an empty string if the lookup throws;
        /// callers combine cache and marker file names with it.
        /// </summary>
        public static string GetApplicationFolder()
        {
            string res = "";
            try
            {
                res = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); 
            }
            catch { }
            return res;
        }

        /// <summary>
        /// Reports a first run by checking for the startrenvonor marker file; when it is absent the
        /// result becomes true, the folder is created and the current time is written into the
        /// marker, so later calls return false. Exceptions are swallowed and the result already set
        /// is returned.
        /// </summary>
        public static bool IsRunAfterSet()
        {
            bool res = false;
            try
            {
                var fl = Path.Combine(GetApplicationFolder(), "startrenvonor");
                if (!File.Exists(fl))
                {
                    res = true;
                    Directory.CreateDirectory(GetApplicationFolder());
                    using (var sw1 = File.CreateText(fl))
                        sw1.WriteLine(DateTime.Now.ToString());
                }
            }
            catch
            {
            }
            return res;
        }

        public static string GetGuidUrl(string link)
        {
            var urlFile = "tmpfile.xml";
            var u = link.Replace(@"\", "/");
            try
            {
                // An empty link makes Substring throw here, and the catch leaves the default
                // tmpfile.xml as the result.
                if (u.Substring(u.Length - 1) == "/")
                    u = u.Substring(0, u.Length - 1);
                // The test is > 0, so a link with no slash, or with a slash only at index 0, keeps
                // the default name tmpfile.xml.
                if (u.LastIndexOf('/') > 0)
                    urlFile = u.Substring(u.LastIndexOf('/') + 1) + ".xml";
                urlFile = urlFile.Replace("&", "");
                urlFile = urlFile.Replace(@"/", "");
                urlFile = urlFile.Replace(@"?", "");
                urlFile = urlFile.Replace(@"#", "");
                urlFile = urlFile.Replace(@":", "");
                urlFile = urlFile.Replace(@"<", "");
                urlFile = urlFile.Replace(@">", "");
                urlFile = urlFile.Replace(@"*", "");
            }
            catch { }
            return urlFile;
        }

        /// <summary>
        /// Checks whether a guid element anywhere below the root of the feed type's marker file
        /// holds the name GetGuidUrl derives from guid, the same name ItemStartRead stores. A type
        /// matching none of the four resource IDs leaves fl empty, File.Exists is false and the
        /// result is false; load or query errors also give false.
        /// </summary>
        public static bool ItemIsRead(int type, string guid)
        {
            var res = false;
            string fl = "";
            var fl_url = LoadNews.GetGuidUrl(guid);
            try
            {
                if (type == Resource.String.NewsFile)
                    fl = Path.Combine(LoadNews.GetApplicationFolder(), "newsread.xml");
                if (type == Resource.String.SbornikFile)
                    fl = Path.Combine(LoadNews.GetApplicationFolder(), "sbornikread.xml");
                if (type == Resource.String.JournalVBFile)
                    fl = Path.Combine(LoadNews.GetApplicationFolder(), "journalvbread.xml");
                if (type == Resource.String.JournalVJFile)
                    fl = Path.Combine(LoadNews.GetApplicationFolder(), "journalvjread.xml");
                if (File.Exists(fl))
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.Load(fl);
                    if (xDoc.SelectSingleNode("/*//guid[text()='" + fl_url + "']") != null)
                        res = true;
                }
            }
            catch { }
            return res;
        }

        /// <summary>
        /// Marks guid as read in the feed type's marker file: the file is loaded, or a new document
        /// with an empty read root is started, and a guid element holding the derived name, with
        /// today's long date in a date attribute, is appended.
        /// </summary>
        public static void ItemStartRead(int type, string guid)
        {
            string fl = "";
            var fl_url = LoadNews.GetGuidUrl(guid);
            try
            {
                if (type == Resource.String.NewsFile)
                    fl = Path.Combine(LoadNews.GetApplicationFolder(), "newsread.xml");
                if (type == Resource.String.SbornikFile)
                    fl = Path.Combine(LoadNews.GetApplicationFolder(), "sbornikread.xml");
                if (type == Resource.String.JournalVBFile)
                    fl = Path.Combine(LoadNews.GetApplicationFolder(), "journalvbread.xml");
                if (type == Resource.String.JournalVJFile)
                    fl = Path.Combine(LoadNews.GetApplicationFolder(), "journalvjread.xml");

                XmlDocument xDoc = new XmlDocument();
                if(File.Exists(fl))
                    xDoc.Load(fl);
                else
                    xDoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                        "<read></read>");
                // The entry is added and the file saved only when no guid element with this name
                // exists, so repeated calls write no duplicates. For an unknown type fl stays
                // empty, Save throws inside the try and nothing is written.
                if (xDoc.SelectSingleNode("/*//guid[text()='" + fl_url + "']") == null)
                {
                    XmlNode xNode = xDoc.DocumentElement;

                    XmlElement node = xDoc.CreateElement("guid");
                    node.InnerText = fl_url;
                    XmlAttribute attr = xDoc.CreateAttribute("date");
                    attr.InnerText = DateTime.Today.ToLongDateString();
                    node.Attributes.Append(attr);

                    xNode.AppendChild(node);
                    xDoc.Save(fl);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns a summary string from the cached feed named by the file resource: the first
        /// item's category for NewsFile, the first item's title for SbornikFile, and the channel
        /// description for either journal feed. A missing file, missing node or load error gives an
        /// empty string, with errors going to the debug log.
        /// </summary>
        public static string LastNewsRead(int file)
        {
            var res = "";
            // Resolves the file name through Application.Context because this static method has no
            // activity to use.
            string fl = Path.Combine(GetApplicationFolder(), Application.Context.Resources.GetString(file) + ".xml");
            XmlDocument xDoc = new XmlDocument();
            XmlNode node = null;
            try
            {
                if (File.Exists(fl))
                {
                    xDoc.Load(fl);
                    if (file == Resource.String.NewsFile)
                        node = xDoc.SelectSingleNode("/*//channel/item/category");
                    if (file == Resource.String.SbornikFile)
                        node = xDoc.SelectSingleNode("/*//channel/item/title");
                    if(file == Resource.String.JournalVBFile || file == Resource.String.JournalVJFile)
                        node = xDoc.SelectSingleNode("/*//channel/description");
                    if(node != null)
                        res = node.InnerText;
                }
            }
            catch(Exception e)
            {
                Log.Debug("news", "Ошибка (PubDateRead) " + e.Message + " " + file);
            }
            return res;
        }

        /// <summary>
        /// Returns the text of the first pubDate element anywhere below the root of file + ".xml"
        /// in the application folder, or an empty string if the file is missing, has no pubDate or
        /// cannot be loaded.
        /// </summary>
        public static string PubDateRead(string file)
        {
            var res = "";
            string fl = Path.Combine(GetApplicationFolder(), file + ".xml");
            XmlDocument xDoc = new XmlDocument();
            try
            {
                if (File.Exists(fl))
                {
                    xDoc.Load(fl);
                    XmlNode nodePubDate = xDoc.SelectSingleNode("/*//pubDate");
                    if(nodePubDate != null)
                        res = nodePubDate.InnerText;
                }
            }
            catch(Exception e)
            {
                Log.Debug("news", "Ошибка (PubDateRead) " + e.Message + " " + file);
            }
            return res;
        }

        //Загрузка данных с сервера
        public static bool DownLoadRssXml(string uristring, string filename)
        {
            // Downloads uristring into a separate temp file and only then replaces filename.xml
            // with it, so a failed download leaves the previously cached feed in place. Returns
            // true only after the move succeeds; errors are logged and give false.
            var res = false;
            var fl_folder = LoadNews.GetApplicationFolder();
            var fl = Path.Combine(fl_folder, filename + ".xml");
            // The temp name appends the current second and millisecond, e.g. filename news at
            // second 7, millisecond 345 gives newsload7345.xml.
            var fl_temp = Path.Combine(fl_folder, filename + "load" + DateTime.Now.Second + DateTime.Now.Millisecond + ".xml");
            var err_mg = "";

            Log.Debug("news", "**************************************************************");
            Log.Debug("news", "start-" + uristring);

            // Creating the folder first gives the download a directory to write into; if creation
            // fails the method returns false before any network request.
            if (!Directory.Exists(fl_folder))
                try { Directory.CreateDirectory(fl_folder); }
                catch (Exception e) { err_mg = "Ошибка (CreateDirectory) " + e.Message + " " + fl_folder; Log.Debug("news", err_mg); return res; }

            try
            {
                Uri uri = new Uri(uristring);
                using (WebClient client = new WebClient())
                {
                    // ServicePointManager settings are process-wide, so this sets TLS 1.2 for
                    // every later request, not just this client.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    client.Headers.Add("user-agent", "Mozilla/5.0 (Linux; U; Android 2.3.3; zh-tw; HTC Pyramid Build/GRI40) AppleWebKit/533.1 (KHTML, like Gecko) Version/4.0 Mobile Safari/533.1)"); //заголовок сообщения
                    client.Encoding = Encoding.UTF8;
                    client.DownloadFile(uri, fl_temp);
                    // File.Move throws when the destination exists, so the old cached feed is
                    // deleted first.
                    if (File.Exists(fl))
                        File.Delete(fl);
                    File.Move(fl_temp, fl);
                    res = true;
                }
            }
            catch (Exception e) { err_mg = "Ошибка (DownloadFile) " + e.Message + " " + uristring; Log.Debug("news", err_mg); }
            Log.Debug("news", "end-" + res.ToString() + "-" + uristring);
            return res;
        }

        /// <summary>
        /// Resolves both resource IDs through the activity and calls the static overload; only
        /// resource lookup failures reach ErrMsg, since the static overload logs its own errors and
        /// returns false.
        /// </summary>
        public bool DownLoadRssXml(int uristringID, int filenameID)
        {
            var res = false;
            try
            {
                var filename = _activity.Resources.GetString(filenameID);
                var uristring = _activity.Resources.GetString(uristringID);
                res = DownLoadRssXml(uristring, filename);
            }
            catch (Exception e) { ErrMsg = "Ошибка (DownLoadRssXml) " + e.Message; Log.Debug("news", ErrMsg); }
            return res;
        }

        //производим разбор файла xml
        public string ReadItemXml(string link, int filenameID)
        {
            // Builds HTML for the item in the cached feed whose link child equals link: an h3
            // title, the content:encoded body, and an underlined link back to the page. A missing
            // file sets ErrMsg and returns an empty string; when no item matches, the node helpers
            // return empty strings, so only the heading tags and the site link remain.
            string res = "";
            ErrMsg = "";
            var filename = _activity.Resources.GetString(filenameID);
            var fl_folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var fl = Path.Combine(fl_folder, filename + ".xml");
            CreateDir(fl_folder);
            if (!File.Exists(fl)) { ErrMsg = "Не найден файл " + filename; return res; }
            try
            {
                XmlDocument myXmlDocument = new XmlDocument();
                myXmlDocument.Load(fl);
                XmlNamespaceManager xmlnscontent = new XmlNamespaceManager(myXmlDocument.NameTable);
                // Maps the content prefix to the RSS content module namespace so content:encoded
                // can be selected.
                xmlnscontent.AddNamespace("content", @"http://purl.org/rss/1.0/modules/content/");

                XmlNode node = myXmlDocument.SelectSingleNode("/*//item[link='" + link + "']");
                string title = getNodeText(node, "title");
                string description = getNodeText(node, "description");
                string body = getNodeNSText(node, "content:encoded", xmlnscontent);

                res = "<h3>" + title + "</h3>";
                res = res + body + "<p style='padding-top: 20px'><a style='text-decoration: underline' href=\"" + link + "\">Посмотреть на сайте</a></p>";
            }
            catch (Exception e) { ErrMsg = "Ошибка (Read_File) " + e.Message; }
            return res;
        }

        /// <summary>
        /// Creates folder when it is absent and ignores any failure; the caller's own file check
        /// handles a folder that still does not exist.
        /// </summary>
        public void CreateDir(string folder)
        {
            if (!Directory.Exists(folder))
                try { Directory.CreateDirectory(folder); }
                catch { }
        }

        /// <summary>
        /// Renders a single item whose XML is cached under the name GetGuidUrl derives from
        /// guidlink, downloading link into that file only when it is absent. On any error the file
        /// is deleted and an empty string returned, so the next call downloads again.
        /// </summary>
        public string DownLoadItemXml(string link, string guidlink)
        {
            string res = "";
            ErrMsg = "";
            var fl = Path.Combine(GetApplicationFolder(), GetGuidUrl(guidlink));
            try
            {
                if (!File.Exists(fl))
                {
                    Uri uri = new Uri(link);
                    using (WebClient client = new WebClient())
                    {
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        client.Headers.Add("user-agent", "Mozilla/5.0 (Linux; U; Android 2.3.3; zh-tw; HTC Pyramid Build/GRI40) AppleWebKit/533.1 (KHTML, like Gecko) Version/4.0 Mobile Safari/533.1)"); //заголовок сообщения
                        client.Encoding = Encoding.UTF8;
                        client.DownloadFile(uri, fl);
                    }
                }
                // Cached and freshly downloaded files pass through the same parser; if parsing
                // fails it deletes the file and returns empty itself without throwing.
                res = ParseXmlToBodyHtml(fl);
            }
            catch (Exception e) { ErrMsg = "Ошибка (DownloadFile) " + e.Message + " " + link; res = ""; try { File.Delete(fl); } catch { } }
            return res;
        }

        //производим разбор файла xml
        private string ParseXmlToBodyHtml(string filexml)
        {
            // Renders a one-item XML file as HTML: an h4 from the first title, an h5 from the
            // first description, the body text, and a link back to the site. If any of the four
            // elements is missing, SelectSingleNode returns null and InnerText throws; the catch
            // sets ErrMsg, returns empty and deletes the file so it is fetched again next time.
            string res = "";
            ErrMsg = "";
            try
            {
                XmlDocument myXmlDocument = new XmlDocument();
                myXmlDocument.Load(filexml);
                string title = myXmlDocument.SelectSingleNode("/*//title").InnerText;
                string category = myXmlDocument.SelectSingleNode("/*//description").InnerText;
                string link = myXmlDocument.SelectSingleNode("/*//link").InnerText;
                string body = myXmlDocument.SelectSingleNode("/*//body").InnerText;
                // Removes literal CDATA markers still present in the body text after parsing, so
                // they do not show in the rendered HTML.
                body = body.Replace(@"<![CDATA[", @"");
                body = body.Replace(@"]]>", @"");
                res = "<h4>" + title + "</h4>";
                res = res + "<h5>" + category + "</h5>";
                res = res + body;
                res = res + "<p><a href=\"" + link + "\">Посмотреть на сайте</a></p>";
            }
            catch (Exception e) { ErrMsg = "Ошибка (Download_File) " + e.Message; res = ""; try { File.Delete(filexml); } catch { } }
            return res;
        }

        /// <summary>
        /// Parses the cached feed for filenameID into RssData records, groups them by Category into
        /// Items and numbers them for list positions. Returns false, leaving Items unchanged, when
        /// the file is absent or when anything outside the per-node catches throws; a node that
        /// fails to parse is skipped without affecting the rest.
        /// </summary>
        public bool SetRssDataNews(int uristringID, int filenameID)
        {
            bool res = false;
            List<RssData> myDocs = new List<RssData>();
            try
            {
                var filename = _activity.Resources.GetString(filenameID);
                var uristring = _activity.Resources.GetString(uristringID);
                var fl_folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                var fl = Path.Combine(fl_folder, filename + ".xml");

                if (!Directory.Exists(fl_folder))
                    Directory.CreateDirectory(fl_folder);

                myDocs.Clear();
                if (!File.Exists(fl))
                    return res;
                XmlDocument myXmlDocument = new XmlDocument();
                myXmlDocument.Load(fl);
                XmlNamespaceManager xmlnscontent = new XmlNamespaceManager(myXmlDocument.NameTable);
                xmlnscontent.AddNamespace("content", @"http://purl.org/rss/1.0/modules/content/");
                XmlNamespaceManager xmlnsv2b = new XmlNamespaceManager(myXmlDocument.NameTable);
                // A second manager maps the lorronor prefix used by the source-url and
                // source-title elements of news items.
                xmlnsv2b.AddNamespace("lorronor", @"http://lorronor.ru/ns/1.0/");

                string title = "", link = "", description = "", category = "", sourceurl = "", sourcetitle = "";

                // For the JournalVBFile feed, hotitem entries are added before the regular items,
                // all taking the channel description up to its first '<' as category; with '<' at
                // index 0 or no '<' at all the text stays whole.
                if (filenameID == Resource.String.JournalVBFile)
                {
                    //разбор hotitem для журнала
                    try
                    {
                        category = getNodeText(myXmlDocument, "/*//channel/description");
                        if (category.IndexOf("<") > 0)
                            category = category.Substring(0, category.IndexOf("<"));
                        foreach (XmlNode node in myXmlDocument.SelectNodes("/*//hotitem"))
                        {
                            try
                            {
                                title = getNodeText(node, "title");
                                link = getNodeText(node, "link");
                                description = getNodeText(node, "description");
                                RssData ms = new RssData
                                {
                                    Title = title,
                                    Link = link,
                                    Description = description,
                                    Category = category
                                };
                                myDocs.Add(ms);
                            }
                            catch { }
                        }
                    }
                    catch { }
                }

                // Same as the JournalVBFile branch, but a trailing space is added to the category,
                // so these entries form a group key distinct from an otherwise identical category
                // string.
                if (filenameID == Resource.String.JournalVJFile)
                {
                    //разбор hotitem для журнала
                    try
                    {
                        category = getNodeText(myXmlDocument, "/*//channel/description");
                        if (category.IndexOf("<") > 0)
                            category = category.Substring(0, category.IndexOf("<"));
                        foreach (XmlNode node in myXmlDocument.SelectNodes("/*//hotitem"))
                        {
                            try
                            {
                                title = getNodeText(node, "title");
                                link = getNodeText(node, "link");
                                description = getNodeText(node, "description");
                                RssData ms = new RssData
                                {
                                    Title = title,
                                    Link = link,
                                    Description = description,
                                    Category = category + " "
                                };
                                myDocs.Add(ms);
                            }
                            catch { }
                        }
                    }
                    catch { }
                }

                // Each item is read by per-feed rules; for a filenameID matching none of the four
                // branches the fields keep the values left from earlier, which are empty strings
                // unless a hotitem pass set them.
                foreach (XmlNode node in myXmlDocument.SelectNodes("/*//item"))
                {
                    try
                    {
                        // News items take content:encoded as body, the ru-RU formatted pubDate as
                        // category, and get a source line appended when source-url is present.
                        if (filenameID == Resource.String.NewsFile)
                        {
                            title = getNodeText(node, "title");
                            link = getNodeText(node, "link");
                            description = getNodeNSText(node, "content:encoded", xmlnscontent);
                            category = convertPubDateToCategory(getNodeText(node, "pubDate"));
                            sourceurl = getNodeNSText(node, "lorronor:source-url", xmlnsv2b);
                            sourcetitle = getNodeNSText(node, "lorronor:source-title", xmlnsv2b);
                            if (sourceurl.Length > 0)
                            {
                                if (sourceurl.IndexOf("href=\"") > 0)
                                    if (sourcetitle.Length > 0)
                                    {
                                        sourceurl = sourceurl.Substring(sourceurl.IndexOf("href=\"") + 6);
                                        sourceurl = sourceurl.Substring(0, sourceurl.IndexOf("\""));
                                        description = description + "<p><i><a href=\"" + sourceurl + "\">" + sourcetitle + "</a></i></p>";
                                    }
                                    else
                                        description = description + "<p><i>" + sourceurl + "</i></p>";
                                else
                                    if (sourcetitle.Length > 0)
                                        description = description + "<p><i><a href=\"" + sourceurl + "\">" + sourcetitle + "</a></i></p>";
                                    else
                                        description = description + "<p><i><a href=\"" + sourceurl + "\">" + sourceurl + "</a></i></p>";
                            }
                        }

                        // SbornikFile and both journal feeds use plain description and group by
                        // Russian month name and year of pubDate, e.g. a date in month 3 gives
                        // "Март" and its year; an unparsable date falls back to the current date.
                        if (filenameID == Resource.String.SbornikFile)
                        {
                            title = getNodeText(node, "title");
                            link = getNodeText(node, "link");
                            description = getNodeText(node, "description");
                            var pubDate = convertPubDateToDate(getNodeText(node, "pubDate"));
                            category = getMonthStr(pubDate.Month) + @" " + pubDate.Year.ToString();
                        }
                        if (filenameID == Resource.String.JournalVBFile)
                        {
                            title = getNodeText(node, "title");
                            link = getNodeText(node, "link");
                            description = getNodeText(node, "description");
                            var pubDate = convertPubDateToDate(getNodeText(node, "pubDate"));
                            category = getMonthStr(pubDate.Month) + @" " + pubDate.Year.ToString();
                        }
                        if (filenameID == Resource.String.JournalVJFile)
                        {
                            title = getNodeText(node, "title");
                            link = getNodeText(node, "link");
                            description = getNodeText(node, "description");
                            var pubDate = convertPubDateToDate(getNodeText(node, "pubDate"));
                            category = getMonthStr(pubDate.Month) + @" " + pubDate.Year.ToString();
                        }

                        // Replaces the ellipsis character in square brackets with three plain
                        // dots.
                        if(description != null)
                            description = description.Replace("[…]", "...");

                        RssData ms1 = new RssData
                        {
                            Title = title,
                            Link = link,
                            Description = description,
                            Category = category
                        };
                        myDocs.Add(ms1);
                    }
                    catch { }
                }
                // GroupBy keeps groups in order of their first item and items in source order, so
                // journal hotitem groups come before the groups built from regular items.
                var query = myDocs.GroupBy(x => x.Category, (key, group) =>
                    new RssDataCategory
                    {
                        Title = key,
                        Items = group.ToList()
                    });

                Items = query.ToList();

                // Positions count from 1 and skip one number after each group: groups of 2 and 3
                // items get 1, 2, then 4, 5, 6, and GetItemFromPosition finds nothing for the
                // skipped 3.
                int position = 0;
                for (int i = 0; i < Items.Count; i++)
                {
                    for (int j = 0; j < Items[i].Items.Count; j++)
                    {
                        position++;
                        Items[i].Items[j].Position = position;
                    }
                    position++;
                }

                res = true;
            }
            catch (Exception e) { ErrMsg = "Ошибка (LoadXmlDocument) " + e.Message + " " + uristringID.ToString(); res = false; }
            return res;
        }
        
        /// <summary>
        /// Formats pubDate as day, full month name and year in the ru-RU culture; if parsing fails,
        /// today's date in the current culture's long date pattern is used instead, so such items
        /// share a category keyed to today.
        /// </summary>
        private string convertPubDateToCategory(string pubDate)
        {
            string res = "";
            try
            {
                res = Convert.ToDateTime(pubDate).ToString(@"dd MMMM yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("ru-Ru"));
            }
            catch (Exception e)
            {
                string err = e.Message;
                res = DateTime.Now.ToString(@"D");
            }
            return res;
        }

        /// <summary>
        /// Parses pubDate with the current culture, returning the current time when parsing fails.
        /// </summary>
        private DateTime convertPubDateToDate(string pubDate)
        {
            DateTime res = DateTime.Now;
            try
            {
                res = Convert.ToDateTime(pubDate);
            }
            catch (Exception e)
            {
                string err = e.Message;
            }
            return res;
        }

        /// <summary>
        /// Returns the HTML-decoded text of the first match for the relative XPath nodename, so an
        /// escaped &amp;quot; in the text becomes a quote. A null node, no match or a selection
        /// error gives an empty string, which lets callers read optional elements without checks.
        /// </summary>
        private string getNodeText(XmlNode node, string nodename)
        {
            string res = "";
            try
            {
                res = node.SelectSingleNode(nodename).InnerText;
                res = WebUtility.HtmlDecode(res);
            }
            catch (Exception e)
            {
                string err = e.Message;
            }
            return res;
        }

        /// <summary>
        /// Same as the node overload, but evaluates nodename against the whole document, as used
        /// with absolute channel paths.
        /// </summary>
        private string getNodeText(XmlDocument myXmlDocument, string nodename)
        {
            string res = "";
            try
            {
                res = myXmlDocument.SelectSingleNode(nodename).InnerText;
                res = WebUtility.HtmlDecode(res);
            }
            catch (Exception e)
            {
                string err = e.Message;
            }
            return res;
        }

        /// <summary>
        /// Namespace-aware variant: prefixes in nodename resolve through the given manager, and an
        /// unmapped prefix or missing node gives an empty string.
        /// </summary>
        private string getNodeNSText(XmlNode node, string nodename, XmlNamespaceManager xmlnscontent)
        {
            string res = "";
            try
            {
                res = node.SelectSingleNode(nodename, xmlnscontent).InnerText;
                res = WebUtility.HtmlDecode(res);
            }
            catch (Exception e)
            {
                string err = e.Message;
            }
            return res;
        }

        /// <summary>
        /// Maps month 1 to 12 to its Russian nominative name; any other value gives an empty
        /// string.
        /// </summary>
        private string getMonthStr(int i)
        {
            var months = new[] {
                "Январь", "Февраль", "Март", "Апрель", "Май", "Июнь", "Июль", "Август", "Сентябрь", "Октябрь", "Ноябрь",
                "Декабрь"
            };
            if (i < 1 || i > 12) return "";
            return months[i - 1];
        }

        /// <summary>
        /// Scans every group for the item whose Position equals position; on a match rs is replaced
        /// and true returned, otherwise rs is left as passed in and the result is false. A null
        /// Items throws inside the try and also gives false.
        /// </summary>
        public bool GetItemFromPosition(int position, ref RssData rs)
        {
            try
            {
                for (int i = 0; i < Items.Count; i++)
                    for (int j = 0; j < Items[i].Items.Count; j++)
                        if (Items[i].Items[j].Position == position)
                        {
                            rs = Items[i].Items[j];
                            return true;
                        }
            }
            catch
            {
            }
            return false;
        }
    }
}
