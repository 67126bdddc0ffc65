using System.Net;

namespace Kapitaal.ViewModels;

/// <summary>
/// One page of items from the API with the HTTP status of the call.
/// </summary>
public class PagedApiResponse<T>
{
    public List<T> Result { get; set; }
    public HttpStatusCode Status { get; set; }
}
