// Stand-in for the SYRENIA ERP server, written for the CyriRel project: HTTP on 127.0.0.1, the routes SLSAPI calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace ErpStandIn
{
    // Serves the seed data (users, categories, items, customers, report definitions) and keeps the
    // invoices and payment vouchers posted to it, in memory and, when a data file is given, in that file.
    public class ErpServer
    {
        // the page sizes MainService compares its pages with
        public const int ItemPageSize = 10500;
        public const int CustomerPageSize = 50;
        public const int VoucherPageSize = 50;

        // purchase-side transaction types are priced at the purchase price
        private static readonly int[] PurchaseTypes = { 1002, 1004, 1008 };

        private static readonly JsonSerializerOptions ReadOptions = new JsonSerializerOptions
        {
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
            PropertyNameCaseInsensitive = true
        };

        private static readonly JsonSerializerOptions WriteOptions = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        private readonly string folder;
        private readonly string dataPath;
        private readonly Seed seed;
        private readonly object gate = new object();
        private readonly Dictionary<string, SeedUser> tokens = new Dictionary<string, SeedUser>();
        private JsonArray invoices = new JsonArray();
        private JsonArray vouchers = new JsonArray();
        private HttpListener listener;
        private int port;

        public ErpServer(string seedPath = null, int port = 0, string dataPath = null)
        {
            seedPath = seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json");
            this.folder = Path.GetDirectoryName(Path.GetFullPath(seedPath));
            this.port = port;
            this.dataPath = dataPath;
            this.seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(seedPath), ReadOptions);
            if (dataPath != null && File.Exists(dataPath))
            {
                var data = JsonNode.Parse(File.ReadAllText(dataPath));
                invoices = data["Invoices"] as JsonArray ?? new JsonArray();
                vouchers = data["Vouchers"] as JsonArray ?? new JsonArray();
            }
        }

        public string BaseUrl => "http://127.0.0.1:" + port + "/";

        // one line per request when set
        public TextWriter Log { get; set; }

        public string Start()
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            Task.Run(Serve);
            return BaseUrl;
        }

        public void Stop()
        {
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
        }

        private async Task Serve()
        {
            var l = listener;
            while (l.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = await l.GetContextAsync();
                }
                catch (Exception)
                {
                    break;
                }
                _ = Task.Run(() => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            Reply reply;
            try
            {
                string body = "";
                if (ctx.Request.HasEntityBody)
                {
                    using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                }
                lock (gate)
                {
                    reply = Route(ctx.Request, body);
                }
            }
            catch (JsonException ex)
            {
                reply = Error(400, "bad JSON: " + ex.Message);
            }
            catch (Exception ex)
            {
                reply = Error(500, ex.Message);
            }
            Log?.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery + " -> " + reply.Status);
            try
            {
                var response = ctx.Response;
                response.StatusCode = reply.Status;
                response.ContentType = reply.ContentType;
                if (reply.Total.HasValue)
                {
                    response.Headers["X-Total-Count"] = reply.Total.Value.ToString();
                }
                response.ContentLength64 = reply.Bytes.Length;
                response.OutputStream.Write(reply.Bytes, 0, reply.Bytes.Length);
                response.Close();
            }
            catch (Exception)
            {
                // the client went away
            }
        }

        private Reply Route(HttpListenerRequest req, string body)
        {
            string method = req.HttpMethod;
            string[] seg = req.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            NameValueCollection q = req.QueryString;

            if (method == "GET" && seg.Length == 2 && seg[0] == "files")
            {
                return GetFile(seg[1]);
            }
            if (seg.Length < 2 || seg[0] != "api")
            {
                return Error(404, "no such route");
            }
            if (method == "POST" && seg.Length == 3 && seg[1] == "auth" && seg[2] == "login")
            {
                return Login(body);
            }
            if (!Authorized(req))
            {
                return Error(401, "log in first");
            }

            string what = seg[1];
            string id = seg.Length > 2 ? seg[2] : null;
            if (what == "categories" && seg.Length == 2 && method == "GET")
            {
                return Json(200, seed.Categories);
            }
            if (what == "customers" && seg.Length == 2 && method == "GET")
            {
                return Page(seed.Customers, q, CustomerPageSize);
            }
            if (what == "items")
            {
                if (seg.Length == 2 && method == "GET")
                {
                    return Page(seed.Items.Select(i => ItemOut(i, 0)).ToList(), q, ItemPageSize);
                }
                if (id == "bycode" && seg.Length == 3 && method == "GET")
                {
                    return ItemByCode(q["code"], Int(q["trn"]));
                }
                if (id == "byname" && seg.Length == 3 && method == "GET")
                {
                    return ItemsByName(q["name"], Int(q["trn"]));
                }
                if (seg.Length == 4 && method == "GET" && seg[3] == "stocks")
                {
                    return ItemStocks(id);
                }
                if (seg.Length == 4 && method == "GET" && seg[3] == "prices")
                {
                    return ItemPrices(id);
                }
            }
            if (what == "invoices")
            {
                if (seg.Length == 2 && method == "GET")
                {
                    return InvoiceList(q["type"]);
                }
                if (seg.Length == 2 && method == "POST")
                {
                    return Add(invoices, body, "Details");
                }
                if (seg.Length == 3 && method == "GET")
                {
                    var inv = Find(invoices, id);
                    return inv == null ? Error(404, "no such invoice") : Json(200, inv);
                }
                if (seg.Length == 3 && method == "DELETE")
                {
                    return Delete(invoices, id);
                }
            }
            if (what == "vouchers")
            {
                if (seg.Length == 2 && method == "GET")
                {
                    return Page(vouchers.ToList(), q, VoucherPageSize);
                }
                if (seg.Length == 2 && method == "POST")
                {
                    return Add(vouchers, body, null);
                }
                if (seg.Length == 3 && method == "DELETE")
                {
                    return Delete(vouchers, id);
                }
            }
            if (what == "reports" && method == "GET")
            {
                if (seg.Length == 2)
                {
                    var list = seed.Reports.OfType<JsonObject>().Select(r => new JsonObject
                    {
                        ["id"] = r["id"]?.DeepClone(),
                        ["nameEnglish"] = r["nameEnglish"]?.DeepClone(),
                        ["nameOther"] = r["nameOther"]?.DeepClone(),
                        ["reportTypeCode"] = r["reportTypeCode"]?.DeepClone()
                    }).ToList();
                    return Json(200, list, list.Count);
                }
                if (seg.Length == 3)
                {
                    var rep = seed.Reports.OfType<JsonObject>().FirstOrDefault(r => SameId(r["id"], id));
                    return rep == null ? Error(404, "no such report") : Json(200, rep);
                }
            }
            return Error(404, "no such route");
        }

        private Reply Login(string body)
        {
            var info = JsonNode.Parse(body);
            string name = info?["UserName"]?.ToString() ?? "";
            string password = info?["Password"]?.ToString() ?? "";
            var user = seed.Users.FirstOrDefault(u => string.Equals(u.UserName, name, StringComparison.OrdinalIgnoreCase));
            if (user == null || user.Password != password)
            {
                return Error(401, "wrong user name or password");
            }
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = user;
            return Json(200, new
            {
                user.UserName,
                AuthToken = token,
                IsLogin = true,
                user.SaleBookCategoryId,
                user.RetSaleBookCategoryId,
                user.PurchaseBookCategoryId,
                user.OrderBookCategoryId,
                user.PaymentBookCategoryId,
                user.Grant,
                user.Revoke
            });
        }

        private bool Authorized(HttpListenerRequest req)
        {
            string header = req.Headers["Authorization"] ?? "";
            return header.StartsWith("Bearer ") && tokens.ContainsKey(header.Substring(7).Trim());
        }

        // a MobileItem as the client reads it, priced for the transaction type
        private object ItemOut(SeedItem i, int trn)
        {
            return new
            {
                i.Id,
                i.CategoryId,
                ItemCode = i.Code,
                i.NameEnglish,
                i.NameOther,
                i.Description,
                Price = PurchaseTypes.Contains(trn) ? i.PurchasePrice : i.SalePrice,
                i.Tax,
                i.UnitNameEnglish,
                i.UnitNameOther,
                i.EditPriceOutputTransaction,
                i.PriceIncludeTax,
                i.ConvertionRate,
                i.UnitId
            };
        }

        private Reply ItemByCode(string code, int trn)
        {
            code = (code ?? "").Trim();
            if (code == "")
            {
                return Error(400, "code is missing");
            }
            string padded = code.PadLeft(14, '0');
            var item = seed.Items.FirstOrDefault(i => i.Code == code || i.Code == padded || i.Barcode == code);
            return item == null ? Error(404, "no item with code " + code) : Json(200, ItemOut(item, trn));
        }

        private Reply ItemsByName(string name, int trn)
        {
            name = (name ?? "").Trim();
            var found = seed.Items
                .Where(i => (i.NameEnglish ?? "").Contains(name, StringComparison.OrdinalIgnoreCase)
                    || (i.NameOther ?? "").Contains(name, StringComparison.OrdinalIgnoreCase))
                .Select(i => ItemOut(i, trn)).ToList();
            return Json(200, found, found.Count);
        }

        // seed quantity per store; sales and returns posted here move the first (main) store
        private Reply ItemStocks(string id)
        {
            var item = seed.Items.FirstOrDefault(i => SameId(i.Id.ToString(), id));
            if (item == null)
            {
                return Error(404, "no such item");
            }
            decimal moved = 0;
            foreach (var inv in invoices.OfType<JsonObject>())
            {
                int sign = StockSign(Int(inv["TransactionTypeCode"]?.ToString()));
                foreach (var d in (inv["Details"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                {
                    if (d["Code"]?.ToString() == item.Code)
                    {
                        moved += sign * Dec(d["Qty"]);
                    }
                }
            }
            var list = seed.Stores.Select((s, n) => new
            {
                StockId = s.Id,
                StockName = s.Name,
                Quantity = (item.Stocks.TryGetValue(s.Name, out decimal qty) ? qty : 0) + (n == 0 ? moved : 0)
            }).ToList();
            return Json(200, list, list.Count);
        }

        private static int StockSign(int trn)
        {
            switch (trn)
            {
                case 1001: // sale
                case 1004: // purchase return
                case 1005: // touch sale
                    return -1;
                case 1002: // purchase
                case 1003: // sale return
                    return 1;
                default:
                    return 0;
            }
        }

        private Reply ItemPrices(string id)
        {
            var item = seed.Items.FirstOrDefault(i => SameId(i.Id.ToString(), id));
            if (item == null)
            {
                return Error(404, "no such item");
            }
            return Json(200, new { ItemId = item.Id, item.SalePrice, item.PurchasePrice });
        }

        // invoices of the transaction types asked for (?type=1001 or ?type=1001,1012), without their rows
        private Reply InvoiceList(string types)
        {
            var wanted = (types ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(Int).ToList();
            var list = invoices.OfType<JsonObject>()
                .Where(i => wanted.Count == 0 || wanted.Contains(Int(i["TransactionTypeCode"]?.ToString())))
                .Select(i =>
                {
                    var head = i.DeepClone().AsObject();
                    head.Remove("Details");
                    return head;
                }).ToList();
            return Json(200, list, list.Count);
        }

        // stores a posted invoice or voucher; one sent again with the same Id replaces the first copy
        private Reply Add(JsonArray store, string body, string rowsName)
        {
            var doc = JsonNode.Parse(body) as JsonObject;
            if (doc == null || !Guid.TryParse(doc["Id"]?.ToString(), out Guid id) || id == Guid.Empty)
            {
                return Error(400, "an Id is needed");
            }
            if (rowsName != null)
            {
                var rows = doc[rowsName] as JsonArray;
                if (rows == null)
                {
                    rows = new JsonArray();
                    doc[rowsName] = rows;
                }
                foreach (var row in rows.OfType<JsonObject>())
                {
                    row["InvoiceId"] = id.ToString();
                    if (!Guid.TryParse(row["Id"]?.ToString(), out Guid rowId) || rowId == Guid.Empty)
                    {
                        row["Id"] = Guid.NewGuid().ToString();
                    }
                    var item = seed.Items.FirstOrDefault(i => i.Code == row["Code"]?.ToString());
                    if (item != null && string.IsNullOrEmpty(row["ItemName"]?.ToString()))
                    {
                        row["ItemName"] = item.NameEnglish;
                    }
                }
            }
            var old = Find(store, id.ToString());
            if (old != null)
            {
                store.Remove(old);
            }
            store.Add(doc);
            Save();
            return Json(201, new { Id = id });
        }

        private Reply Delete(JsonArray store, string id)
        {
            var doc = Find(store, id);
            if (doc == null)
            {
                return Error(404, "no such id");
            }
            store.Remove(doc);
            Save();
            return Json(200, new { Id = id });
        }

        private static JsonObject Find(JsonArray store, string id)
        {
            return store.OfType<JsonObject>().FirstOrDefault(d => SameId(d["Id"], id));
        }

        private void Save()
        {
            if (dataPath == null)
            {
                return;
            }
            var data = new JsonObject { ["Invoices"] = invoices.DeepClone(), ["Vouchers"] = vouchers.DeepClone() };
            File.WriteAllText(dataPath, data.ToJsonString(WriteOptions));
        }

        private Reply GetFile(string name)
        {
            string path = Path.Combine(folder, "files", name);
            if (name != Path.GetFileName(name) || name.StartsWith(".") || !File.Exists(path))
            {
                return Error(404, "no such file");
            }
            string type = Path.GetExtension(name).ToLowerInvariant() == ".pdf" ? "application/pdf" : "application/octet-stream";
            return new Reply { Status = 200, Bytes = File.ReadAllBytes(path), ContentType = type };
        }

        private static Reply Page<T>(List<T> all, NameValueCollection q, int size)
        {
            int page = Int(q["page"]);
            if (page < 0)
            {
                return Error(400, "page must be 0 or more");
            }
            return Json(200, all.Skip(page * size).Take(size).ToList(), all.Count);
        }

        private static bool SameId(JsonNode node, string id)
        {
            return SameId(node?.ToString(), id);
        }

        private static bool SameId(string a, string b)
        {
            return Guid.TryParse(a, out Guid x) && Guid.TryParse(b, out Guid y) && x == y;
        }

        private static int Int(string s)
        {
            return int.TryParse(s, out int n) ? n : 0;
        }

        private static decimal Dec(JsonNode node)
        {
            return decimal.TryParse(node?.ToString(), System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out decimal d) ? d : 0;
        }

        private static Reply Json(int status, object value, int? total = null)
        {
            return new Reply
            {
                Status = status,
                Bytes = JsonSerializer.SerializeToUtf8Bytes(value, WriteOptions),
                ContentType = "application/json; charset=utf-8",
                Total = total
            };
        }

        private static Reply Error(int status, string message)
        {
            return Json(status, new { error = message });
        }

        private class Reply
        {
            public int Status;
            public byte[] Bytes;
            public string ContentType;
            public int? Total;
        }
    }
}
