// Stand-in for the web service that Broadcastr talks to: the cloud at api.scorefeed.example and
// its fallback at backup.scorefeed.example. It also answers the plain HTTP checks the program
// makes (the TCP/HTTP check of www.google.com:80, and GET /ping). The program posts
// <BCSResponse><Method>...</Method>...</BCSResponse> documents, and this service answers with
// <BCSResponse>...</BCSResponse>, or with <BCSError><error>...</error></BCSError> on an error.
// Every answer is computed from the request and from the data file, which is read fresh on
// every request (see stubs/data.xml).
//
// Usage: mono WebService.exe <dataFile> <workDir> [port=80]
// It listens on loopback only. What it receives is written to <workDir>/received/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace WebService
{
    /// <summary>
    /// Serves each incoming HTTP request on a thread-pool worker and maps it to a text or XML
    /// reply, with any thrown exception becoming a 500 carrying its message. A POST body is parsed
    /// as XML and its Method value is checked against three name sets: the login must match a User
    /// entry, and the event must exist and belong to that user or their conference before the
    /// per-method handler runs. Handlers that change the data file or scores.log take the shared
    /// Gate lock, and so does each data-file read. A ServiceError turns into a BCSError document;
    /// other failures surface as HTTP errors.
    /// </summary>
    class ServiceError : Exception { public ServiceError(string m) : base(m) { } }

    static class Program
    {
        static string DataFile, ReceivedDir;
        static readonly object Gate = new object();   // guards the data file and scores.log
        static readonly Encoding Utf8 = new UTF8Encoding(false);
        static readonly string[] Hosts = { "api.scorefeed.example", "backup.scorefeed.example", "www.google.com", "localhost", "127.0.0.1" };
        // The BCSConfiguration setting ids that DrariNexHelpers.ImportSettings reads.
        static readonly string[] ConfigIds = { "StatFile", "FtpServer", "FtpPath", "FtpName", "FtpUser", "FtpPassword",
            "KeepAlive", "TemporaryFolder", "EventType", "EventName", "EventDate", "GametrackerID", "NetCopyPath",
            "NetCopyFilename", "Completed", "Archived", "ReadOnly", "NCAASubmit", "HomeCode", "VisCode", "Chance" };
        static readonly string[] DestinationFields = { "Active", "Title", "Host", "Folder", "User", "Pass", "Filename", "Passive", "Zzz" };
        static readonly HashSet<string> LoginMethods = new HashSet<string> { "sendEventXml", "postScore", "setEventComplete", "getEvents", "getConferenceEvents", "getEventConfig" };
        static readonly HashSet<string> EventMethods = new HashSet<string> { "sendEventXml", "postScore", "setEventComplete", "getEventConfig" };
        static readonly HashSet<string> OpenMethods = new HashSet<string> { "getPasswordHash", "sendFTPlog", "getAnnouncement", "updateSettings", "checkMyAppVersion", "checkLicense" };

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: WebService.exe <dataFile> <workDir> [port]");
                return 2;
            }
            DataFile = Path.GetFullPath(args[0]);
            ReceivedDir = Path.Combine(Path.GetFullPath(args[1]), "received");
            int port = args.Length > 2 ? int.Parse(args[2]) : 80;
            Directory.CreateDirectory(ReceivedDir);
            LoadData(); // fail at start, not on the first request, if the data file is unreadable

            var listener = new HttpListener();
            foreach (string host in Hosts)
            {
                // Mono binds the first address the host name resolves to (and any address if it does
                // not resolve), so only host names that resolve to loopback are used.
                IPAddress[] addresses;
                try { addresses = Dns.GetHostAddresses(host); }
                catch (Exception e) { Log("skipping " + host + ": " + e.Message); continue; }
                if (addresses.Length == 0 || !addresses.All(IPAddress.IsLoopback))
                {
                    Log("skipping " + host + ": it does not resolve to loopback only (" + string.Join(", ", addresses.Select(a => a.ToString())) + ")");
                    continue;
                }
                listener.Prefixes.Add("http://" + host + ":" + port + "/");
            }
            listener.Start();
            Log("listening on " + string.Join(" ", listener.Prefixes) + " with data " + DataFile);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text);
        }

        static void Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            int status = 200;
            string type = "text/plain; charset=utf-8", body;
            try
            {
                if (req.HttpMethod == "POST")
                {
                    string text;
                    using (var reader = new StreamReader(req.InputStream, Utf8)) text = reader.ReadToEnd();
                    type = "text/xml; charset=utf-8";
                    body = HandlePost(text, req.Url.Authority);
                }
                else if (req.HttpMethod == "GET" || req.HttpMethod == "HEAD")
                {
                    body = HandleGet(req, ref type);
                    Log("GET " + req.Url + " -> " + body.Length + " characters");
                }
                else
                {
                    status = 405;
                    body = "Method not allowed";
                }
            }
            catch (Exception e)
            {
                status = 500;
                body = e.Message;
                Log(req.HttpMethod + " " + req.Url + " failed: " + e);
            }
            try
            {
                byte[] bytes = Utf8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = bytes.Length;
                if (req.HttpMethod != "HEAD") ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception e) { Log("could not send reply: " + e.Message); }
        }

        static string HandleGet(HttpListenerRequest req, ref string type)
        {
            string path = req.Url.AbsolutePath;
            if (req.QueryString["command"] == "ping") return "pong";
            if (path == "/ping") return "ping";
            if (path.StartsWith("/download/"))
            {
                string name = Uri.UnescapeDataString(path.Substring("/download/".Length));
                XmlElement v = LoadData().SelectNodes("/ScoreFeed/Versions/Version").Cast<XmlElement>()
                    .FirstOrDefault(e => e.GetAttribute("file") == name);
                type = "application/octet-stream";
                return "Stand-in update installer " + name + (v == null ? "" : " for " + v.GetAttribute("app") + " " + v.GetAttribute("latest")) + "\n";
            }
            return "Stand-in web server for " + req.Url.Host + ": GET " + path + " is answered.\n";
        }

        // ---- POST: one BCSResponse request document in, one reply document out ----

        static string HandlePost(string text, string authority)
        {
            var request = new XmlDocument { XmlResolver = null, PreserveWhitespace = true }; // keeps the stats file's layout
            try { request.LoadXml(text); }
            catch (XmlException e)
            {
                Log("POST not XML: " + e.Message);
                return Error("The request is not valid XML: " + e.Message);
            }
            XmlElement r = request.DocumentElement;
            string method = Text(r, "Method") ?? "";
            string reply;
            try { reply = Dispatch(method, r, authority); }
            catch (ServiceError e) { reply = Error(e.Message); }
            string shown = reply.StartsWith("<!DOCTYPE") || reply.StartsWith("<?xml") ? reply.Length + " characters of BCSConfiguration" : reply;
            Log("POST " + method + " user=" + (Text(r, "User") ?? "-") + " event=" + (Text(r, "EventID") ?? "-") + " -> " + (shown.Length > 300 ? shown.Substring(0, 300) + "..." : shown));
            return reply;
        }

        static string Dispatch(string method, XmlElement r, string authority)
        {
            if (!LoginMethods.Contains(method) && !OpenMethods.Contains(method)) throw new ServiceError("Unknown method");
            XmlDocument data = LoadData();
            if (method == "getPasswordHash")
            {
                XmlElement u = FindUser(data, Text(r, "User"), Text(r, "Password"));
                return Reply(u == null ? "0" : Sha1Hex(u.GetAttribute("name") + u.GetAttribute("password")));
            }
            // Every call that carries a login or an event id is checked against the data.
            XmlElement user = null, ev = null;
            if (LoginMethods.Contains(method) || r["User"] != null || r["Password"] != null)
            {
                user = FindUser(data, Text(r, "User"), Text(r, "Password"));
                if (user == null) throw new ServiceError("Invalid user name or password");
            }
            if (EventMethods.Contains(method) || r["EventID"] != null)
            {
                string id = Text(r, "EventID") ?? "";
                if (user == null) throw new ServiceError("Invalid user name or password");
                ev = FindEvent(data, id);
                if (ev == null) throw new ServiceError("Event " + id + " does not exist");
                if (!MayUse(user, ev)) throw new ServiceError("Event " + id + " does not belong to user " + user.GetAttribute("name"));
            }
            switch (method)
            {
                case "sendEventXml": return SendEventXml(r, ev.GetAttribute("id"));
                case "postScore": return PostScore(user, ev);
                case "setEventComplete": return SetEventComplete(r, user, ev.GetAttribute("id"));
                case "getEvents":
                    return EventList(data, e => e.GetAttribute("owner") == user.GetAttribute("name"));
                case "getConferenceEvents":
                    string conference = user.GetAttribute("conference");
                    if (conference == "") throw new ServiceError("User " + user.GetAttribute("name") + " is not a conference login");
                    return EventList(data, e => e.GetAttribute("conference") == conference);
                case "getEventConfig": return EventConfig(ev);
                case "sendFTPlog": return SendFtpLog(r);
                case "getAnnouncement":
                    XmlElement a = Elements(data, "/ScoreFeed/Announcements/Announcement").FirstOrDefault(e => Same(e.GetAttribute("app"), Text(r, "AppName")));
                    return Reply(a == null || a.InnerText.Trim() == "" ? "0" : a.InnerText.Trim());
                case "updateSettings": return PushSettings(data);
                case "checkMyAppVersion": return CheckVersion(data, r, authority);
                default: // checkLicense: no key exists, so nothing passes
                    throw new ServiceError("This installation of " + (Text(r, "AppId") ?? Text(r, "AppName") ?? "this app") + " is not licensed.");
            }
        }

        static string SendEventXml(XmlElement r, string id)
        {
            XmlElement stats = r["EventXML"] == null ? null : r["EventXML"].ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (stats == null) throw new ServiceError("No event XML was received for event " + id);
            byte[] bytes = Utf8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + stats.OuterXml + "\n");
            File.WriteAllBytes(Path.Combine(ReceivedDir, "event-" + id + ".xml"), bytes);
            int tried = 0, relayed = 0;
            var failures = new List<string>();
            XmlElement ftps = r["ActiveFTPs"];
            if (ftps != null)
            {
                File.WriteAllText(Path.Combine(ReceivedDir, "event-" + id + "-ftps.xml"), ftps.OuterXml + "\n", Utf8);
                foreach (XmlElement ftp in ftps.GetElementsByTagName("FTP"))
                {
                    tried++;
                    string folder = ftp.GetAttribute("path").Trim('/');
                    string where = "#" + ftp.GetAttribute("index") + " ftp://" + ftp.GetAttribute("user") + "@" + ftp.GetAttribute("host") + "/" + (folder == "" ? "" : folder + "/") + ftp.GetAttribute("file");
                    try { Relay(ftp, bytes); relayed++; Log("relayed event " + id + " to " + where); }
                    catch (Exception e)
                    {
                        string why = string.Join(" ", e.Message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)).TrimEnd('.', ' ');
                        failures.Add(where + ": " + why);
                        Log("relay of event " + id + " to " + where + " failed: " + why);
                    }
                }
            }
            string summary = "Stored " + bytes.Length + " bytes for event " + id + "; relayed to " + relayed + " of " + tried + " FTP destinations";
            if (failures.Count > 0) summary += "; failed: " + string.Join("; ", failures);
            return Reply(summary);
        }

        // Uploads the stats file to ftp://host/path/file, first creating the folders on the way.
        static void Relay(XmlElement ftp, byte[] bytes)
        {
            string host = ftp.GetAttribute("host"), file = ftp.GetAttribute("file");
            if (host == "" || file == "") throw new Exception("no host or file name given");
            var login = new NetworkCredential(ftp.GetAttribute("user"), ftp.GetAttribute("pass"));
            bool passive = ftp.GetAttribute("passive") == "1";
            string url = "ftp://" + host;
            foreach (string folder in ftp.GetAttribute("path").Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                url += "/" + Uri.EscapeDataString(folder);
                try { Ftp(url, WebRequestMethods.Ftp.MakeDirectory, login, passive, null); }
                catch (WebException e) // most likely there already, but stop on a bad login
                {
                    var reply = e.Response as FtpWebResponse;
                    if (reply == null || reply.StatusCode == FtpStatusCode.NotLoggedIn) throw;
                }
            }
            Ftp(url + "/" + Uri.EscapeDataString(file), WebRequestMethods.Ftp.UploadFile, login, passive, bytes);
        }

        static void Ftp(string url, string method, NetworkCredential login, bool passive, byte[] upload)
        {
            var req = (FtpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.Credentials = login;
            req.UsePassive = passive;
            req.UseBinary = true;
            req.KeepAlive = false;
            req.Timeout = req.ReadWriteTimeout = 5000; // the program gives up on a post after 8 s
            if (upload != null)
            {
                req.ContentLength = upload.Length;
                using (Stream s = req.GetRequestStream()) s.Write(upload, 0, upload.Length);
            }
            using (req.GetResponse()) { }
        }

        static string PostScore(XmlElement user, XmlElement ev)
        {
            string id = ev.GetAttribute("id"), file = Path.Combine(ReceivedDir, "scores.log");
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " event " + id + " (" + SettingOf(ev, "EventName") + ") score posted by " + user.GetAttribute("name");
            int count;
            lock (Gate)
            {
                File.AppendAllText(file, line + "\n", Utf8);
                count = File.ReadAllLines(file).Count(l => l.Contains(" event " + id + " ("));
            }
            return Reply("Score post " + count + " recorded for event " + id);
        }

        static string SetEventComplete(XmlElement r, XmlElement user, string id)
        {
            bool complete = Text(r, "Complete") == "1", archive = Text(r, "Archive") == "1", distribute = Text(r, "Distribute") == "1";
            XmlElement ncaa = r["NCAA"];
            string list = Text(r, "ListId"), title;
            lock (Gate)
            {
                XmlDocument data = LoadData();
                XmlElement ev = FindEvent(data, id);
                SetSetting(ev, "Completed", complete ? "1" : "0");
                SetSetting(ev, "Archived", archive ? "1" : "0");
                if (ncaa != null)
                {
                    SetSetting(ev, "NCAASubmit", "1");
                    SetSetting(ev, "HomeCode", ncaa.GetAttribute("home"));
                    SetSetting(ev, "VisCode", ncaa.GetAttribute("visitor"));
                }
                title = SettingOf(ev, "EventName") ?? "untitled";
                data.Save(DataFile);
            }
            // Keep a record of the request, without its passwords.
            var record = (XmlElement)r.CloneNode(true);
            if (record["Password"] != null) record.RemoveChild(record["Password"]);
            if (record["NCAA"] != null && record["NCAA"].HasAttribute("password")) record["NCAA"].SetAttribute("password", "***");
            record.SetAttribute("received", DateTime.Now.ToString("s"));
            File.WriteAllText(Path.Combine(ReceivedDir, "complete-" + id + ".xml"), record.OuterXml + "\n", Utf8);

            var parts = new List<string> { complete ? "marked complete" : "marked not complete", archive ? "archived" : "not archived" };
            parts.Add(!distribute ? "not distributed" : "distributed" + (string.IsNullOrEmpty(list) ? "" : " to list " + list));
            if (ncaa != null)
                parts.Add("NCAA stats submitted by " + ncaa.GetAttribute("reporter") + " (home " + ncaa.GetAttribute("home") + ", visitor " + ncaa.GetAttribute("visitor") + ")");
            return Reply("Event " + id + " (" + title + "): " + string.Join(", ", parts));
        }

        static string SendFtpLog(XmlElement r)
        {
            XmlElement mail = r["MailMessage"];
            if (mail == null) throw new ServiceError("No log was received");
            string log = Text(mail, "Log") ?? "";
            string file = Path.Combine(ReceivedDir, "ftplog-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt");
            File.WriteAllText(file, "Subject: " + Text(mail, "Subject") + "\nMessage: " + Text(mail, "Message") + "\n\n" + log
                + (mail["ErrorLog"] != null ? "\n\nError log:\n" + mail["ErrorLog"].InnerText : "") + "\n", Utf8);
            return Reply("Log received: " + log.Length + " characters");
        }

        static string PushSettings(XmlDocument data)
        {
            XmlElement[] items = Elements(data, "/ScoreFeed/PushSettings/*").ToArray();
            if (items.Length == 0) return Reply("0");
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("BCSResponse"), settings = doc.CreateElement("Settings");
            doc.AppendChild(root).AppendChild(settings);
            foreach (XmlElement e in items) settings.AppendChild(doc.ImportNode(e, true));
            return doc.OuterXml;
        }

        static string CheckVersion(XmlDocument data, XmlElement r, string authority)
        {
            string app = Text(r, "AppName") ?? "broadcastr";
            XmlElement v = Elements(data, "/ScoreFeed/Versions/Version").FirstOrDefault(e => Same(e.GetAttribute("app"), app));
            if (v == null) return Reply("0");
            Version have;
            if (!Version.TryParse(Text(r, "AppVersion") ?? "", out have)) have = new Version(0, 0);
            if (Full(have) >= Full(Version.Parse(v.GetAttribute("latest")))) return Reply("0");
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("BCSResponse");
            doc.AppendChild(root);
            root.AppendChild(doc.CreateElement("version")).InnerText = v.GetAttribute("latest");
            root.AppendChild(doc.CreateElement("url")).InnerText = "http://" + authority + "/download/" + Uri.EscapeDataString(v.GetAttribute("file"));
            root.AppendChild(doc.CreateElement("force")).InnerText = v.GetAttribute("force") == "1" ? "1" : "0";
            return doc.OuterXml;
        }

        static Version Full(Version v) { return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0)); }

        static string EventList(XmlDocument data, Func<XmlElement, bool> visible)
        {
            XmlElement[] events = Elements(data, "/ScoreFeed/Events/Event").Where(visible).ToArray();
            if (events.Length == 0) return Reply("0");
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("BCSResponse");
            doc.AppendChild(root);
            foreach (XmlElement ev in events)
            {
                XmlElement item = doc.CreateElement("Event");
                root.AppendChild(item);
                item.AppendChild(doc.CreateElement("EventID")).InnerText = ev.GetAttribute("id");
                item.AppendChild(doc.CreateElement("Title")).InnerText = SettingOf(ev, "EventName") ?? "";
                item.AppendChild(doc.CreateElement("Date")).InnerText = SettingOf(ev, "EventDate") ?? "";
                item.AppendChild(doc.CreateElement("Type")).InnerText = SettingOf(ev, "EventType") ?? "";
            }
            return doc.OuterXml;
        }

        // The program looks settings up with GetElementById, which on Mono needs an internal DTD
        // that declares the elements as well as the ID attribute.
        static string EventConfig(XmlElement ev)
        {
            XmlElement[] destinations = ev.SelectNodes("Destination").Cast<XmlElement>().ToArray();
            var fields = new List<string>(DestinationFields);
            foreach (XmlElement d in destinations)
                foreach (XmlElement c in d.ChildNodes.OfType<XmlElement>())
                    if (!fields.Contains(c.Name)) fields.Add(c.Name);
            var dtd = new StringBuilder("\n  <!ELEMENT BCSConfiguration ANY>\n  <!ELEMENT Setting (#PCDATA)>\n  <!ATTLIST Setting id ID #REQUIRED>\n  <!ELEMENT Destination ANY>\n");
            foreach (string f in fields) dtd.Append("  <!ELEMENT " + f + " (#PCDATA)>\n");

            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            doc.AppendChild(doc.CreateDocumentType("BCSConfiguration", null, null, dtd.ToString()));
            XmlElement root = doc.CreateElement("BCSConfiguration");
            doc.AppendChild(root);
            foreach (string id in ConfigIds)
            {
                string value = SettingOf(ev, id);
                if (value == null) continue;
                XmlElement s = doc.CreateElement("Setting");
                s.SetAttribute("id", id);
                s.InnerText = value;
                root.AppendChild(s);
            }
            foreach (XmlElement d in destinations) root.AppendChild(doc.ImportNode(d, true));
            return doc.OuterXml;
        }

        // ---- the data file ----

        static XmlDocument LoadData()
        {
            var doc = new XmlDocument { XmlResolver = null };
            lock (Gate) doc.Load(DataFile);
            return doc;
        }

        static IEnumerable<XmlElement> Elements(XmlNode node, string xpath) { return node.SelectNodes(xpath).Cast<XmlElement>(); }

        static XmlElement FindUser(XmlDocument data, string name, string password)
        {
            if (string.IsNullOrEmpty(name) || password == null) return null;
            return Elements(data, "/ScoreFeed/Users/User").FirstOrDefault(u => u.GetAttribute("name") == name && u.GetAttribute("password") == password);
        }

        static XmlElement FindEvent(XmlDocument data, string id)
        {
            return Elements(data, "/ScoreFeed/Events/Event").FirstOrDefault(e => e.GetAttribute("id") == id);
        }

        static bool MayUse(XmlElement user, XmlElement ev)
        {
            string conference = user.GetAttribute("conference");
            return ev.GetAttribute("owner") == user.GetAttribute("name") || (conference != "" && ev.GetAttribute("conference") == conference);
        }

        static XmlElement SettingElement(XmlElement ev, string id)
        {
            return Elements(ev, "Setting").FirstOrDefault(s => s.GetAttribute("id") == id);
        }

        static string SettingOf(XmlElement ev, string id)
        {
            XmlElement s = SettingElement(ev, id);
            return s == null ? null : s.InnerText;
        }

        static void SetSetting(XmlElement ev, string id, string value)
        {
            XmlElement s = SettingElement(ev, id);
            if (s == null)
            {
                s = ev.OwnerDocument.CreateElement("Setting");
                s.SetAttribute("id", id);
                ev.InsertBefore(s, ev["Destination"]); // settings stay ahead of the destinations
            }
            s.InnerText = value;
        }

        // ---- small helpers ----

        static string Text(XmlElement parent, string name) { return parent[name] == null ? null : parent[name].InnerText; }

        static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        static string Reply(string text) { return Wrap("BCSResponse", null, text); }

        static string Error(string message) { return Wrap("BCSError", "error", message); }

        static string Wrap(string rootName, string childName, string text)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement(rootName);
            doc.AppendChild(root);
            (childName == null ? root : (XmlElement)root.AppendChild(doc.CreateElement(childName))).InnerText = text;
            return doc.OuterXml;
        }

        static string Sha1Hex(string text)
        {
            using (var sha = SHA1.Create())
                return string.Concat(sha.ComputeHash(Utf8.GetBytes(text)).Select(b => b.ToString("x2")));
        }
    }
}
