using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using kapitaal.Models;
using Kapitaal.Models;
using Kapitaal.Models.GetShareholderInformation;
using Kapitaal.Models.GetShareholderOptionsFieldResource;
using not_tegel.Models;

namespace Kapitaal.Services;

public static partial class GetService
{
    /// <summary>
    /// Sends one request to Configuration.Url + path. Returns the body on success. Otherwise it
    /// returns "Status code niet ok: " plus the status name, so callers test for that exact text
    /// instead of catching an exception.
    /// </summary>
    public static async Task<string> MakeRequest(string path, string verb, string accept, string body,
        List<Parameter> parameters)
    {
        string returnValue;
        var client = new HttpClient();
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(Keys.X_Api_Key);
        HttpRequestMessage request;
        switch (verb)
        {
            // GET and DELETE send parameters in the query string. ParseQueryString(string.Empty)
            // gives an empty collection whose ToString URL-encodes its entries; e.g. kvkNumber=123
            // becomes "?kvkNumber=123".
            case "GET" or "DELETE":
                {
                    var uriBuilder = new UriBuilder(new Uri(Configuration.Url + path));
                    var queryParams = HttpUtility.ParseQueryString(string.Empty);
                    // Setting by key overwrites, so a repeated key keeps only its last value.
                    foreach (var parameter in parameters) queryParams[parameter.key] = parameter.val;

                    uriBuilder.Query = queryParams.ToString();

                    request = new HttpRequestMessage(new HttpMethod(verb), uriBuilder.ToString());
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(accept));
                    request.Content = new StringContent(body, Encoding.UTF8, accept);
                    break;
                }
            // POST and PUT ignore parameters; all data goes in the body, typed with the Accept
            // media type.
            case "POST" or "PUT":
                {
                    request = new HttpRequestMessage(new HttpMethod(verb),
                        Configuration.Url + path);
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(accept));
                    request.Content = new StringContent(body, Encoding.UTF8, accept);
                    break;
                }
            default:
                // The match is case-sensitive, so any other verb, including "get", throws before a
                // request is sent.
                throw new ArgumentOutOfRangeException(nameof(verb), verb,
                    "A GET, POST, DELETE or PUT was expected go " + verb);
        }

        var response = await client.SendAsync(request);

        if (response.IsSuccessStatusCode)
        {
            returnValue = await response.Content.ReadAsStringAsync();
        }
        else
        {
            // The enum name is appended rather than the number, e.g. NotFound; callers compare
            // against these strings.
            returnValue = "Status code niet ok: " + response.StatusCode;
        }

        return returnValue;
    }

    public static async Task<ResponseKvkCompanies?> GetRequestKvkCompanies(string kvkNumber)
    {
        var path = "companies";
        const string verb = "GET";
        const string accept = "application/hal+json";
        const string body = "";

        // Set the query parameters as a list of Parameter objects
        var parameters = new List<Parameter>
        {
            new() { key = "kvkNumber", val = kvkNumber }
        };

        var response = await MakeRequest(path, verb, accept, body, parameters);

        // Only NotFound maps to null. Any other failure text reaches the deserializer, which
        // throws JsonException on it.
        return response == "Status code niet ok: NotFound"
            ? null
            : JsonSerializer.Deserialize<ResponseKvkCompanies>(response);
    }


    public static async Task<ResponseKvkPersons?> GetRequestKvkPersons(string shareholderToken)
    {
        var path = "companies";
        const string verb = "GET";
        const string accept = "application/hal+json";
        const string body = "";

        // Set the query parameters as a list of Parameter objects
        var parameters = new List<Parameter>
        {
            new() { key = "kvkNummer", val = shareholderToken }
        };

        var response = await MakeRequest(path, verb, accept, body, parameters);
        return response == "Status code niet ok: NotFound"
            ? null
            : JsonSerializer.Deserialize<ResponseKvkPersons>(response);
    }

    public static async Task<ResponseShareholderOptionsFieldResource?>
        GetRequestShareholderOptionsFieldResources(string resourceNumber)
    {
        var path = "options";
        var verb = "GET";
        var accept = "application/hal+json";
        var body = "";

        var parameters = new List<Parameter>
        {
            new() { key = "kvkNummer", val = resourceNumber }
        };

        var response = await MakeRequest(path, verb, accept, body, parameters);
        // For this endpoint Forbidden maps to null instead of NotFound.
        if (response == "Status code niet ok: Forbidden")
            return null;
        return JsonSerializer.Deserialize<ResponseShareholderOptionsFieldResource>(response);
    }

    public static async Task<ResponseShareholderInformation?>
        GetRequestShareholderInformation(string informationToken)
    {
        var path = "information";
        var verb = "GET";
        var accept = "application/hal+json";
        var body = "";

        var parameters = new List<Parameter>
        {
            new() { key = "shareholderToken", val = informationToken }
        };

        var response = await MakeRequest(path, verb, accept, body, parameters);
        if (response.StartsWith("Status code niet ok: "))
            return null;
        return JsonSerializer.Deserialize<ResponseShareholderInformation>(response);
    }
}
