using System.IO.Compression;
using System.Text;

namespace Kapitaal.Helper
{
    /// <summary>
    /// GZip compression in the server's format: text goes as Base64 of the compressed UTF-8 bytes.
    /// </summary>
    public static class StringZip
    {
        public static string Compress(string text)
        {
            using var output = new MemoryStream();
            using (var gzip = new GZipStream(output, CompressionLevel.Optimal))
            {
                var bytes = Encoding.UTF8.GetBytes(text ?? "");
                gzip.Write(bytes, 0, bytes.Length);
            }
            return Convert.ToBase64String(output.ToArray());
        }

        public static string Decompress(string compressedText)
        {
            if (string.IsNullOrEmpty(compressedText))
                return "";
            return Encoding.UTF8.GetString(Decompress_ARR(Convert.FromBase64String(compressedText)));
        }

        public static byte[] Decompress_ARR(byte[] compressed)
        {
            using var input = new GZipStream(new MemoryStream(compressed), CompressionMode.Decompress);
            using var output = new MemoryStream();
            input.CopyTo(output);
            return output.ToArray();
        }
    }
}
