/*
 * Turns a bank id into a representative color taken from that bank's logo.
 * GetDominantColorByBankIdAsync looks up the logo URL, downloads the image and hands the bytes to
 * CalculateDominantColorAsync. That method decodes the PNG by hand: it reads chunk fields with
 * ReadInt, inflates the image data and unfilters each row with help from PaethPredictor, then
 * averages randomly sampled pixels. Colors go into a static map shared by every caller, and any
 * exception during download or decoding becomes a null result. Pixels are sized as three bytes for
 * RGB or four for RGBA.
 */
namespace Kapitaal.Service
{
    public static class BankService
    {
        /// <summary>
        /// Shared by all callers for the app's lifetime; keys compare case-insensitively, so "abc"
        /// and "ABC" share an entry.
        /// </summary>
        private static readonly Dictionary<string, Color> ColorCache = new(StringComparer.OrdinalIgnoreCase);

        public static async Task<Color?> GetDominantColorByBankIdAsync(string bankId)
        {
            if (string.IsNullOrWhiteSpace(bankId))
                return null;

            // Use cached color if available
            if (ColorCache.TryGetValue(bankId, out var cachedColor))
                return cachedColor;

            // Get logo URL for bank
            var logoUrl = GetLogoUrlById(bankId);
            // Ids missing from the logo table give null here, so nothing is downloaded.
            if (logoUrl == null)
                return null;

            // Anything thrown below is caught and turned into null, including a failed HTTP
            // request or an index past the end of a truncated image.
            try
            {
                // Download image from URL into byte array
                byte[] imageBytes = await DownloadImageAsync(logoUrl);
                // Empty downloads return null and skip the cache, as every later failure does, so
                // the next call for this id downloads again.
                if (imageBytes == null || imageBytes.Length == 0)
                    return null;

                // Calculate dominant color from image
                var color = await CalculateDominantColorAsync(imageBytes);

                // Cache color for future use
                if (color != null)
                    ColorCache[bankId] = color;

                return color;
            }
            catch (Exception)
            {
                // Swallow exceptions to avoid app fail
                return null;
            }
        }

        // Calculate dominant color from PNG image bytes
        private static async Task<Color?> CalculateDominantColorAsync(byte[] pngBytes)
        {
            // PNG signature check
            var PNG_SIGNATURE = new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 };
            // Any byte that differs from the expected signature rejects the data. A buffer shorter
            // than the signature throws here instead, and the caller's catch absorbs it.
            for (int i = 0; i < PNG_SIGNATURE.Length; i++)
            {
                if (pngBytes[i] != PNG_SIGNATURE[i])
                    return null;
            }

            // Parsing starts right after the signature. Each chunk is a 4-byte big-endian length,
            // a 4-byte ASCII type, its data, then a 4-byte CRC.
            int pos = PNG_SIGNATURE.Length;
            int width = 0, height = 0;
            byte bitDepth = 0, colorType = 0;
            // Collects the data of every IDAT chunk in file order; together they form one zlib
            // stream.
            var compressedData = new List<byte>();

            // Parse PNG chunks
            while (pos + 8 <= pngBytes.Length)
            {
                int length = ReadInt(pngBytes, pos);
                pos += 4;

                string chunkType = System.Text.Encoding.ASCII.GetString(pngBytes, pos, 4);
                pos += 4;

                if (chunkType == "IHDR")
                {
                    // IHDR carries at least 13 bytes: width, height, bit depth, color type and
                    // three more one-byte fields. A shorter one rejects the image.
                    if (length < 13) return null;

                    width = ReadInt(pngBytes, pos);
                    height = ReadInt(pngBytes, pos + 4);
                    bitDepth = pngBytes[pos + 8];
                    colorType = pngBytes[pos + 9];

                    pos += length;
                    Console.WriteLine($"Width: {width}, Height: {height}, BitDepth: {bitDepth}, ColorType: {colorType}");

                    
                }
                else if (chunkType == "IDAT")
                {
                    // A chunk claiming more bytes than remain ends parsing, keeping only the IDAT
                    // data gathered so far.
                    if (pos + length > pngBytes.Length)
                        break;

                    byte[] chunkData = new byte[length];
                    Array.Copy(pngBytes, pos, chunkData, 0, length);
                    compressedData.AddRange(chunkData);
                    pos += length;
                }
                else if (chunkType == "IEND")
                {
                    break;
                }
                else
                {
                    pos += length;
                }

                // Every non-IEND branch has already moved pos past the chunk data, so this lands
                // on the next chunk's length field.
                pos += 4; // Skip CRC
            }

            if (compressedData.Count == 0) return null;
            if (colorType != 2 && colorType != 6) return null; // Only RGB (2) and RGBA (6)

            if (compressedData.Count < 6) return null; // zlib header + adler32 is at least 6 bytes

          // Strips the 2-byte zlib header and the 4-byte Adler-32 trailer, because DeflateStream
          // reads raw deflate data. For 100 collected bytes this keeps indexes 2 through 95, which
          // is 94 bytes.
          var deflateData = compressedData.Skip(2).Take(compressedData.Count - 6).ToArray();

                // Decompress deflate data asynchronously
        byte[] decompressed;
          using (var deflateMs = new MemoryStream(deflateData))
    using (var ds = new System.IO.Compression.DeflateStream(deflateMs, System.IO.Compression.CompressionMode.Decompress))
    using (var outMs = new MemoryStream())
    {
        try
        {
            // A corrupt stream surfaces as an exception during the copy and is turned into null
            // here rather than in the caller.
            await ds.CopyToAsync(outMs);
            decompressed = outMs.ToArray();
        }
        catch (Exception ex)
        {
            Console.WriteLine("Decompression failed: " + ex.Message);
            return null;
        }
    }

                // Number of bytes per pixel for this color type
                int bpp = colorType == 2 ? 3 : 4; // RGB = 3 bytes, RGBA = 4 bytes

                // Scanline length = filter byte + (width * bytes per pixel)
                int scanlineLength = width * bpp + 1;

                // Rows are kept only when their filter type is known, so this list can end up
                // shorter than height.
                var scanlines = new List<byte[]>(); // Store unfiltered scanlines
        // Starts as zeros, which is what PNG prescribes for the row above the first scanline.
        byte[] prevRow = new byte[width * bpp]; // Previous unfiltered row

        for (int y = 0; y < height; y++)
        {
            // Rows sit back to back in the decompressed data. With width 10 and RGBA, each row is
            // 41 bytes, so row 2 starts at index 82.
            int rowStart = y * scanlineLength;
            // Decoding stops at the first row the data cannot fully hold.
            if (rowStart + scanlineLength > decompressed.Length)
            {
                // Not enough data for this scanline
                Console.WriteLine($"Scanline {y + 1}: Out of bounds");
                break;
            }

            byte filterType = decompressed[rowStart]; // First byte in scanline is filter type
            byte[] current = new byte[width * bpp];   // Current row data (unfiltered)
            Array.Copy(decompressed, rowStart + 1, current, 0, width * bpp); // Copy skipping filter byte

            // Apply PNG filtering based on filter type
            switch (filterType)
            {
                case 0: // None: no processing needed
                    break;

                // The first bpp bytes have no left neighbour, so they stay as stored.
                case 1: // Sub: add from left
                    for (int i = 0; i < current.Length; i++)
                    {
                        if (i >= bpp)
                            current[i] = (byte)((current[i] + current[i - bpp]) % 256);
                    }
                    break;

                case 2: // Up: add from above
                    for (int i = 0; i < current.Length; i++)
                    {
                        current[i] = (byte)((current[i] + prevRow[i]) % 256);
                    }
                    break;

                case 3: // Average of left and above
                    for (int i = 0; i < current.Length; i++)
                    {
                        byte left = i >= bpp ? current[i - bpp] : (byte)0;
                        byte up = prevRow[i];
                        // The mean uses floored integer division: left 200 and up 101 predict 150,
                        // so a stored 10 becomes 160.
                        byte val = (byte)((current[i] + (left + up) / 2) % 256);
                        current[i] = val;
                    }
                    break;

                case 4: // Paeth predictor
                    for (int i = 0; i < current.Length; i++)
                    {
                        byte left = i >= bpp ? current[i - bpp] : (byte)0;
                        byte up = prevRow[i];
                        byte upLeft = i >= bpp ? prevRow[i - bpp] : (byte)0;
                        byte paeth = PaethPredictor(left, up, upLeft);
                        // The byte cast and % 256 both wrap the sum, so 250 plus 10 stores 4.
                        current[i] = (byte)((current[i] + paeth) % 256);
                    }
                    break;

                default:
                    // Unknown filter: skip this scanline
                    Console.WriteLine($"Unsupported filter type: {filterType} at scanline {y + 1}");
                    // continue moves on to the next row, so this row is neither stored nor used as
                    // prevRow. The following row then filters against the last kept one.
                    continue;
            }

            scanlines.Add(current);
            prevRow = current;

            // Debug output for progress and filter type info
            Console.WriteLine($"Processed scanline {y + 1}/{height} with filter type {filterType}");
        }

        Console.WriteLine($"Total Scanlines Processed: {scanlines.Count}");


            var sampledColors = new List<Color>();
            // Unseeded, so sample positions differ between runs; the cache then fixes the first
            // non-null result for each bank id.
            var rand = new Random();

            // Limit samples to speed up
            int samples = 50;

            // Fifty random pixels stand in for the whole image; the same pixel can be picked twice
            // and then counts twice.
            for (int i = 0; i < samples; i++)
            {
                int y = rand.Next(height);
                int x = rand.Next(width);

                var row = scanlines[y];
                int posX = x * bpp;

                if (posX + bpp <= row.Length)
                {
                    byte r = row[posX];
                    byte g = row[posX + 1];
                    byte b = row[posX + 2];
                    // RGB pixels count as fully opaque.
                    byte a = colorType == 6 ? row[posX + 3] : (byte)255;

                    sampledColors.Add(Color.FromRgba(r / 255.0, g / 255.0, b / 255.0, a / 255.0));
                }
            }

            Console.WriteLine($"Sampled Colors Count: {sampledColors.Count}");

            if (sampledColors.Count == 0) return null;

            // Average color calculation (faster with less samples)
            float rAvg = 0, gAvg = 0, bAvg = 0, aAvg = 0;
            // A plain mean of straight channel values, with alpha averaged too and not used as a
            // weight. Samples (1,0,0,1) and (0,0,1,1) average to (0.5,0,0.5,1).
            foreach (var c in sampledColors)
            {
                rAvg += c.Red;
                gAvg += c.Green;
                bAvg += c.Blue;
                aAvg += c.Alpha;
            }
            rAvg /= sampledColors.Count;
            gAvg /= sampledColors.Count;
            bAvg /= sampledColors.Count;
            aAvg /= sampledColors.Count;
            return new Color(rAvg, gAvg, bAvg, aAvg);
        }



        // PNG Paeth predictor function
        private static byte PaethPredictor(byte a, byte b, byte c)
        {
            // Estimates p = a + b - c and returns whichever neighbour is closest to it.
            int ai = a;
            int bi = b;
            int ci = c;

            int p = ai + bi - ci;
            int pa = Math.Abs(p - ai);
            int pb = Math.Abs(p - bi);
            int pc = Math.Abs(p - ci);

            // Ties go to a, then to b. With a=10, b=20, c=15, p is 15 and the distances are 5, 5
            // and 0, so c is returned; with c=20, p is 10 and a wins.
            if (pa <= pb && pa <= pc) return (byte)ai;
            if (pb <= pc) return (byte)bi;
            return (byte)ci;
        }

        private static int ReadInt(byte[] bytes, int pos)
        {
            // Big-endian 32-bit read: bytes 0,0,1,0 give 256. A value at or above 2^31 comes out
            // negative.
            return (bytes[pos] << 24) | (bytes[pos + 1] << 16) | (bytes[pos + 2] << 8) | bytes[pos + 3];
        }

        private static async Task<byte[]> DownloadImageAsync(string url)
        {
            // Creates a new HttpClient for each download and disposes it afterwards.
            // GetByteArrayAsync throws on a non-success status, and the caller catches that.
            using var client = new HttpClient();
            return await client.GetByteArrayAsync(url);
        }


        // Logo URL lookup dictionary
        public static string GetLogoUrlById(string bankId)
        {
            // Blank ids give an empty string while unknown ids give null;
            // GetDominantColorByBankIdAsync rejects blank ids before calling this.
            if (string.IsNullOrWhiteSpace(bankId))
                return string.Empty;

            // The table is rebuilt on every call. Lookup ignores case, and several ids may share
            // one logo.
            var logoUrls = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            {"ABNAMRO_ABNANL2A", "https://storage.googleapis.com/gc-prd-institution_icons-production/UK/PNG/abnamrobank.png"},
            {"AIRWALLEX_AIPTAU32", "https://cdn-logos.gocardless.com/ais/AIRWALLEX_AIPTAU32_1.png"},
            {"ASN_BANK_ASNBNL21", "https://cdn-logos.gocardless.com/ais/ASN_BANK_ASNBNL21.png"},
            {"BUNQ_BUNQNL2A", "https://storage.googleapis.com/gc-prd-institution_icons-production/DE/PNG/bunq.png"},
            {"EBURY_EBURNL21XXX", "https://storage.googleapis.com/gc-prd-institution_icons-production/FR/PNG/ebury.png"},
            {"FINOM_FNOMDEB2", "https://cdn-logos.gocardless.com/ais/FINOM_SOBKDEBB.png"},
            {"HANDELSBANKEN_CORPORATE_HANDNL2A", "https://storage.googleapis.com/gc-prd-institution_icons-production/UK/PNG/handelsbanken.png"},
            {"HANDELSBANKEN_HANDNL2A", "https://storage.googleapis.com/gc-prd-institution_icons-production/UK/PNG/handelsbanken.png"},
            {"HSBC_NET_HSBCIE2D", "https://storage.googleapis.com/gc-prd-institution_icons-production/UK/PNG/hsbcpersonal.png"},
            {"ING_INGBNL2A", "https://storage.googleapis.com/gc-prd-institution_icons-production/DE/PNG/ing.png"},
            {"ING_WB_INGBNL2A", "https://storage.googleapis.com/gc-prd-institution_icons-production/DE/PNG/ing.png"},
            {"KBC_KREDNL2X", "https://storage.googleapis.com/gc-prd-institution_icons-production/FR/PNG/kbc.png"},
            {"KNAB_KNABNL2H", "https://cdn-logos.gocardless.com/ais/KNAB_KNABNL2H.png"},
            {"LUNAR_LUNADK22", "https://cdn-logos.gocardless.com/ais/LUNAR_LUNADK22.png"},
            {"MONESE_MNEEBEB2", "https://storage.googleapis.com/gc-prd-institution_icons-production/FR/PNG/monese.png"},
            {"N26_NTSBDEB1", "https://storage.googleapis.com/gc-prd-institution_icons-production/DE/PNG/n26.png"},
            {"PAYSAFE_NETEGB21", "https://cdn-logos.gocardless.com/ais/PAYSAFE_NETEGB21.png"},
            {"PAYPAL_PPLXLULL", "https://cdn-logos.gocardless.com/ais/PAYPAL_PPLXLULL.png"},
            {"PAYSERA_EVIULT21XXX", "https://storage.googleapis.com/gc-prd-institution_icons-production/UK/PNG/paysera.png"},
            {"RABOBANK_RABONL2U", "https://cdn-logos.gocardless.com/ais/RABOBANK_RABONL2U.png"},
            {"REGIOBANK_RBRBNL2A", "https://cdn-logos.gocardless.com/ais/REGIOBANK_RBRBNL2A.png"},
            {"REVOLUT_REVOLT21", "https://storage.googleapis.com/gc-prd-institution_icons-production/UK/PNG/revolut.png"},
            {"PAYSAFE_SKRLGB2L", "https://cdn-logos.gocardless.com/ais/PAYSAFE_SKRLGB2L.png"},
            {"SNS_BANK_SNSBNL2A", "https://cdn-logos.gocardless.com/ais/SNS_BANK_SNSBNL2A.png"},
            {"SOLDO_SFSDIE22", "https://cdn-logos.gocardless.com/ais/SOLDO_SFSDIE22.png"},
            {"STRIPE_STPUIE21", "https://cdn-logos.gocardless.com/ais/STRIPE_STPUIE21.png"},
            {"SWAN_SWNBFR22", "https://storage.googleapis.com/gc-prd-institution_icons-production/EEA/PNG/swan.png"},
            {"TRIODOS_TRIONL2U", "https://storage.googleapis.com/gc-prd-institution_icons-production/UK/PNG/triodosbank.png"},
            {"WISE_TRWIGB22", "https://storage.googleapis.com/gc-prd-institution_icons-production/UK/PNG/wise.png"},
        };

            return logoUrls.TryGetValue(bankId, out var url) ? url : null;
        }
    }
}
