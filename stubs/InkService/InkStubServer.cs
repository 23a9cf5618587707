// Stand-in for the INK collection service (https://service.incaseof.law, /openapi/ endpoints) that InkService calls:
// customers, debtors (POST/PATCH), claims, invoices (multipart PDF or manual JSON) and documents.
// Serves HTTP on 127.0.0.1 only, keeps everything it is sent (in memory and, for PDFs, as files) and answers from it.
using System.Collections.Concurrent;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

namespace InkServiceStub
{
    public sealed class InkStubServer : IDisposable
    {
        private readonly HttpListener listener = new();
        private int nextId;

        /// <summary>Everything received, by kind ("customer", "debtor", "claim", "invoice", "document") and id.</summary>
        public ConcurrentDictionary<string, JsonObject> Items { get; } = new();

        /// <summary>Folder where uploaded files are kept.</summary>
        public string FileDir { get; }

        public string Address { get; }

        public InkStubServer(int port, string fileDir = null)
        {
            Address = $"http://127.0.0.1:{port}/";
            FileDir = fileDir ?? Path.Combine(Path.GetTempPath(), "inkstub-" + port);
            Directory.CreateDirectory(FileDir);
            listener.Prefixes.Add(Address);
            listener.Start();
            Task.Run(Loop);
        }

        public IEnumerable<JsonObject> Of(string kind) => Items.Where(p => p.Key.StartsWith(kind + "/")).Select(p => p.Value);

        private async Task Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync(); }
                catch { return; }
                _ = Task.Run(() => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            int status;
            JsonNode body;
            try
            {
                (status, body) = Route(ctx.Request);
            }
            catch (Exception e)
            {
                (status, body) = (400, Error("invalid request: " + e.Message));
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToJsonString());
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        private (int, JsonNode) Route(HttpListenerRequest rq)
        {
            string auth = rq.Headers["Authorization"];
            // Any non-empty bearer key is accepted in this stub, whereas the real service rejects
            // keys it does not recognise.
            if (auth == null || !auth.StartsWith("Bearer ") || auth.Length <= 7)
                return (401, Error("missing api key"));
            string[] p = rq.Url.AbsolutePath.Trim('/').Split('/');
            if (p.Length < 2 || p[0] != "openapi")
                return (404, Error("unknown path"));
            if (rq.HttpMethod == "GET" && p.Length == 3)
                return Items.TryGetValue(Key(p[1], p[2]), out var found) ? Ok(found) : (404, Error("not found"));
            switch (rq.HttpMethod + " " + p[1] + "/" + p.Length)
            {
                case "POST customers/2":
                    var customer = ReadJson(rq);
                    Require(customer, "name", "email");
                    customer["organization_id"] = "org-" + Interlocked.Increment(ref nextId);
                    customer["partner_id"] ??= "partner-stub";
                    return Created("customers", customer);
                case "POST debtors/2":
                    var debtor = ReadJson(rq);
                    Require(debtor, "acting_as", "debtor_type", "addresses");
                    if (debtor["person"] == null && debtor["company"] == null)
                        throw new InvalidOperationException("person or company required");
                    return Created("debtors", debtor);
                case "PATCH debtors/3":
                    if (!Items.TryGetValue(Key("debtors", p[2]), out var old))
                        return (404, Error("debtor not found"));
                    foreach (var kv in ReadJson(rq).ToList())
                        old[kv.Key] = kv.Value?.DeepClone();
                    return Ok(old);
                case "POST claims/2":
                    var claim = ReadJson(rq);
                    if (!Items.ContainsKey(Key("debtors", (string)claim["debtor_id"])))
                        return (422, Error("debtor_id unknown"));
                    claim["invoices"] = new JsonArray();
                    claim["documents"] = new JsonArray();
                    return Created("claims", claim);
                case "POST claims/4":
                case "POST claims/5":
                    if (!Items.TryGetValue(Key("claims", p[2]), out var owner))
                        return (404, Error("claim not found"));
                    JsonObject item = p.Length == 5 && p[4] == "manual" ? ReadJson(rq) : ReadForm(rq, p[2]);
                    string list = p[3] == "documents" ? "documents" : "invoices";
                    if (list == "invoices")
                        Require(item, "invoice_number");
                    item["claim_id"] = p[2];
                    var res = Created(list, item);
                    ((JsonArray)owner[list]).Add((string)item["id"]);
                    return res;
            }
            return (404, Error("unknown operation"));
        }

        private static string Key(string kind, string id) => kind + "/" + id;

        private (int, JsonNode) Created(string kind, JsonObject item)
        {
            string id = kind.TrimEnd('s') + "-" + Interlocked.Increment(ref nextId);
            item["id"] = id;
            Items[Key(kind, id)] = item;
            return (201, new JsonObject { ["success"] = true, ["data"] = item.DeepClone() });
        }

        private static (int, JsonNode) Ok(JsonObject item) => (200, new JsonObject { ["success"] = true, ["data"] = item.DeepClone() });

        private static JsonObject Error(string text) => new() { ["success"] = false, ["error"] = text };

        private static void Require(JsonObject o, params string[] names)
        {
            foreach (var n in names)
                if (o[n] == null || o[n].ToString().Length == 0)
                    throw new InvalidOperationException(n + " is required");
        }

        private static JsonObject ReadJson(HttpListenerRequest rq)
        {
            using var reader = new StreamReader(rq.InputStream, Encoding.UTF8);
            return JsonNode.Parse(reader.ReadToEnd()).AsObject();
        }

        /// <summary>multipart/form-data: text fields become properties, a file is saved and named by "file".</summary>
        private JsonObject ReadForm(HttpListenerRequest rq, string claimId)
        {
            string boundary = "--" + rq.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1].Trim('"');
            using var ms = new MemoryStream();
            rq.InputStream.CopyTo(ms);
            // Latin-1 keeps every byte as one char, so the file part can be written back unchanged.
            string all = Encoding.GetEncoding(28591).GetString(ms.ToArray());
            var form = new JsonObject();
            foreach (string part in all.Split(new[] { boundary }, StringSplitOptions.None))
            {
                int split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (split < 0) continue;
                string head = part.Substring(0, split);
                string value = part.Substring(split + 4);
                if (value.EndsWith("\r\n")) value = value.Substring(0, value.Length - 2);
                string name = Attr(head, "name");
                string file = Attr(head, "filename");
                if (file != null)
                {
                    string path = Path.Combine(FileDir, claimId + "_" + Path.GetFileName(file));
                    File.WriteAllBytes(path, Encoding.GetEncoding(28591).GetBytes(value));
                    form[name] = path;
                }
                else if (name != null)
                    form[name] = Encoding.UTF8.GetString(Encoding.GetEncoding(28591).GetBytes(value));
            }
            return form;
        }

        private static string Attr(string head, string attr)
        {
            foreach (string piece in head.Split(';'))
            {
                string t = piece.Trim();
                if (t.StartsWith(attr + "="))
                    return t.Substring(attr.Length + 1).Split('\r')[0].Trim('"');
            }
            return null;
        }

        public void Dispose() => listener.Close();
    }

    public static class Program
    {
        /// <summary>Runs the stand-in until Enter or the process ends: InkServiceStub.exe [port] [file folder].</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5081;
            using var server = new InkStubServer(port, args.Length > 1 ? args[1] : null);
            Console.WriteLine("INK stand-in listening on " + server.Address + " (files in " + server.FileDir + ")");
            if (Console.IsInputRedirected)
                Thread.Sleep(Timeout.Infinite);
            Console.ReadLine();
        }
    }
}
