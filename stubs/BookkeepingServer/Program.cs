// Stand-in back end, command line: `dotnet run --project stubs/BookkeepingServer -- --urls http://127.0.0.1:5080 [--seed path]`.
namespace BookkeepingServer;

internal static class Program
{
    private static async Task Main(string[] args)
    {
        string Arg(string name) => Array.IndexOf(args, name) is var i and >= 0 && i + 1 < args.Length ? args[i + 1] : null;
        await using var host = await ServerHost.StartAsync(Arg("--urls") ?? "http://127.0.0.1:5080", Arg("--seed"));
        Console.WriteLine($"BookkeepingServer listening on {host.BaseAddress}");
        await host.WaitForShutdownAsync();
    }
}
