// Stand-in for HR.KvkConnector: a small HTTP client of the KvK company register (profiles by KvK number, search by name).
using System.Net;
using System.Net.Http.Json;
using HR.KvkConnector.Entity;
using HR.KvkConnector.Model;
using HR.KvkConnector.Model.Zoeken;

namespace HR.KvkConnector;

public interface IApiClient
{
    /// <summary>The company profile, or null when the register has no company with that number.</summary>
    Task<Basisprofiel> GetBasisprofielAsync(string kvkNummer);

    Task<ZoekResultaat> ZoekenAsync(ZoekParameters p);
}

/// <summary>Calls {baseUri}/basisprofielen/{kvkNummer} and {baseUri}/zoeken?naam=..., sending the key in the "apikey" header.</summary>
public class ApiClient : IApiClient
{
    private static readonly HttpClient Http = new();
    private readonly string _baseUri, _apiKey;

    public ApiClient(Uri baseUri, string apiKey)
    {
        _baseUri = baseUri.ToString().TrimEnd('/');
        _apiKey = apiKey;
    }

    private Task<HttpResponseMessage> GetAsync(string path)
    {
        var request = new HttpRequestMessage(HttpMethod.Get, _baseUri + path);
        request.Headers.Add("apikey", _apiKey);
        return Http.SendAsync(request);
    }

    public async Task<Basisprofiel> GetBasisprofielAsync(string kvkNummer)
    {
        using var response = await GetAsync($"/basisprofielen/{Uri.EscapeDataString(kvkNummer.Trim())}");
        if (response.StatusCode == HttpStatusCode.NotFound) return null;
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<Basisprofiel>();
    }

    public async Task<ZoekResultaat> ZoekenAsync(ZoekParameters p)
    {
        using var response = await GetAsync($"/zoeken?naam={Uri.EscapeDataString(p?.naam ?? "")}");
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<ZoekResultaat>();
    }
}
