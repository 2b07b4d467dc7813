// Stand-in for the map-update server, for testing the MapUpdater client (src/).
// It answers only the calls the client makes, computing each reply from the request
// and from the files in its data folder (see README.md).
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace MapServer;

// Ordered JSON object. Values are strings or nested objects: the client's
// hand-written JSON scanner knows no arrays, numbers or escapes.
class Obj : List<KeyValuePair<string, object>>
{
    public void Add(string key, object value) => Add(new KeyValuePair<string, object>(key, value));

    public void Set(string key, object value) => this[FindIndex(p => p.Key == key)] = new(key, value);

    public override string ToString()
    {
        var sb = new StringBuilder("{");
        foreach (var (k, v) in this)
        {
            if (sb.Length > 1) sb.Append(',');
            sb.Append('"').Append(k).Append("\":");
            sb.Append(v is Obj o ? o.ToString() : "\"" + Clean(v?.ToString() ?? "") + "\"");
        }
        return sb.Append('}').ToString();
    }

    // No quotes, backslashes or control characters; line breaks become \n.
    static string Clean(string s)
    {
        var sb = new StringBuilder();
        foreach (char c in s.Replace("\r\n", "\n"))
        {
            if (c == '\n') sb.Append("\\n");
            else if (c != '"' && c != '\\' && !char.IsControl(c)) sb.Append(c);
        }
        return sb.ToString();
    }
}

// One API call: the base URL the client used and its JSON body.
record Req(string Base, string Body)
{
    // Lenient reader: the first "Key":"value" or "Key":123 anywhere in the body.
    public string this[string key]
    {
        get
        {
            var m = Regex.Match(Body, "\"" + key + "\"\\s*:\\s*(?:\"([^\"]*)\"|(\\d+))");
            return !m.Success ? "" : m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
        }
    }
}

static class Program
{
    const string OK = "e0100000";
    static string DataDir = "";
    static readonly ConcurrentDictionary<string, DateTime> Tokens = new();
    static readonly TimeSpan TokenLife = TimeSpan.FromMinutes(60);
    static readonly JsonDocumentOptions JsonOpts = new() { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };

    static readonly Dictionary<string, Func<Req, Obj>> Apis = new()
    {
        ["GetDefine"] = GetDefine,
        ["CheckApplication"] = CheckApplication,
        ["GetMessage"] = GetMessage,
        ["AuthUser"] = AuthUser,
        ["GetURL"] = GetURL,
        ["CheckVersion"] = CheckVersion,
        ["GetAddInfo"] = GetAddInfo,
        ["UpdateZMapInfo"] = UpdateZMapInfo,
        ["CompleteNotice"] = CompleteNotice,
    };

    // Usage: MapServer <port> [data folder]
    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8780;
        DataDir = Path.GetFullPath(args.Length > 1 ? args[1] : FindDataDir());
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Console.WriteLine($"MapServer (stand-in for the map-update server) listening on http://127.0.0.1:{port}/ data: {DataDir}");
        while (true)
        {
            var ctx = listener.GetContext();
            ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
        }
    }

    // The data folder beside MapServer.csproj, found by walking up from the binary.
    static string FindDataDir()
    {
        for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "MapServer.csproj"))) return Path.Combine(d.FullName, "data");
        return "data";
    }

    static void Handle(HttpListenerContext ctx)
    {
        var req = ctx.Request;
        var res = ctx.Response;
        string path = req.Url?.AbsolutePath ?? "/";
        string what = "unknown", note = "";
        try
        {
            if (req.HttpMethod == "POST" && path.StartsWith("/api/") && Apis.TryGetValue(path[5..], out var api))
            {
                what = path[5..];
                string body;
                using (var reader = new StreamReader(req.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                string restart = S(Load("settings.json"), "Maintenance", "RestartTime");
                var reply = restart != "" ? Maintenance(what, restart) : api(new Req("http://" + req.UserHostName, body));
                string json = reply.ToString();
                note = Regex.Match(json, "\"ReturnCode\":\"([^\"]*)\"").Groups[1].Value;
                Send(res, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(json));
            }
            else if (req.HttpMethod == "GET" && path.StartsWith("/files/"))
            {
                what = "file";
                note = ServeFile(req, res, Uri.UnescapeDataString(path[7..]));
            }
            else if (req.HttpMethod == "GET" && path == "/signup")
            {
                what = "signup page";
                Send(res, 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(SignupPage(req.QueryString["id"] ?? "")));
            }
            else
            {
                Send(res, 404, "text/plain", Encoding.UTF8.GetBytes("not found\n"));
            }
        }
        catch (Exception e)
        {
            note = e.GetType().Name + ": " + e.Message;
            try { Send(res, 500, "text/plain", Encoding.UTF8.GetBytes("error\n")); } catch { }
        }
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} {req.HttpMethod} {req.RawUrl} [{what}] {res.StatusCode} {note}".TrimEnd());
    }

    static void Send(HttpListenerResponse res, int status, string type, byte[] body)
    {
        res.StatusCode = status;
        res.ContentType = type;
        res.ContentLength64 = body.Length;
        res.OutputStream.Write(body);
        res.Close();
    }

    // ---- data folder ----

    static JsonElement Load(string name)
    {
        using var doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(DataDir, name)), JsonOpts);
        return doc.RootElement.Clone();
    }

    // String at a property path, "" when absent.
    static string S(JsonElement e, params string[] path)
    {
        foreach (var key in path)
            if (e.ValueKind != JsonValueKind.Object || !e.TryGetProperty(key, out e)) return "";
        return e.ValueKind == JsonValueKind.String ? e.GetString()! : e.ValueKind == JsonValueKind.Undefined ? "" : e.ToString();
    }

    static IEnumerable<JsonElement> List(JsonElement e, string key) =>
        e.ValueKind == JsonValueKind.Object && e.TryGetProperty(key, out var v) && v.ValueKind == JsonValueKind.Array
            ? v.EnumerateArray() : [];

    // The unit whose field equals value; ValueKind Undefined when none.
    static JsonElement Navi(string field, string value) =>
        List(Load("navis.json"), "Navis").FirstOrDefault(n => value != "" && S(n, field) == value);

    static string FileUrl(string b, string name) => name == "" ? "" : b + "/files/" + Uri.EscapeDataString(name);

    // Size and MD5 of a served file.
    static (string Size, string Md5) FileFacts(string name)
    {
        string path = Path.Combine(DataDir, "files", name);
        if (name == "" || !File.Exists(path))
        {
            Console.WriteLine($"warning: data/files/{name} is missing");
            return ("0", "");
        }
        using var fs = File.OpenRead(path);
        return (fs.Length.ToString(), Convert.ToHexString(MD5.HashData(fs)));
    }

    // Card image (ZMapInfo3.dat): 3072 bytes, int32 LE 0x03000000 at 0; null when not.
    static byte[]? Card(string b64)
    {
        try
        {
            var b = Convert.FromBase64String(b64);
            return b.Length == 3072 && BinaryPrimitives.ReadInt32LittleEndian(b) == 0x03000000 ? b : null;
        }
        catch (FormatException) { return null; }
    }

    // Our convention: the unit id is ASCII, NUL-padded, at bytes 16..31.
    static string UnitId(byte[] card) => Encoding.ASCII.GetString(card, 16, 16).TrimEnd('\0').Trim();

    static bool TokenOk(string token)
    {
        if (Tokens.TryGetValue(token, out var expiry) && expiry > DateTime.UtcNow) return true;
        Tokens.TryRemove(token, out _);
        return false;
    }

    // ---- reply shapes ----

    static Obj Reply(string code, Obj? result = null, string restart = "")
    {
        var o = new Obj { { "Status", new Obj { { "ReturnCode", code }, { "RestartTime", restart } } } };
        if (result != null) o.Add("Result", result);
        return o;
    }

    // AuthUser / GetURL shape: Status "1" and ReturnCode "00000" on success.
    static Obj NcReply(string status, string code, Obj? results = null, Obj? talrazo = null)
    {
        results ??= new Obj();
        results.Insert(0, new("ReturnCode", code));
        var o = new Obj { { "Status", status }, { "Results", results } };
        if (talrazo != null) o.Add("TalrazoResults", talrazo);
        o.Add("ErrList", new Obj { { "ErrMsg", "" }, { "SystemErrMsg", "" } });
        return o;
    }

    static Obj Maintenance(string api, string restart) => api switch
    {
        "AuthUser" => NcReply("0", "N8001"),
        "GetURL" => NcReply("0", "N8001", null, new Obj { { "RestartTime", restart } }),
        _ => Reply("e0118001", null, restart),
    };

    static Obj NaviFields(JsonElement n)
    {
        var o = new Obj();
        foreach (var f in new[] { "NaviID", "ProductCode", "MapKind", "ExpDate", "ExpDate2", "AllMap", "AllUsed", "BuyMap", "PartMap" })
            o.Add(f, S(n, f));
        return o;
    }

    // A NotRight/UseRight/NotGR003 or NewFile block: state, Count and numbered entries.
    static Obj Numbered(string b, JsonElement navi, string key, string stateKey, string prefix, params string[] fields)
    {
        var o = new Obj { { stateKey, "00" }, { "Count", "0" } };
        int i = 0;
        foreach (var e in List(navi, key))
        {
            var item = new Obj();
            foreach (var f in fields) item.Add(f, S(e, f));
            string name = S(e, "FileName");
            var (size, md5) = FileFacts(name);
            item.Add("URL", FileUrl(b, name));
            item.Add("FileName", name);
            item.Add("FileSize", size);
            item.Add("MD5", md5);
            o.Add(prefix + ++i, item);
        }
        o.Set(stateKey, i > 0 ? "11" : "00");
        o.Set("Count", i.ToString());
        return o;
    }

    // ---- APIs ----

    static Obj GetDefine(Req r)
    {
        var s = Load("settings.json");
        var server = new Obj();
        string[] apis = { "CheckApplication", "CheckVersion", "UpdateZMapInfo", "CompleteNotice", "GetMessage", "GetAddInfo", "URL7", "URL8" };
        for (int i = 0; i < apis.Length; i++) server.Add($"URL{i + 1}", $"{r.Base}/api/{apis[i]}");
        var naviCafe = new Obj { { "URL1", r.Base + "/api/AuthUser" }, { "URL2", r.Base + "/api/GetURL" } };
        for (int i = 3; i <= 8; i++) naviCafe.Add($"URL{i}", $"{r.Base}/api/NaviCafe{i}");
        var help = new Obj
        {
            { "URL1", FileUrl(r.Base, S(s, "HelpPage")) },
            { "URL2", FileUrl(r.Base, S(s, "TermsPage")) },
            { "URL3", "" },
            { "URL4", "" },
        };
        return Reply(OK, new Obj
        {
            { "DLKind", S(s, "DLKind") },
            { "ShowSecond", S(s, "ShowSecond") },
            { "Server", server },
            { "NaviCafe", naviCafe },
            { "Help", help },
        });
    }

    static Obj CheckApplication(Req r)
    {
        var s = Load("settings.json");
        string name = S(s, "Installer");
        var (size, md5) = FileFacts(name);
        return Reply(OK, new Obj
        {
            { "VersionMajor", S(s, "VersionMajor") },
            { "VersionMinor", S(s, "VersionMinor") },
            { "URL", FileUrl(r.Base, name) },
            { "FileSize", size },
            { "MD5", md5 },
        });
    }

    static Obj GetMessage(Req r)
    {
        var result = new Obj { { "Count", "0" } };
        int i = 0;
        foreach (var m in Load("messages.json").EnumerateObject())
            result.Add($"Message{++i}", new Obj { { "MessageNo", m.Name }, { "Message", m.Value.GetString() ?? "" } });
        result.Set("Count", i.ToString());
        return Reply(OK, result);
    }

    static Obj AuthUser(Req r)
    {
        var user = List(Load("users.json"), "Users").FirstOrDefault(u => S(u, "AuthId") == r["AuthId"] && r["AuthId"] != "");
        string state = S(user, "State");
        if (user.ValueKind == JsonValueKind.Undefined) return NcReply("0", "N9201");
        if (state == "locked") return NcReply("0", "N9206");
        if (S(user, "Password") != r["AuthPass"]) return NcReply("0", "N9201");
        if (state == "temporary") return NcReply("0", "N9202");
        string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
        Tokens[token] = DateTime.UtcNow + TokenLife;
        return NcReply("1", "00000", new Obj { { "UserToken", token } });
    }

    static Obj GetURL(Req r)
    {
        string[] resultKeys = { "ChkCd", "ProductCode", "ManufactureNum", "MediaDeadline" };
        string[] talrazoKeys = { "RestartTime", "NaviId", "MapKind", "ExpDate", "ExpDate2", "SupDate", "StartDate" };
        if (r["SignUpType"] == "0")
        {
            var results = new Obj { { "Url", r.Base + "/signup" } };
            foreach (var k in resultKeys) results.Add(k, "");
            var talrazo = new Obj();
            foreach (var k in talrazoKeys) talrazo.Add(k, "");
            return NcReply("1", "00000", results, talrazo);
        }
        var card = Card(r["ZMapInfoFile"]);
        if (card == null) return NcReply("0", "Z9001");
        string unit = UnitId(card);
        var n = Navi("UnitId", unit);
        if (n.ValueKind == JsonValueKind.Undefined) return NcReply("0", "Z9020");
        return NcReply("1", "00000",
            new Obj
            {
                { "Url", r.Base + "/signup?id=" + Uri.EscapeDataString(unit) },
                { "ChkCd", Convert.ToHexString(MD5.HashData(card))[..8] },
                { "ProductCode", S(n, "ProductCode") },
                { "ManufactureNum", S(n, "ManufactureNum") },
                { "MediaDeadline", S(n, "ExpDate2") },
            },
            new Obj
            {
                { "RestartTime", "" },
                { "NaviId", S(n, "NaviID") },
                { "MapKind", S(n, "MapKind") },
                { "ExpDate", S(n, "ExpDate") },
                { "ExpDate2", S(n, "ExpDate2") },
                { "SupDate", S(n, "SupDate") },
                { "StartDate", S(n, "StartDate") },
            });
    }

    static Obj CheckVersion(Req r)
    {
        var card = Card(r["ZMapInfoFile"]);
        if (card == null) return Reply("e0119001");
        if (!TokenOk(r["UserToken"])) return Reply("e0119104");
        var n = Navi("UnitId", UnitId(card));
        if (n.ValueKind == JsonValueKind.Undefined) return Reply("e0119020");
        var result = NaviFields(n);
        result.Add("ManufactureNum", S(n, "ManufactureNum"));
        result.Add("SelectRight", r["SelectRight"]);
        var newMap = new Obj();
        foreach (var list in new[] { "NotRight", "UseRight", "NotGR003" })
            newMap.Add(list, Numbered(r.Base, n, list, "MapState", "Group", "Name", "MapStateDetail", "MapName", "Tsuban", "DBVersion", "RecoveryFlag"));
        result.Add("NewMap", newMap);
        result.Add("NewFile", Numbered(r.Base, n, "NewFile", "FileState", "File", "FileKind", "FileStateDetail", "Version"));
        result.Add("ZMapInfo", new Obj { { "ZMapInfoFile", Convert.ToBase64String(card) }, { "MD5", Convert.ToHexString(MD5.HashData(card)) } });
        return Reply(OK, result);
    }

    static Obj GetAddInfo(Req r)
    {
        var n = Navi("NaviID", r["NaviID"]);
        if (n.ValueKind == JsonValueKind.Undefined) return Reply("e0119020");
        return Reply(OK, new Obj
        {
            { "StartDate", S(n, "StartDate") },
            { "URL1", FileUrl(r.Base, S(Load("settings.json"), "NaviUpdater")) },
            { "URL2", "" },
            { "URL3", "" },
            { "URL4", "" },
        });
    }

    static Obj UpdateZMapInfo(Req r)
    {
        var card = Card(r["ZMapInfoFile"]);
        if (card == null) return Reply("e0119001");
        var n = Navi("NaviID", r["NaviID"]);
        if (n.ValueKind == JsonValueKind.Undefined) return Reply("e0119020");
        // Mark the image as written (0xCCCC at offset 6), as the client expects after an update.
        card[6] = 0xCC;
        card[7] = 0xCC;
        var result = NaviFields(n);
        result.Add("ZMapInfo", new Obj { { "ZMapInfoFile", Convert.ToBase64String(card) }, { "MD5", Convert.ToHexString(MD5.HashData(card)) } });
        return Reply(OK, result);
    }

    static Obj CompleteNotice(Req r)
    {
        if (!TokenOk(r["UserToken"])) return Reply("e0119104");
        var n = Navi("NaviID", r["NaviID"]);
        if (n.ValueKind == JsonValueKind.Undefined) return Reply("e0119020");
        return Reply(OK, NaviFields(n));
    }

    // ---- GET routes ----

    // Serves data/files/<name>, honouring "Range: bytes=start-end".
    static string ServeFile(HttpListenerRequest req, HttpListenerResponse res, string name)
    {
        string path = Path.Combine(DataDir, "files", name);
        if (name == "" || name != Path.GetFileName(name) || name.StartsWith('.') || !File.Exists(path))
        {
            Send(res, 404, "text/plain", Encoding.UTF8.GetBytes("not found\n"));
            return "no such file";
        }
        using var fs = File.OpenRead(path);
        long len = fs.Length, start = 0, end = len - 1;
        var m = Regex.Match(req.Headers["Range"] ?? "", @"^bytes=(\d+)-(\d*)");
        if (m.Success)
        {
            start = long.Parse(m.Groups[1].Value);
            if (m.Groups[2].Value != "") end = Math.Min(long.Parse(m.Groups[2].Value), len - 1);
            if (start >= len || start > end)
            {
                res.AddHeader("Content-Range", $"bytes */{len}");
                Send(res, 416, "text/plain", []);
                return "range not satisfiable";
            }
            res.StatusCode = 206;
            res.AddHeader("Content-Range", $"bytes {start}-{end}/{len}");
        }
        res.ContentType = Path.GetExtension(name).ToLowerInvariant() switch
        {
            ".html" => "text/html; charset=utf-8",
            ".xml" => "application/xml; charset=utf-8",
            _ => "application/octet-stream",
        };
        res.AddHeader("Accept-Ranges", "bytes");
        res.ContentLength64 = end - start + 1;
        fs.Position = start;
        var buf = new byte[81920];
        for (long left = end - start + 1; left > 0;)
        {
            int got = fs.Read(buf, 0, (int)Math.Min(buf.Length, left));
            if (got <= 0) break;
            res.OutputStream.Write(buf, 0, got);
            left -= got;
        }
        res.Close();
        return $"bytes {start}-{end}/{len}";
    }

    // Tiny registration page that GetURL points at.
    static string SignupPage(string id)
    {
        var n = Navi("UnitId", id);
        string body = id == "" ? "<p>ナビゲーションの新規登録ページです。</p>"
            : n.ValueKind == JsonValueKind.Undefined ? $"<p>ユニット {WebUtility.HtmlEncode(id)} は登録されていません。</p>"
            : $"<p>ユニット {WebUtility.HtmlEncode(id)}（車載機ID {WebUtility.HtmlEncode(S(n, "NaviID"))}）は登録済みです。</p>";
        return "<!DOCTYPE html>\n<!-- Stand-in for the map-update server: registration page. -->\n"
            + "<html lang=\"ja\"><head><meta charset=\"utf-8\"><title>ナビゲーション登録</title></head>\n"
            + $"<body><h1>ナビゲーション登録（テスト用）</h1>{body}</body></html>\n";
    }
}
