// Stand-in for the bookkeeping back end's database: the in-memory state, seeded from seed.json, that every reply is computed from.
using System.Globalization;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using BookkeepingServer.Data;
using Newtonsoft.Json;

namespace BookkeepingServer;

public class ServerState
{
    /// <summary>The Basic credentials every /API call must carry.</summary>
    public string ApiUser, ApiPassword;
    /// <summary>The key the KvK endpoints expect in the "apikey" header.</summary>
    public string KvkApiKey;
    /// <summary>The version number the store check answers (the app shows its update page when it is above 25).</summary>
    public int StoreVersion;
    public List<UserData> Users = new();
    public List<KvkProfile> KvkProfiles = new();
    /// <summary>File name under /docs/files -> document title; the PDFs are made at start.</summary>
    public Dictionary<string, string> Documents = new();

    [JsonIgnore] public Dictionary<string, byte[]> DocumentFiles = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>Issued login tokens: token -> user ID.</summary>
    [JsonIgnore] public Dictionary<string, string> Tokens = new();
    /// <summary>Issued password-reset codes: lower-case e-mail -> 6-digit code.</summary>
    [JsonIgnore] public Dictionary<string, string> ResetCodes = new();
    /// <summary>Every POST_DEV_INFO body received (device info and error reports).</summary>
    [JsonIgnore] public List<REQ> DeviceReports = new();

    private int _nextId = 1000;

    public string NextId() => Interlocked.Increment(ref _nextId).ToString();

    public static ServerState Load(string seedPath)
    {
        var today = DateTime.Today;
        // {d-30} -> a dd-MM-yyyy date 30 days before today; {iso+5} -> the ISO date 5 days after today.
        var text = Regex.Replace(File.ReadAllText(seedPath), @"\{(d|iso)([+-]\d+)\}", m =>
        {
            var date = today.AddDays(int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture));
            return m.Groups[1].Value == "d" ? date.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) : date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        });
        var state = JsonConvert.DeserializeObject<ServerState>(text);
        foreach (var doc in state.Documents)
            state.DocumentFiles[doc.Key] = Pdf.Document(doc.Value, "Dit document hoort bij de Kapitaal app.", $"Versie van {today:dd-MM-yyyy}.");
        foreach (var u in state.Users)
        {
            foreach (var b in u.Bookings.Where(b => !string.IsNullOrEmpty(b.FILE_NA)))
                u.Files.TryAdd("OUT/" + b.FILE_NA, Pdf.Booking(b));
            foreach (var p in u.Payments.Where(p => !string.IsNullOrEmpty(p.FILE_LINK)))
                u.Files.TryAdd("OUT/" + p.FILE_LINK, Pdf.Payment(p, u.Setting));
            foreach (var a in u.VatReturns.Where(a => !string.IsNullOrEmpty(a.OUR_REF)))
                u.Files.TryAdd("ANGV/" + a.OUR_REF, Pdf.VatReturn(a, u.Setting));
            foreach (var i in u.Invoices)
                Books.Complete(i);
            // The open-quarter task: the previous quarter still has to be declared.
            var prevQuarterEnd = new DateTime(today.Year, (today.Month - 1) / 3 * 3 + 1, 1).AddDays(-1);
            u.Tasks.Add(new INPUT
            {
                ID = state.NextId(), UID = u.User.ID, TYPE = 6, DATE_USER = prevQuarterEnd.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture),
                TEXT = $"BTW-aangifte Q{(prevQuarterEnd.Month + 2) / 3} {prevQuarterEnd.Year}"
            });
        }
        return state;
    }

    /// <summary>Checks e-mail and password; returns a new token, or null when they don't match.</summary>
    public string Login(string email, string password)
    {
        var u = UserByEmail(email);
        if (u == null || string.IsNullOrEmpty(password) || u.User.PASSWORD != password) return null;
        var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
        Tokens[token] = u.User.ID;
        return token;
    }

    public UserData UserByToken(string token) =>
        token != null && Tokens.TryGetValue(token, out var id) ? Users.FirstOrDefault(u => u.User.ID == id) : null;

    public UserData UserByEmail(string email) =>
        Users.FirstOrDefault(u => string.Equals(u.User.EMAIL, email?.Trim(), StringComparison.OrdinalIgnoreCase));
}
