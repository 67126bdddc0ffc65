/*
 * Wraps a bookkeeping back end's HTTP API, plus a few outside checks, for a MAUI app. Nearly every
 * method serializes its argument to JSON and POSTs it through the shared Client to one /API
 * endpoint. It then turns the reply into a typed result: a parsed object, a bool taken from an
 * "OK" or "true" body, or a fallback (null, an empty object or an empty list) when the status is
 * not 200. The constructor must run first, because it builds Client with its base address and
 * Basic Authorization header, and it builds JSONSetting, which most readers use to parse replies.
 * Several settings travel as compressed JSON through the generic READ_VAL and post_VAL pair.
 * Company lookups use a separate KvK client, and the update and server checks use blocking
 * WebRequest calls.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using HR.KvkConnector;
using HR.KvkConnector.Model;
using HR.KvkConnector.Model.Zoeken;
using Kapitaal.Helper;
using Kapitaal.Models;
using Kapitaal.ServiceHandlers;
using Newtonsoft.Json;

namespace Kapitaal.Service;

/// <summary>
/// Each instance builds its own HttpClient and JSONSetting, while the credentials below are static
/// and shared by every instance. Methods that post through Client do not catch exceptions from
/// PostAsync, so a network failure or the 42-second timeout reaches the caller as an exception
/// rather than as the fallback values returned for non-200 statuses.
/// </summary>
public class API_Manager
{
    /// <summary>
    /// This is read only in the constructor. Changing it afterwards does not move the existing
    /// Client. The addresses below can be set through the KAPITAAL_*_URL environment variables.
    /// </summary>
    public string API_URL = Environment.GetEnvironmentVariable("KAPITAAL_API_URL") ?? "https://api.bookkeeping.example";
    /// <summary>
    /// Base address for the KvK company lookups; GET_CCOMPANYBYKVK and GET_CCOMPANYBYNAME append an
    /// API version path to it on each call.
    /// </summary>
    string KvkUrl = Environment.GetEnvironmentVariable("KAPITAAL_KVK_URL") ?? "https://api.kvk.nl";
    /// <summary>
    /// Root of the version endpoints read by UPDATE_CHEEK, which appends a different path for each
    /// platform.
    /// </summary>
    string StoreUrl = Environment.GetEnvironmentVariable("KAPITAAL_STORE_URL") ?? "http://store.bookkeeping.example";
    /// <summary>
    /// Set once in the constructor and used by every endpoint method, so the base address and
    /// Authorization header given there apply to all of them.
    /// </summary>
    private HttpClient Client { get; set; }
    /// <summary>
    /// Used to parse replies; request bodies are serialized with Json.NET defaults, so these
    /// settings shape what is read, not what is sent.
    /// </summary>
    private JsonSerializerSettings JSONSetting { get; set; }


    /// <summary>
    /// These three static values are shared by every instance. ATHINTICATION joins the first two
    /// into the Basic header, and the third is handed to each KvK client.
    /// </summary>
    static string API_athintication = "<API_USER>";
    static string API_PAS = "<API_PASSWORD>";
    static string KvkApiKey = "<KVK_API_KEY>";

    //constructor
    public API_Manager()
    {
        // Field initializers have already run at this point, so API_URL holds the environment
        // value or its default when BaseAddress is built from it.
        if (Client == null)
        {
            // new TimeSpan(0, 0, 42) reads as hours, minutes, seconds, so HttpClient cancels any
            // request through Client after 42 seconds and PostAsync throws.
            Client = new HttpClient()
            {
                Timeout = new TimeSpan(0, 0, 42),
                BaseAddress = new Uri(API_URL)
            };
            // Puts a default Authorization header on the client, so it goes out with every later
            // request; this has to happen before any method posts.
            Client = ATHINTICATION(Client);
        }

        if (JSONSetting == null)
        {
            JSONSetting = new JsonSerializerSettings();
            // Replies are expected to write dates as two-digit day, two-digit month and four-digit
            // year, separated by dashes.
            JSONSetting.DateFormatString = "dd-MM-yyyy";
            // The culture is captured once, at construction; later changes to the thread culture
            // do not reach this instance.
            JSONSetting.Culture = Thread.CurrentThread.CurrentCulture;
            // With Ignore, a JSON null in a reply does not overwrite a property's default value
            // from the model.
            JSONSetting.NullValueHandling = NullValueHandling.Ignore;
            // Reply members that have no matching property are skipped instead of raising an
            // error.
            JSONSetting.MissingMemberHandling = MissingMemberHandling.Ignore;
        }
    }

    /// <summary>
    /// Posts the USER and, on a 200, returns the reply with every double quote removed, so a JSON
    /// string body comes back as bare text. On any other status Data stays empty, and the caller
    /// has to read Status to tell the two cases apart.
    /// </summary>
    public async Task<ServerResponse<string>> USER_Ask_Token(USER body)
    {
        var RESS = "";
        var url = "/API/GET_ID";
        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
            RESS = (await response.Content.ReadAsStringAsync()).Replace("\"", "");

        return new()
        {
            Data = RESS,
            Status = response.StatusCode
        };
    }

    /// <summary>
    /// Returns the parsed USER on a 200 and null on any other status, so callers need a null check.
    /// </summary>
    public async Task<USER> USER_DATA(REQ body)
    {
        var url = "/API/GET_USER_DATA";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
            return JsonConvert.DeserializeObject<USER>(await response.Content.ReadAsStringAsync(), JSONSetting);

        return null;
    }

    public async Task<USER> POST_DEV_INFO(REQ body)
    {
        var url = "/API/POST_DEV_INFO";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var reslt = await response.Content.ReadAsStringAsync();
        }

        return null;
    }

    /// <summary>
    /// Shares /API/RE_PASS with USER_Reset_Password; only the body differs, the ForgotPassword
    /// object here against the three fields sent there.
    /// </summary>
    public async Task<ServerResponse<string>> USER_forgot_password(ForgotPassword body)
    {
        var RESS = "";
        var url = "/API/RE_PASS";
        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK) RESS = (await response.Content.ReadAsStringAsync()).Replace("\"", "");

        return new()
        {
            Data = RESS,
            Status = response.StatusCode
        };
    }

    public async Task<ServerResponse<string>> USER_Reset_Password(string uId, string pass, string nPass)
    {
        var RESS = "";
        var url = "/API/RE_PASS";
        // The anonymous object's property names become the JSON keys, so renaming UID, Password or
        // NewPassword changes what the server receives.
        var item = new
        {
            UID = uId,
            Password = pass,
            NewPassword = nPass
        };
        var content = new StringContent(JsonConvert.SerializeObject(item), Encoding.UTF8, "application/json");

        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK) RESS = (await response.Content.ReadAsStringAsync()).Replace("\"", "");

        return new()
        {
            Data = RESS,
            Status = response.StatusCode
        };
    }

    /// <summary>
    /// Counts as created only when the 200 body parses to a non-null MAIN_INPUT. A body of null
    /// gives false, and a body that is not JSON makes deserialization throw.
    /// </summary>
    public async Task<bool> Create_MAIN_INPUT(MAIN_INPUT body)
    {
        var RESULT = false;

        var url = "/API/POST_M_INPUT";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var MV = JsonConvert.DeserializeObject<MAIN_INPUT>(await response.Content.ReadAsStringAsync(), JSONSetting);
            if (MV != null) RESULT = true;
        }

        return RESULT;
    }

    public async Task<bool> Edit_MAIN_INPUT(MAIN_INPUT body)
    {
        var RESULT = false;

        var url = "/API/EDIT_M_INPUT";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        // After quotes are stripped, the body must be exactly OK, compared case-sensitively; a 200
        // with any other text, such as ok or true, still yields false.
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
            if (response.Content.ReadAsStringAsync().Result.Replace("\"", "") == "OK")
                RESULT = true;

        return RESULT;
    }

    /// <summary>
    /// On a non-200 status the fresh empty list is returned. A 200 whose body is null replaces that
    /// list with null, so callers can receive either.
    /// </summary>
    public async Task<List<MAIN_INPUT>> GET_MAIN_INPUT(REQ body)
    {
        var RESULT = new List<MAIN_INPUT>();

        var url = "/API/GET_M_INPUT";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            // By default PostAsync buffers the whole body before it completes, so .Result here
            // returns without waiting on the network.
            var res = response.Content.ReadAsStringAsync().Result;

            RESULT = JsonConvert.DeserializeObject<List<MAIN_INPUT>>(res, JSONSetting);
        }

        return RESULT;
    }

    /// <summary>
    /// Same request and fallback rules as GET_MAIN_INPUT; only the endpoint differs.
    /// </summary>
    public async Task<List<MAIN_INPUT>> GET_MAIN_INPUT_with_LIST(REQ body)
    {
        var RESULT = new List<MAIN_INPUT>();

        var url = "/API/GET_M_INPUT_ALL";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;

            RESULT = JsonConvert.DeserializeObject<List<MAIN_INPUT>>(res, JSONSetting);
        }

        return RESULT;
    }

    /// <summary>
    /// Same pattern again against the type-filtered endpoint; the filter itself is whatever the
    /// caller put in body.
    /// </summary>
    public async Task<List<MAIN_INPUT>> GET_MAIN_INPUT_TYPE(REQ body)
    {
        var RESULT = new List<MAIN_INPUT>();

        var url = "/API/GET_M_INPUT_WH_TYPE";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<List<MAIN_INPUT>>(res, JSONSetting);
        }

        return RESULT;
    }

    /// <summary>
    /// Returns INPUT rows rather than MAIN_INPUT, with the same fallback of an empty list on a
    /// non-200 status.
    /// </summary>
    public async Task<List<INPUT>> Get_Input_WH_MAIN(REQ body)
    {
        var RESULT = new List<INPUT>();

        var url = "/API/GET_INPUT_WH_MAIN";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<List<INPUT>>(res, JSONSetting);
        }

        return RESULT;
    }

    public async Task<List<INPUT>> Get_Input_WH_TYPE(REQ body)
    {
        var RESULT = new List<INPUT>();

        var url = "/API/GET_INPUT_WH_TYPE";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<List<INPUT>>(res, JSONSetting);
        }

        return RESULT;
    }

    /// <summary>
    /// Success needs both a 200 status and a body of OK after quote removal; the body is read only
    /// when the status matches.
    /// </summary>
    public async Task<bool> DELETE_MAIN_INPUT(MAIN_INPUT input)
    {
        var RESS = false;

        var url = "/API/DELETE_M_INPUT";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }

    /// <summary>
    /// Wraps the UID in a fresh REQ, so no other filter can be sent. Returns null, not an empty
    /// list, on a non-200 status.
    /// </summary>
    public async Task<List<SETING>> GET_SETING(string UID)
    {
        var REQ = new REQ();
        REQ.UID = UID;
        var url = "/API/GET_SETING";

        var content = new StringContent(JsonConvert.SerializeObject(REQ), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var reslt = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<List<SETING>>(reslt, JSONSetting);
        }

        return null;
    }

    public async Task<bool> SEND_SETING(SETING input)
    {
        var RESS = false;

        var url = "/API/POST_SETING";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }

    /// <summary>
    /// Like GET_SETING, returns null rather than an empty list when the status is not 200.
    /// </summary>
    public async Task<List<Notif>> GET_NOTIF(string UID)
    {
        var REQ = new REQ();
        REQ.UID = UID;
        var url = "/API/GET_NOTIF";

        var content = new StringContent(JsonConvert.SerializeObject(REQ), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var reslt = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<List<Notif>>(reslt, JSONSetting);
        }

        return null;
    }
    
    
    
    /// <summary>
    /// The exact, case-sensitive OK match differs from IsResponseSuccess: a body of "ok" gives
    /// false here but true in POST_ANGV.
    /// </summary>
    public async Task<bool> SEND_NOTIF(Notif input)
    {
        var RESS = false;

        var url = "/API/POST_NOTIF";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }
    
    public async Task<bool> UPDATE_NOTIF(Notif input)
    {
        var RESS = false;

        var url = "/API/EDIT_NOTIF";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }
    public async Task<bool> DELETE_NOTIF(Notif input)
    {
        var RESS = false;

        var url = "/API/DELETE_NOTIF";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }

    /// <summary>
    /// Sends the caller's REQ as it is and returns null on a non-200 status.
    /// </summary>
    public async Task<List<ANG_ITEM>> GET_ANGV(REQ NEW_REQ)
    {
        var url = "/API/GET_ANGV";
        var content = new StringContent(JsonConvert.SerializeObject(NEW_REQ), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var reslt = response.Content.ReadAsStringAsync().Result;
            return JsonConvert.DeserializeObject<List<ANG_ITEM>>(reslt, JSONSetting);
        }

        return null;
    }

    /// <summary>
    /// Hands the body check to IsResponseSuccess, which trims, ignores case and accepts ok or true.
    /// SEND_ANGV posts to the same endpoint but accepts only an exact OK, so the two can judge one
    /// reply differently.
    /// </summary>
    public async Task<bool> POST_ANGV(ANG_ITEM aNG_ITEM)
    {
        var RESS = false;

        var url = "/API/POST_ANGV";
        var content = new StringContent(JsonConvert.SerializeObject(aNG_ITEM), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            return await IsResponseSuccess(response);
        }

        return RESS;
    }

    /// <summary>
    /// Same endpoint as POST_ANGV, judged by the strict OK rule used across the notification and
    /// transaction methods.
    /// </summary>
    public async Task<bool> SEND_ANGV(ANG_ITEM input)
    {
        var RESS = false;

        var url = "/API/POST_ANGV";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }

    public async Task<bool> UPDATE_ANGV(ANG_ITEM input)
    {
        var RESS = false;

        var url = "/API/EDIT_ANGV";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        string reslt;
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }

    public async Task<bool> DELETE_ANGV(ANG_ITEM input)
    {
        var RESS = false;

        var url = "/API/DELETE_ANGV";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }

    //Payment
    public async Task<bool> SEND_Payment(PAY input)
    {
        var RESS = false;

        var url = "/API/POST_PAY";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }

    public async Task<List<PAY>> GET_Payments(REQ NEW_REQ)
    {
        var RESULT = new List<PAY>();

        var url = "/API/GET_PAY";
        var content = new StringContent(JsonConvert.SerializeObject(NEW_REQ), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            // Parsed with Json.NET defaults instead of JSONSetting, so dates in a PAY reply are
            // not read with the dd-MM-yyyy format set in the constructor.
            RESULT = JsonConvert.DeserializeObject<List<PAY>>(res);
        }

        return RESULT;
    }
    
    public async Task<string> GET_Payment_LINK(REQ body)
    {
        var RESULT = "";
        
        var url = "/API/GET_PAY_LINK";
        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            // Returned as read, with its quotes, unlike GET_PONTO_LINK, which strips them; a JSON
            // string body such as "abc" reaches the caller with its quote marks.
            RESULT = await response.Content.ReadAsStringAsync();
        }
        return RESULT;
    }
    public async Task<bool> ReCreate_Incasso(PAY input)
    {
        var RESS = false;

        var url = "/API/RECREATE_INCASSO";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }

    public async Task<bool> DELETE_Payment(PAY input)
    {
        var url = "/API/DELETE_PAY";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        // Any 2xx status counts as deleted and the body is never read, a looser rule than the OK
        // checks in the other delete methods.
        if (response.IsSuccessStatusCode) return true;

        return false;
    }

    //PONTO
    public async Task<List<PONTO>> GET_PONTO(string UID)
    {
        // Builds a REQ that carries only the UID, the same way GET_SETING and GET_BKTRAN do.
        var req = new REQ();
        req.UID = UID;
        var RESULT = new List<PONTO>();
        var url = "/API/GET_PONTO";
        var content = new StringContent(JsonConvert.SerializeObject(req), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<List<PONTO>>(res, JSONSetting);
        }

        return RESULT;
    }
    public async Task<string> GET_PONTO_LINK(REQ body)
    {
        var RESULT = "";
        
        var url = "/API/GET_PONTO_LINK";
        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            RESULT = await response.Content.ReadAsStringAsync();
            // Every double quote is removed, not only the outer pair, so the link goes on without
            // its JSON string quoting.
            RESULT = RESULT.Replace("\"", "");
        }
        return RESULT;
    }
    public async Task<PONTO> FIRST_LOGIN_PONTO(PONTO input)
    {
        var url = "/API/FIRST_LOGIN_PONTO";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var reslt = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<PONTO>(reslt, JSONSetting);
        }

        // On a non-200 status the caller's own object comes back unchanged, so a failed login
        // looks the same as a reply that echoed the same values.
        return input;
    }

    public async Task<bool> DELETE_PONTO(PONTO input)
    {
        var RESS = false;


        var url = "/API/DELETE_PONTO";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }

    //BKTRAN
    public async Task<PaginationResponse<Transaction>> GET_TRANSACTIONS(REQ Bank)
    {
        // LIST starts empty so that a failed call still returns a usable object; only LIST is
        // filled in this method.
        var Result = new PaginationResponse<Transaction>()
        {
            LIST = new List<Transaction>()
        };
        var url = "/API/GET_TRANSACTION";
        var content = new StringContent(JsonConvert.SerializeObject(Bank), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            // A 200 body of null sets LIST to null, replacing the empty list created above.
            Result.LIST = JsonConvert.DeserializeObject<List<Transaction>>(res, JSONSetting);
        }

        return Result;
    }
    public async Task<bool> SEND_BKTRAN(BKTRAN input)
    {
        var RESS = false;

        var url = "/API/POST_BKTRAN";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }

    public async Task<bool> EDIT_BKTRAN(BKTRAN input)
    {
        var RESS = false;

      
        var url = "/API/EDIT_BKTRAN";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }
    public async Task<List<BKTRAN>> GET_BKTRAN(string UID)
    {
        var REQ = new REQ();
        REQ.UID = UID;
        var RESULT = new List<BKTRAN>();
        var url = "/API/GET_BKTRAN";
        var content = new StringContent(JsonConvert.SerializeObject(REQ), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<List<BKTRAN>>(res, JSONSetting);
        }

        return RESULT;
    }

    public async Task<bool> DELETE_BKTRAN(BKTRAN input)
    {
        var RESS = false;


        var url = "/API/DELETE_BKTRAN";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }

    //CHAT
    public async Task<List<CHAT>> GetChat(REQ body)
    {
        var RESULT = new List<CHAT>();

        var url = "/API/GET_CHAT";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<List<CHAT>>(res, JSONSetting);
        }

        return RESULT;
    }

    public async Task<bool> POST_CHAT(CHAT chat)
    {
        var RESULT = false;

        var url = "/API/POST_CHAT";


        var content = new StringContent(JsonConvert.SerializeObject(chat), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            // Any 200 counts as posted; the body is read but not checked.
            RESULT = true;
        }


        return RESULT;
    }

    public async Task<bool> DELETE_CHAT(CHAT chat)
    {
        var RESULT = false;

        var url = "/API/DEL_CHAT";


        var content = new StringContent(JsonConvert.SerializeObject(chat), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        var reslt = "";
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESULT = true;
        }


        return RESULT;
    }


    //STALK-Tasks
    public async Task<List<CHAT>> PollChat(string uid, string id, SourceType sourceType)
    {
        var REQ = new REQ();
        REQ.UID = uid;
        REQ.ID = id;
        // The enum's numeric value is sent as text, so a SourceType member with value 2 goes out
        // as "2"; renumbering the enum changes what the server receives.
        REQ.WHERE = ((int)sourceType).ToString();
        var RESULT = new List<CHAT>();
        var url = "/API/PollChat";

        var content = new StringContent(JsonConvert.SerializeObject(REQ), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<List<CHAT>>(res, JSONSetting);
        }

        return RESULT;
    }

    public async Task<List<INPUT>> GetTasks(REQ body)
    {
        var RESULT = new List<INPUT>();

        var url = "/API/GET_TASKS";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<List<INPUT>>(res, JSONSetting);
        }

        return RESULT;
    }

    //FILE_INPUT
    public async Task<INPUT> GET_FILE_INPUT(INPUT body)
    {
        // This empty INPUT is what comes back on a non-200 status, so callers cannot tell a
        // failure from an empty record by the return value alone.
        var RESULT = new INPUT();

        var url = "/API/GET_FILE";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<INPUT>(res, JSONSetting);
        }

        return RESULT;
    }

    /// <summary>
    /// Returns an empty ANG_ITEM rather than null when the status is not 200.
    /// </summary>
    public async Task<ANG_ITEM> GET_FILE_ANGV(ANG_ITEM body)
    {
        var RESULT = new ANG_ITEM();

        var url = "/API/GET_FILE_ANGV";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<ANG_ITEM>(res, JSONSetting);
        }

        return RESULT;
    }

    public async Task<INPUT> GET_FILE_LOGO(INPUT body)
    {
        var RESULT = new INPUT();

        var url = "/API/GET_LOGO";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<INPUT>(res, JSONSetting);
        }

        return RESULT;
    }

    public async Task<INPUT> POST_LOGO(INPUT input)
    {
        var RESULT = new INPUT();

        var url = "/API/POST_LOGO";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            // Parsed without JSONSetting, unlike GET_FILE_LOGO, so the constructor's date and null
            // handling do not apply to this reply.
            RESULT = JsonConvert.DeserializeObject<INPUT>(res);
        }

        return RESULT;
    }

    public async Task<bool> DELETE_LOGO(INPUT input)
    {
        var RESULT = false;

        var url = "/API/DEL_LOGO";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            // Any 200 counts as deleted; the body is read and then discarded.
            RESULT = true;
        }

        return RESULT;
    }

    public async Task<INPUT> GET_ANY_FILE(INPUT body)
    {
        var RESULT = new INPUT();

        var url = "/API/GET_ANY_FILE";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<INPUT>(res, JSONSetting);
        }

        return RESULT;
    }

    public async Task<bool> POST_ANY_FILE(INPUT body)
    {
        var RESULT = false;

        var url = "/API/POST_ANY_FILE";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            // The reply is parsed as a JSON boolean, so true or false in the body decides the
            // result, not an OK string.
            RESULT = JsonConvert.DeserializeObject<bool>(res);
        }

        return RESULT;
    }

    public async Task<bool> DELETE_ANY_FILE(INPUT body)
    {
        var RESULT = false;

        var url = "/API/DELETE_ANY_FILE";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<bool>(res);
        }

        return RESULT;
    }

    //OCR
    public async Task<INPUT> SEND_OCR(INPUT input)
    {
        DateUt.GOOD_DATE_CONFIG();

        // newin is the same object as input, so setting UID changes the caller's instance, and the
        // new UID is part of the body serialized below.
        var newin = input;
        var UID = await GET_UID();
        newin.UID = UID;

        var url = "/API/OCR";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
            return JsonConvert.DeserializeObject<INPUT>(
                response.Content.ReadAsStringAsync().Result, JSONSetting);

        // Null on any non-200 status.
        return null;
    }
    
    //ScannIta SETING
    public async Task<bool> POST_FIXED_Charges(string UID, List<INPUT> DATA)
    {
        var RESULT = false;
        
        // The list is first serialized to JSON and then compressed by StringZip, and the result
        // travels as NEW_VAL; Get_FIXED_Charges undoes the two steps in reverse order.
        string zipped = StringZip.Compress( JsonConvert.SerializeObject(DATA));
        var REQ = new REQ();
        REQ.UID = UID;
        REQ.NEW_VAL = zipped;
        // COLOM, TABLE, WHERE and WHERE_VAL tell the generic POST_VAL endpoint where to store the
        // value; Get_FIXED_Charges must send the same four values to read it back.
        REQ.COLOM = "VAST";
        REQ.TABLE = "SETING";
        REQ.WHERE = "ID";
        REQ.WHERE_VAL = "UID";
        REQ.DECRIPT = true;
        
        
        // post_VAL returns an empty string on a non-200 status, which contains no TRUE, so the
        // result stays false.
        var result = await post_VAL(REQ);
        
        // Upper-casing makes the match case-insensitive, and Contains accepts TRUE anywhere in the
        // reply, not only as the whole body.
        if (result.ToUpper().Contains("TRUE"))
            RESULT = true;
        
        
        return RESULT;
    }

    public async Task<List<INPUT>> Get_FIXED_Charges(string UID)
    {
        var REQ = new REQ();
        REQ.UID = UID;
       
        var RESULT = new List<INPUT>();
        REQ.COLOM = "VAST";
        REQ.TABLE = "SETING";
        REQ.WHERE = "ID";
        REQ.WHERE_VAL = "UID";
        REQ.DECRIPT = true;
        
        
       
        
        // READ_VAL returns the stored text with quotes removed, or an empty string on a non-200
        // status. Nothing checks that result before decompression, so any exception from
        // Decompress or from parsing reaches the caller.
        var result = await READ_VAL(REQ);
        
        string UNZIP = StringZip.Decompress(result);
        
        return JsonConvert.DeserializeObject<List<INPUT>>(UNZIP, JSONSetting);
    }
    //ScannIta - Subscription
    public async Task<bool> POST_Subscription(string UID, List<INPUT> DATA)
    {
        var RESULT = false;
        
        string zipped = StringZip.Compress( JsonConvert.SerializeObject(DATA));
        var REQ = new REQ();
        REQ.UID = UID;
        REQ.NEW_VAL = zipped;
        // Same storage path as the fixed charges but in the PAYMENT column, so subscriptions and
        // fixed charges are kept apart.
        REQ.COLOM = "PAYMENT";
        REQ.TABLE = "SETING";
        REQ.WHERE = "ID";
        REQ.WHERE_VAL = "UID";
        REQ.DECRIPT = true;
        
        
        var result = await post_VAL(REQ);
        
        if (result.ToUpper().Contains("TRUE"))
            RESULT = true;
        
        
        return RESULT;
    }

    public async Task<List<INPUT>> Get_Subscription(string UID)
    {
        var REQ = new REQ();
        REQ.UID = UID;
       
        var RESULT = new List<INPUT>();
        REQ.COLOM = "PAYMENT";
        REQ.TABLE = "SETING";
        REQ.WHERE = "ID";
        REQ.WHERE_VAL = "UID";
        REQ.DECRIPT = true;
        
        
       
        
        // Read back with the same four locator values that POST_Subscription writes; errors in
        // decompression or parsing are not caught here, unlike in Get_USER_Note.
        var result = await READ_VAL(REQ);
        
        string UNZIP = StringZip.Decompress(result);
        
        return JsonConvert.DeserializeObject<List<INPUT>>(UNZIP, JSONSetting);
    }

    /// <summary>
    /// Sends the list uncompressed to its own endpoint instead of through post_VAL, and counts any
    /// 2xx status as saved without reading the body.
    /// </summary>
    public async Task<bool> Save_Subscription(List<INPUT> subscriptions)
    {
        var content =
            new StringContent(JsonConvert.SerializeObject(subscriptions), Encoding.UTF8, "application/json");
        var url = "/API/SAVE_SUBS";
        var response = await Client.PostAsync(url, content);
        if (response.IsSuccessStatusCode)
        {
            return true;
        }

        return false;
    }
    //USER_Note
    public async Task<bool> POST_USER_Note(string UID, List<USER_Note> DATA)
    {
        var RESULT = false;
        
        string zipped = StringZip.Compress( JsonConvert.SerializeObject(DATA));
        var REQ = new REQ();
        REQ.UID = UID;
        REQ.NEW_VAL = zipped;
        // Notes live in the USNOTE column of the same table that holds the fixed charges and
        // subscriptions.
        REQ.COLOM = "USNOTE";
        REQ.TABLE = "SETING";
        REQ.WHERE = "ID";
        REQ.WHERE_VAL = "UID";
        REQ.DECRIPT = true;
        
        
        var result = await post_VAL(REQ);
        
        if (result.ToUpper().Contains("TRUE"))
            RESULT = true;
        
        
        return RESULT;
    }

    public async Task<List<USER_Note>> Get_USER_Note(string UID)
    {
        var REQ = new REQ();
        REQ.UID = UID;
       
        var RESULT = new List<USER_Note>();
        REQ.COLOM = "USNOTE";
        REQ.TABLE = "SETING";
        REQ.WHERE = "ID";
        REQ.WHERE_VAL = "UID";
        REQ.DECRIPT = true;
        
        
       
        
        var result = await READ_VAL(REQ);
        
        // Any failure in decompression or parsing is swallowed and the empty list below is
        // returned, so an unreadable stored value looks the same as having no notes.
        try
        {
            string UNZIP = StringZip.Decompress(result);
        
            return JsonConvert.DeserializeObject<List<USER_Note>>(UNZIP, JSONSetting);
        }
        catch 
        {
            
        }
        return RESULT;
    }

    //HELP
    public async Task<bool> Create_MailBox(MailBox input)
    {
        var RESS = false;

        var url = "/API/POST_MAILBOX";
        var content = new StringContent(JsonConvert.SerializeObject(input), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var reslt = (await response.Content.ReadAsStringAsync()).Replace("\"", "");
            if (reslt == "OK") RESS = true;
        }

        return RESS;
    }

    public async Task<MailBox> GET_MailBox(REQ body)
    {
        // Left as this empty MailBox when the status is not 200.
        var RESULT = new MailBox();

        var url = "/API/GET_MAILBOX";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;

            // This takes the first element. An empty list or a JSON null leaves the empty MailBox.
            var list = JsonConvert.DeserializeObject<List<MailBox>>(res, JSONSetting);
            if (list != null && list.Count > 0) RESULT = list[0];
        }

        return RESULT;
    }

    /// <summary>
    /// Returns every MailBox in the reply, where GET_MailBox keeps only the first.
    /// </summary>
    public async Task<List<MailBox>> GET_MailMSG(REQ body)
    {
        var RESULT = new List<MailBox>();

        var url = "/API/GET_MAILMSG";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;

            RESULT = JsonConvert.DeserializeObject<List<MailBox>>(res, JSONSetting);
        }

        return RESULT;
    }

    /// <summary>
    /// Uses the same exact, case-sensitive OK rule as Edit_MAIN_INPUT.
    /// </summary>
    public async Task<bool> DEL_MailMSG(REQ body)
    {
        var RESULT_d = false;


        var url = "/API/DEL_MAILMSG";
        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
            if (response.Content.ReadAsStringAsync().Result.Replace("\"", "") == "OK")
                RESULT_d = true;

        return RESULT_d;
    }

    /// <summary>
    /// Returns an empty INPUT on a non-200 status, in the same way as the other file readers.
    /// </summary>
    public async Task<INPUT> GET_MAIL_FILE(REQ body)
    {
        var RESULT = new INPUT();

        var url = "/API/GET_MAIL_FILE";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<INPUT>(res, JSONSetting);
        }

        return RESULT;
    }


    #region Category

    public async Task<CategoryResponse> getCategories(REQ body)
    {
        var url = "API/GET_Categories";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
            return JsonConvert.DeserializeObject<CategoryResponse>(await response.Content.ReadAsStringAsync(),
                JSONSetting);

        // Returns a new CategoryResponse on a non-200 status, so this branch never yields null.
        return new CategoryResponse();
    }

    /// <summary>
    /// Returns the integer the server replies with, or 0 on a non-200 status, so a reply of 0 and a
    /// failure look the same.
    /// </summary>
    public async Task<int> postCategories(List<Category> body)
    {
        var url = "API/POST_Categories";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
            return JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync(),
                JSONSetting);

        return 0;
    }
    #endregion
    //BALANCE
    public async Task<BALANCE> GET_BALANCE_DEF(REQ body)
    {
        // This empty BALANCE is returned on a non-200 status; a 200 body of null replaces it with
        // null.
        var RESULT = new BALANCE();

        var url = "/API/GET_BALANCE_DEF";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            RESULT = JsonConvert.DeserializeObject<BALANCE>(res, JSONSetting);
        }

        return RESULT;
    }

    //COMMON
    public async Task<string> READ_VAL(REQ IN)
    {
        // Generic read used by the Get_* settings methods: the REQ names table, column and row,
        // every double quote in the reply is removed, and an empty string comes back on any
        // non-200 status.
        var url = "/API/GET_VAL";
        var content = new StringContent(JsonConvert.SerializeObject(IN), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
            return response.Content.ReadAsStringAsync().Result.Replace("\"", "");

        return "";
    }

    public async Task<string> post_VAL(REQ IN)
    {
        // Write counterpart of READ_VAL; its callers decide success by looking for TRUE in the
        // text returned here.
        var url = "/API/POST_VAL";
        var content = new StringContent(JsonConvert.SerializeObject(IN), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
            return response.Content.ReadAsStringAsync().Result.Replace("\"", "");

        return "";
    }


    #region TAX Invoices

    /// <summary>
    /// Both invoice list readers return an empty list, never null, on a non-200 status.
    /// </summary>
    public async Task<List<INVO>> GET_INVO_LOW(REQ req)
    {
        var url = "/API/GET_INVO_LOW";
        var content = new StringContent(JsonConvert.SerializeObject(req), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
            return JsonConvert.DeserializeObject<List<INVO>>(await response.Content.ReadAsStringAsync(), JSONSetting);

        return new List<INVO>();
    }

    public async Task<List<INVO>> GET_INVO(REQ req)
    {
        var url = "/API/GET_INVO";
        var content = new StringContent(JsonConvert.SerializeObject(req), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
            return JsonConvert.DeserializeObject<List<INVO>>(await response.Content.ReadAsStringAsync(), JSONSetting);

        return new List<INVO>();
    }

    public async Task<byte[]> GET_INVO_PDF(REQ request)
    {
        var url = "/API/GET_INVO_PDF";
        var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            // The reply is a JSON string of base64 text. Quotes are stripped, the text is decoded
            // to bytes (Convert throws FormatException if it is not valid base64), and
            // StringZip.Decompress_ARR turns those bytes into the returned PDF bytes.
            string pdfBase64data = await response.Content.ReadAsStringAsync();
            string pdfData = pdfBase64data.Replace("\"", "");
            return StringZip.Decompress_ARR(Convert.FromBase64String(pdfData));
        }

        // Null on any non-200 status, so callers must check before writing the bytes out.
        return null;
    }

    public async Task<INVO_PDF> GET_INVO_PDF_OBJ(REQ request)
    {
        var url = "/API/GET_INVO_PDF_OBJ";
        var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            return JsonConvert.DeserializeObject<INVO_PDF>(await response.Content.ReadAsStringAsync(), JSONSetting);
        }

        return null;
    }


    public async Task<string> Create_INVO(INVO invo)
    {
        string invoice = null;

        string url = "/API/POST_INVO";

        var content = new StringContent(JsonConvert.SerializeObject(invo), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == HttpStatusCode.OK)
        {
            var result = await response.Content.ReadAsStringAsync();
            // A body of one character or less counts as no invoice and leaves the result null.
            // Otherwise, for a body of "123" (five characters), the quotes are removed and 123 is
            // returned.
            if (!string.IsNullOrEmpty(result) && result.Length > 1)
            {
                invoice = result.Replace("\"", "");
            }
        }

        return invoice;
    }

    /// <summary>
    /// Uses the lenient IsResponseSuccess check, so ok or true in any case counts as deleted.
    /// </summary>
    public async Task<bool> DELETE_INVO_LOW(INVO invo)
    {
        var RESS = false;

        var url = "/API/DELETE_INVO";
        var content = new StringContent(JsonConvert.SerializeObject(invo), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            return await IsResponseSuccess(response);
        }

        return RESS;
    }

    #endregion

    #region RELATION

    /// <summary>
    /// Returns an empty list, not null, on a non-200 status.
    /// </summary>
    public async Task<List<Relation>> GET_RELATION(REQ req)
    {
        var url = "/API/GET_RELATION";
        var content = new StringContent(JsonConvert.SerializeObject(req), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);
        if (response.StatusCode == HttpStatusCode.OK)
            return JsonConvert.DeserializeObject<List<Relation>>(await response.Content.ReadAsStringAsync(),
                JSONSetting);

        return new List<Relation>();
    }

    /// <summary>
    /// Success is decided by IsResponseSuccess, so a body of ok or true in any letter case counts.
    /// </summary>
    public async Task<bool> Create_RELATION(Relation req)
    {
        var RESS = false;

        var url = "/API/POST_RELATION";
        var content = new StringContent(JsonConvert.SerializeObject(req), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            return await IsResponseSuccess(response);
        }

        return RESS;
    }

    public async Task<bool> Delete_RELATION(Relation req)
    {
        var RESS = false;

        var url = "/API/DELETE_RELATION";
        var content = new StringContent(JsonConvert.SerializeObject(req), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            return await IsResponseSuccess(response);
        }

        return RESS;
    }

    /// <summary>
    /// Posts a BALANCE rather than a REQ and returns a new empty BALANCE on a non-200 status.
    /// </summary>
    public async Task<BALANCE> GetBalance_REL(BALANCE req)
    {
        var url = "/API/GET_BALANCE_REL";

        var content = new StringContent(JsonConvert.SerializeObject(req), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;
            return JsonConvert.DeserializeObject<BALANCE>(res, JSONSetting);
        }

        return new BALANCE();
    }

    #endregion


    public async Task<string> GET_UID()
    {
        return "";
    }

    /// <summary>
    /// Builds a Basic Authorization value from the user and password joined by a colon, encoded as
    /// ASCII, then as base64; for user a and password b, a:b becomes YTpi. Encoding.ASCII turns
    /// each non-ASCII character into a question mark first. The header is set on the passed client,
    /// which is also returned.
    /// </summary>
    private static HttpClient ATHINTICATION(HttpClient CLIENT_TO_SIGN)
    {
        var AppcredValue = API_athintication + ":" + API_PAS;
        var plainTextBytes = Encoding.ASCII.GetBytes(AppcredValue);
        var Appcred_base64 = Convert.ToBase64String(plainTextBytes);


        CLIENT_TO_SIGN.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Appcred_base64);

        return CLIENT_TO_SIGN;
    }

    /// <summary>
    /// Empty, null or one-character bodies count as failure. Otherwise all double quotes are
    /// removed, whitespace is trimmed and case is ignored, so a body of "True" counts as success;
    /// any other text, including OK inside a longer reply, is false.
    /// </summary>
    private static async Task<bool> IsResponseSuccess(HttpResponseMessage response)
    {
        var result = await response.Content.ReadAsStringAsync();

        if (!string.IsNullOrEmpty(result) && result.Length > 1)
        {
            result = result.Replace("\"", "").Trim().ToLower();

            if (string.Equals(result, "ok", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(result, "true", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Creates a new ApiClient on each call against the v1 path with the static key. Client's
    /// Authorization header is not used here, and exceptions from the lookup are not caught.
    /// </summary>
    public async Task<Basisprofiel> GET_CCOMPANYBYKVK(string kvkNumber)
    {
        IApiClient apiClient = new ApiClient(new Uri(KvkUrl + "/api/v1"), KvkApiKey);
        var response = await apiClient.GetBasisprofielAsync(kvkNumber);
        return response;
    }

    /// <summary>
    /// Search uses the v2 path and fills only naam in the request, so matching is on the name
    /// alone.
    /// </summary>
    public async Task<ZoekResultaat> GET_CCOMPANYBYNAME(string name)
    {
        IApiClient apiClient = new ApiClient(new Uri(KvkUrl + "/api/v2"), KvkApiKey);
        var response = await apiClient.ZoekenAsync(new()
        {
            naam = name
        });
        return response;
    }

    /// <summary>
    /// Only NetworkAccess.Internet counts; constrained or local-only access gives false, and any
    /// exception from the connectivity API is swallowed as false.
    /// </summary>
    public bool INTERNET_CHECK()
    {
        var HAS_INTERNET = false;
        try
        {
            if (Microsoft.Maui.Networking.Connectivity.NetworkAccess == Microsoft.Maui.Networking.NetworkAccess.Internet)
            {
                HAS_INTERNET = true;
            }
        }
        catch
        {
        }

        return HAS_INTERNET;
    }

    /// <summary>
    /// Blocking check that compares the store's version code for the current platform with the code
    /// built into the app. It returns true only when the remote number is larger: a body of 26
    /// against the built-in 25 gives true, while 25 or 24 gives false. Other platforms, no
    /// internet, a non-200 status, an empty body or any exception all give false.
    /// </summary>
    public bool UPDATE_CHEEK()
    {
        //live
        var VERSSIONCODE_DROID_LIVE = 25;
        // If these built-in codes stay below the value the store publishes, every call keeps
        // reporting an update.
        var VERSSIONCODE_IOS_LIVE = 25;
        var NEW_FIND = false;
        var CURR_VERSION = "";
        var VERSSIONCODE_LAST = 0;
        try
        {
            if (!INTERNET_CHECK())
                return false;
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                // get latest version
                WebRequest myWebRequest = WebRequest.Create(string.Format(StoreUrl + "/app/vapk"));
                myWebRequest.Method = "GET";

                // GetResponse throws on error statuses such as 404 or 500, so those go to the
                // outer catch and return false before this status check is reached.
                using (var myWebResponse = myWebRequest.GetResponse() as HttpWebResponse)
                {
                    if (myWebResponse.StatusCode != HttpStatusCode.OK) return false;
                    using (var sr = new StreamReader(myWebResponse.GetResponseStream()))
                    {
                        var data = sr.ReadToEnd();
                        if (string.IsNullOrWhiteSpace(data)) return false;

                        CURR_VERSION = data;
                    }
                }

                try
                {
                    // A body that is not a plain integer leaves VERSSIONCODE_LAST at 0, which is
                    // never above 25, so no update is reported.
                    VERSSIONCODE_LAST = int.Parse(CURR_VERSION);
                }
                catch
                {
                }

                if (VERSSIONCODE_LAST != VERSSIONCODE_DROID_LIVE)
                    if (VERSSIONCODE_LAST > VERSSIONCODE_DROID_LIVE)
                        NEW_FIND = true;
            }

            // The two platform tests are separate ifs, but only one can match a given device, so
            // at most one request is made.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                // get latest version
                WebRequest myWebRequestm = WebRequest.Create(string.Format(StoreUrl + "/app/vios"));
                myWebRequestm.Method = "GET";

                using (var myWebResponse = myWebRequestm.GetResponse() as HttpWebResponse)
                {
                    if (myWebResponse.StatusCode != HttpStatusCode.OK) return false;
                    using (var sr = new StreamReader(myWebResponse.GetResponseStream()))
                    {
                        var data = sr.ReadToEnd();
                        if (string.IsNullOrWhiteSpace(data)) return false;

                        CURR_VERSION = data;
                    }
                }

                try
                {
                    VERSSIONCODE_LAST = int.Parse(CURR_VERSION);
                }
                catch
                {
                }

                if (VERSSIONCODE_LAST != VERSSIONCODE_IOS_LIVE)
                    if (VERSSIONCODE_LAST > VERSSIONCODE_IOS_LIVE)
                        NEW_FIND = true;
            }
        }
        catch (Exception)
        {
            return false;
        }


        return NEW_FIND;
    }

    /// <summary>
    /// Fetches a fixed address, not one of the configurable URLs, and returns true only when the
    /// page text contains the phrase checked below. A non-200 status, an empty body, an exception
    /// or a page without the phrase all give false.
    /// </summary>
    public bool API_CHEEK()
    {
        var LIVE = false;
        try
        {
            // check if api is up
            var myWebRequestm = WebRequest.Create(string.Format("http://app.bookkeeping.example/"));
            myWebRequestm.Method = "GET";

            using (var myWebResponse = myWebRequestm.GetResponse() as HttpWebResponse)
            {
                if (myWebResponse.StatusCode != HttpStatusCode.OK) return false;
                using (var sr = new StreamReader(myWebResponse.GetResponseStream()))
                {
                    var data = sr.ReadToEnd();
                    if (string.IsNullOrWhiteSpace(data)) return false;

                    if (data.Contains("or is temporarily unavailable"))
                    {
                        return LIVE = true;
                    }
                }
            }
        }
        catch
        {
        }

        return LIVE;
    }

    /// <summary>
    /// The only method that takes a CancellationToken; cancelling it makes PostAsync throw
    /// OperationCanceledException, and the client's 42-second timeout still applies.
    /// </summary>
    public async Task<DASH> GET_DASH_V2(REQ body, CancellationToken cancellation)
    {
        var RESULT = new DASH();

        var url = "/API/GET_DASH_V2";

        var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        var response = await Client.PostAsync(url, content, cancellation);

        if (response.StatusCode == System.Net.HttpStatusCode.OK)
        {
            var res = response.Content.ReadAsStringAsync().Result;

            RESULT = JsonConvert.DeserializeObject<DASH>(res, JSONSetting);
        }

        return RESULT;
    }
    
    #region LinkLibrary

        /// <summary>
        /// Copies only UID into a new REQ, so no other field of the caller's req is sent; returns
        /// null on a non-200 status.
        /// </summary>
        public async Task<List<LinkFolder>> GetLinkLibraryFolder(REQ req)
        {
            var body = new REQ() { UID = req.UID };
            var url = "/API/GET_LINK_LIBRARY";
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            var response = await Client.PostAsync(url, content);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                var folderResult = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<LinkFolder>>(folderResult, JSONSetting);

            }

            return null;
        }

       

    #endregion
    
}
