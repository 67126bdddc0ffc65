// Stand-in for the outside hosts the app talks to: the bookkeeping back end (/API), the KvK register (/kvk), the app store's version check (/store) and the documents host (/docs).

namespace BookkeepingServer;

public sealed class ServerHost : IAsyncDisposable, IDisposable
{
    private readonly WebApplication _app;

    private ServerHost(WebApplication app, ServerState state, Uri baseAddress)
    {
        _app = app;
        State = state;
        BaseAddress = baseAddress;
    }

    /// <summary>The bound address, e.g. http://127.0.0.1:5080/ (the app settings take it plus /kvk, /store, /docs).</summary>
    public Uri BaseAddress { get; }

    /// <summary>What the server holds; lock it while changing it from outside during requests.</summary>
    public ServerState State { get; }

    /// <summary>Starts the server on url (port 0 = a free port), seeded from seedPath (default: seed.json beside the assembly).</summary>
    public static async Task<ServerHost> StartAsync(string url = "http://127.0.0.1:0", string seedPath = null)
    {
        var state = ServerState.Load(seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls(url);
        var app = builder.Build();
        string baseUrl = null;

        app.MapPost("/API/{name}", ctx => Api.Handle(ctx, state, baseUrl));

        bool KvkKey(HttpContext ctx) => ctx.Request.Headers["apikey"] == state.KvkApiKey;
        app.MapGet("/kvk/api/v1/basisprofielen/{kvkNummer}", (HttpContext ctx, string kvkNummer) =>
        {
            if (!KvkKey(ctx)) return Results.Unauthorized();
            lock (state)
                return state.KvkProfiles.FirstOrDefault(p => p.kvkNummer == kvkNummer) is { } profile ? Api.Json(profile) : Results.NotFound();
        });
        app.MapGet("/kvk/api/v2/zoeken", (HttpContext ctx) =>
        {
            if (!KvkKey(ctx)) return Results.Unauthorized();
            var naam = ctx.Request.Query["naam"].ToString();
            lock (state)
                return Api.Json(new
                {
                    resultaten = state.KvkProfiles.Where(p => p.naam?.Contains(naam, StringComparison.OrdinalIgnoreCase) == true)
                        .Select(p => new { p.kvkNummer, p.naam, p.plaats }).ToList()
                });
        });
        app.MapGet("/store/app/{platform}", (string platform) =>
            platform is "vapk" or "vios" ? Results.Text(state.StoreVersion.ToString(), "text/plain") : Results.NotFound());
        app.MapGet("/docs/files/{name}", (string name) =>
            state.DocumentFiles.TryGetValue(name, out var pdf) ? Results.File(pdf, "application/pdf") : Results.NotFound());

        await app.StartAsync();
        baseUrl = app.Urls.First().TrimEnd('/');
        return new ServerHost(app, state, new Uri(baseUrl));
    }

    /// <summary>Completes when the server is stopped (Ctrl+C or StopAsync).</summary>
    public Task WaitForShutdownAsync() => _app.WaitForShutdownAsync();

    public Task StopAsync() => _app.StopAsync();

    public async ValueTask DisposeAsync() => await _app.DisposeAsync();

    public void Dispose() => DisposeAsync().AsTask().GetAwaiter().GetResult();
}
