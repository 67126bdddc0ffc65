/*
 * Pairs an HTTP status code with a payload of type T. Both are set after the empty constructor,
 * while Message is get-only.
 */
using System.Net;

namespace Kapitaal.ServiceHandlers
{
    public class ServerResponse<T>
    {
        public ServerResponse()
        {
        }

        public HttpStatusCode Status { get; set; }

        public string Message { get; }
        public T Data { get; set; }
    }
}
