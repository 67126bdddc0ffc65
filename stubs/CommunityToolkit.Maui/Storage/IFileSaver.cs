// Stand-in for CommunityToolkit.Maui: the file-save service contract and its result.
namespace CommunityToolkit.Maui.Storage;

public interface IFileSaver
{
    Task<FileSaverResult> SaveAsync(string fileName, Stream stream, CancellationToken cancellationToken = default);
}

public record FileSaverResult(string FilePath, Exception Exception)
{
    public bool IsSuccessful => Exception == null;
}
