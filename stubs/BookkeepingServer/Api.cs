// Stand-in for the bookkeeping back end's /API endpoints: every POST API_Manager makes, answered from ServerState.
using System.Globalization;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using BookkeepingServer.Data;
using Newtonsoft.Json;

namespace BookkeepingServer;

internal static class Api
{
    private static readonly JsonSerializerSettings Out = new() { NullValueHandling = NullValueHandling.Ignore };

    public static IResult Json(object o) => Results.Text(JsonConvert.SerializeObject(o, Out), "application/json");
    private static IResult Text(string s) => Results.Text(s, "text/plain");

    private sealed class Call
    {
        public ServerState S;
        public string Body, Base;

        public T Read<T>() where T : new() => JsonConvert.DeserializeObject<T>(Body) ?? new T();

        /// <summary>Reads the body, finds the user whose token the body carries, and runs f; 401 for an unknown token.</summary>
        public IResult As<T>(Func<T, string> token, Func<T, UserData, IResult> f) where T : new()
        {
            var body = Read<T>();
            var user = S.UserByToken(token(body));
            return user == null ? Results.Unauthorized() : f(body, user);
        }

        public IResult Req(Func<REQ, UserData, IResult> f) => As(r => r.UID, f);
    }

    /// <summary>Page of a list: P_index counts from 1 (&lt;= 0 means 1); P_size &lt;= 0 means everything.</summary>
    private static List<T> Page<T>(IEnumerable<T> items, REQ r) =>
        r.P_size <= 0 ? items.ToList() : items.Skip((Math.Max(r.P_index, 1) - 1) * r.P_size).Take(r.P_size).ToList();

    private static IEnumerable<INVO> Newest(UserData u) => u.Invoices.OrderByDescending(i => i.CreatedAt).ThenByDescending(i => Books.IdNum(i.Id));

    private static byte[] Gzip(byte[] data)
    {
        var ms = new MemoryStream();
        using (var gz = new GZipStream(ms, CompressionLevel.Optimal)) gz.Write(data);
        return ms.ToArray();
    }

    private static string Extension(byte[] f) =>
        f.Length > 3 && f[0] == '%' && f[1] == 'P' ? ".pdf" : f.Length > 3 && f[0] == 0x89 && f[1] == 'P' ? ".png" : ".jpg";

    private static readonly Dictionary<string, Func<Call, IResult>> Handlers = new(StringComparer.OrdinalIgnoreCase)
    {
        ["GET_ID"] = c =>
        {
            var b = c.Read<USER>();
            var token = c.S.Login(b.EMAIL, b.PASSWORD);
            return token == null ? Results.Unauthorized() : Json(token);
        },
        ["GET_USER_DATA"] = c => c.Req((_, u) =>
            Json(new USER { ID = u.User.ID, NAME = u.User.NAME, EMAIL = u.User.EMAIL, ACTIVE = u.User.ACTIVE, PROD_ID = u.User.PROD_ID })),
        ["POST_DEV_INFO"] = c =>
        {
            c.S.DeviceReports.Add(c.Read<REQ>());
            return Text("OK");
        },
        ["RE_PASS"] = c =>
        {
            var b = c.Read<RePass>();
            if (!string.IsNullOrEmpty(b.UID))
            {
                var u = c.S.UserByToken(b.UID);
                if (u == null) return Results.Unauthorized();
                if (u.User.PASSWORD != b.Password || string.IsNullOrEmpty(b.NewPassword)) return Results.BadRequest();
                u.User.PASSWORD = b.NewPassword;
                return Text("OK");
            }
            var key = b.Email?.Trim().ToLowerInvariant() ?? "";
            var user = c.S.UserByEmail(b.Email);
            if (string.IsNullOrEmpty(b.ConfirmCode))
            {
                if (user != null)
                {
                    c.S.ResetCodes[key] = RandomNumberGenerator.GetInt32(0, 1_000_000).ToString("D6");
                    // The back end e-mails the code; here the mail is one line on the console.
                    Console.WriteLine($"Mail to {user.User.EMAIL}: reset code {c.S.ResetCodes[key]}");
                }
                return Text("101");
            }
            if (user == null || !c.S.ResetCodes.TryGetValue(key, out var code) || code != b.ConfirmCode.Trim() || string.IsNullOrEmpty(b.NewPassword))
                return Text("102");
            c.S.ResetCodes.Remove(key);
            user.User.PASSWORD = b.NewPassword;
            return Text("103");
        },
        ["GET_SETING"] = c => c.Req((_, u) => Json(new[] { u.Setting })),
        ["POST_SETING"] = c => c.As<SETING>(s => s.ID, (s, u) =>
        {
            s.ID = u.User.ID;
            u.Setting = s;
            return Text("OK");
        }),
        ["GET_M_INPUT_WH_TYPE"] = c => c.Req((r, u) => Json(Page(u.Bookings.Where(b => string.IsNullOrEmpty(r.ID) || b.TYPE == r.ID)
            .OrderByDescending(Books.BookingDate).ThenByDescending(b => Books.IdNum(b.ID)), r))),
        ["POST_M_INPUT"] = c => c.As<MAIN_INPUT>(b => b.UID, (b, u) =>
        {
            // A booking made from an invoice carries the invoice's id in REL_ID: that invoice is booked from then on.
            if (u.Invoices.FirstOrDefault(i => i.Id == b.REL_ID) is { } invoice) invoice.Status = "2";
            b.ID = c.S.NextId();
            b.UID = b.ACID = u.User.ID;
            if (b.FILE_CONTENT is { Length: > 0 })
            {
                if (string.IsNullOrEmpty(b.FILE_NA)) b.FILE_NA = "document-" + b.ID + Extension(b.FILE_CONTENT);
                if (u.Files.ContainsKey("OUT/" + b.FILE_NA)) b.FILE_NA = b.ID + "-" + b.FILE_NA;
                u.Files["OUT/" + b.FILE_NA] = b.FILE_CONTENT;
            }
            b.FILE_CONTENT = null;
            foreach (var line in b.LIST_INPUT ?? new())
            {
                line.MAIN_ID = b.ID;
                line.UID = u.User.ID;
            }
            u.Bookings.Add(b);
            return Json(b);
        }),
        ["DELETE_M_INPUT"] = c => c.As<MAIN_INPUT>(b => b.UID, (b, u) =>
        {
            var found = u.Bookings.FirstOrDefault(x => x.ID == b.ID);
            if (found == null) return Results.NotFound();
            u.Bookings.Remove(found);
            if (!string.IsNullOrEmpty(found.FILE_NA)) u.Files.Remove("OUT/" + found.FILE_NA);
            return Text("OK");
        }),
        ["GET_ANY_FILE"] = c => c.As<INPUT>(i => i.UID, (i, u) => u.Files.TryGetValue(i.ID + "/" + i.FILE_NA, out var file)
            ? Json(new INPUT { ID = i.ID, FILE_NA = i.FILE_NA, FILE_CONTENT = file })
            : Results.NotFound()),
        ["GET_TASKS"] = c => c.Req((_, u) => Json(u.Tasks)),
        ["GET_VAL"] = c => c.Req((r, u) => Json(u.Values.GetValueOrDefault(r.COLOM ?? "") ?? "")),
        ["POST_VAL"] = c => c.Req((r, u) =>
        {
            u.Values[r.COLOM ?? ""] = r.NEW_VAL;
            return Text("OK");
        }),
        ["GET_INVO"] = c => c.Req((r, u) => Json(Page(Newest(u), r))),
        ["GET_INVO_LOW"] = c => c.Req((_, u) => Json(Newest(u))),
        ["POST_INVO"] = c => c.As<INVO>(i => i.UserId, (i, u) =>
        {
            i.Id = c.S.NextId();
            i.UserId = u.User.ID;
            i.UserCompanyInfo ??= u.Setting;
            Books.Complete(i);
            u.Invoices.Add(i);
            return Json(i.Id);
        }),
        ["DELETE_INVO"] = c => c.As<INVO>(i => i.UserId, (i, u) =>
        {
            var found = u.Invoices.FirstOrDefault(x => x.Id == i.Id);
            if (found == null) return Results.NotFound();
            if (found.Status == "2") return Results.BadRequest();
            u.Invoices.Remove(found);
            return Text("true");
        }),
        ["GET_INVO_PDF_OBJ"] = c => c.Req((r, u) => u.Invoices.FirstOrDefault(i => i.Id == r.ID) is { } invoice
            ? Json(new INVO_PDF { PDF_Base64 = Convert.ToBase64String(Gzip(Pdf.Invoice(invoice, u.Setting))) })
            : Results.NotFound()),
        ["GET_RELATION"] = c => c.Req((_, u) => Json(u.Relations.OrderBy(x => x.RelationName, StringComparer.OrdinalIgnoreCase))),
        ["POST_RELATION"] = c => c.As<Relation>(r => r.UserId, (r, u) =>
        {
            r.UserId = u.User.ID;
            if (string.IsNullOrWhiteSpace(r.RelationName)) r.RelationName = $"{r.FirstName} {r.LastName}".Trim();
            var at = string.IsNullOrEmpty(r.Id) ? -1 : u.Relations.FindIndex(x => x.Id == r.Id);
            if (at >= 0) u.Relations[at] = r;
            else
            {
                r.Id = c.S.NextId();
                u.Relations.Add(r);
            }
            return Text("true");
        }),
        ["DELETE_RELATION"] = c => c.As<Relation>(r => r.UserId, (r, u) =>
            u.Relations.RemoveAll(x => x.Id == r.Id) > 0 ? Text("true") : Results.NotFound()),
        // An account whose first bank login has not been done shows only its key and access token.
        ["GET_PONTO"] = c => c.Req((_, u) => Json(u.Banks.Select(b => b.LINKED ? b
            : new PONTO { ID = b.ID, ISABEL_KEY = b.ISABEL_KEY, ACSS_TOKEN = b.ACSS_TOKEN, AUTH_EXP_DATE = b.AUTH_EXP_DATE }))),
        ["FIRST_LOGIN_PONTO"] = c =>
        {
            var p = c.Read<PONTO>();
            var bank = c.S.Users.SelectMany(u => u.Banks).FirstOrDefault(b => !string.IsNullOrEmpty(p.ACSS_TOKEN) && b.ACSS_TOKEN == p.ACSS_TOKEN);
            if (bank == null) return Results.NotFound();
            bank.LINKED = true;
            return Json(bank);
        },
        ["GET_PONTO_LINK"] = c => c.Req((_, u) =>
        {
            var state = Convert.ToHexString(RandomNumberGenerator.GetBytes(8)).ToLowerInvariant();
            u.Values["STATE_ID"] = state;
            return Json(c.Base + "/Pages/bank.html?state=" + state);
        }),
        ["GET_TRANSACTION"] = c => c.Req((r, u) => Json(Page(u.Transactions.Where(t => string.IsNullOrEmpty(r.ID) || t.BACC_ID == r.ID)
            .OrderByDescending(t => t.DATE), r))),
        ["GET_ANGV"] = c => c.Req((r, u) => Json(Page(u.VatReturns.OrderByDescending(a => Books.Date(a.DATE)).ThenByDescending(a => Books.IdNum(a.ID)), r))),
        ["POST_ANGV"] = c => c.As<ANG_ITEM>(a => a.UID, (a, u) =>
        {
            var task = u.Tasks.FirstOrDefault(t => t.TYPE == 6);
            var date = Books.Date(a.DATE);
            if (date == DateTime.MinValue) date = task != null ? Books.Date(task.DATE_USER) : DateTime.Today;
            var (from, to) = Books.Quarter(date);
            var quarter = (from.Month + 2) / 3;
            var item = new ANG_ITEM
            {
                ID = c.S.NextId(), UID = u.User.ID, QUART = quarter.ToString(), STATUS = "1", T_STATUS = "Ingediend",
                DATE = date.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture), OUR_REF = $"BTW-{from.Year}-Q{quarter}-{u.VatReturns.Count + 1}"
            };
            Books.VatFigures(u, item, from, to);
            u.Files["ANGV/" + item.OUR_REF] = Pdf.VatReturn(item, u.Setting);
            u.VatReturns.Add(item);
            u.Tasks.RemoveAll(t => t.TYPE == 6 && Books.Date(t.DATE_USER) >= from && Books.Date(t.DATE_USER) <= to);
            return Text("true");
        }),
        ["GET_PAY"] = c => c.Req((r, u) => Json(Page(u.Payments.OrderByDescending(p => p.DATE), r))),
        ["GET_PAY_LINK"] = c => c.Req((r, u) => u.Payments.FirstOrDefault(p => p.ID == r.ID) is { } pay
            ? Json($"{c.Base}/Pages/pay.html?id={pay.ID}&amount={pay.AMOUNT.ToString(CultureInfo.InvariantCulture)}")
            : Results.NotFound()),
        ["GET_NOTIF"] = c => c.Req((_, u) => Json(u.Notifications.OrderByDescending(n => n.DATE))),
        ["GET_LINK_LIBRARY"] = c => c.Req((_, u) => Json(u.LinkLibrary)),
        ["GET_DASH_V2"] = c => c.Req((r, u) => Json(Books.Dash(u, int.TryParse(r.WHERE, out var year) ? year : DateTime.Today.Year))),
        ["GET_BALANCE_DEF"] = c => c.Req((r, u) => Json(Books.Balance(u, r.ID))),
        // Chat lists run oldest first, as a conversation reads.
        ["GET_CHAT"] = c => c.Req((_, u) => Json(u.Chat)),
        ["POST_CHAT"] = c => c.As<CHAT>(m => m.UID, (m, u) =>
        {
            m.ID = c.S.NextId();
            m.UID = m.SENDER_ID = u.User.ID;
            m.NAME ??= u.User.NAME;
            if (m.SOURCE == 0) m.SOURCE = 2;
            m.STATUS = 0;
            m.DATE = m.STATUS_DATE = DateTime.Now.ToString("dd-MM-yyyy HH:mm", CultureInfo.InvariantCulture);
            u.Chat.Add(m);
            return Text("OK");
        }),
        ["DEL_CHAT"] = c => c.As<CHAT>(m => m.UID, (m, u) => u.Chat.RemoveAll(x => x.ID == m.ID) > 0 ? Text("OK") : Results.NotFound()),
        // Messages after message REQ.ID, of source REQ.WHERE ("1" admin, "2" customer) when given.
        ["PollChat"] = c => c.Req((r, u) => Json(u.Chat.Where(m => Books.IdNum(m.ID) > Books.IdNum(r.ID)
            && (string.IsNullOrEmpty(r.WHERE) || m.SOURCE.ToString() == r.WHERE)))),
        ["GET_LOGO"] = c => c.As<INPUT>(i => i.UID, (_, u) => u.Logo == null ? Results.NotFound() : Json(u.Logo)),
        ["POST_LOGO"] = c => c.As<INPUT>(i => i.UID, (i, u) =>
        {
            if (i.FILE_CONTENT is not { Length: > 0 }) return Results.BadRequest();
            u.Logo = new INPUT { UID = u.User.ID, ID = "LOGO", FILE_NA = i.FILE_NA ?? "logo" + Extension(i.FILE_CONTENT), FILE_CONTENT = i.FILE_CONTENT };
            return Json(u.Logo);
        }),
        ["DEL_LOGO"] = c => c.As<INPUT>(i => i.UID, (_, u) =>
        {
            u.Logo = null;
            return Text("OK");
        }),
    };

    public static async Task Handle(HttpContext ctx, ServerState state, string baseUrl)
    {
        IResult result;
        var expected = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(state.ApiUser + ":" + state.ApiPassword));
        if (ctx.Request.Headers.Authorization.ToString() != expected) result = Results.Unauthorized();
        else if (!Handlers.TryGetValue((string)ctx.Request.RouteValues["name"], out var handler)) result = Results.NotFound();
        else
        {
            var body = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
            try
            {
                lock (state) result = handler(new Call { S = state, Body = body, Base = baseUrl });
            }
            catch (JsonException)
            {
                result = Results.BadRequest();
            }
        }
        await result.ExecuteAsync(ctx);
    }
}
