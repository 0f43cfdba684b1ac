/*
 * HTTP client for an OCR service under one base address. CheckConnectionAndAuth stores Basic
 * credentials in the shared client's default headers and calls GET auth. RequestTextFromImage
 * posts a PNG of a bitmap to ocr, with the field name and allowed characters as query values, and
 * returns the response body as the text. Because the credentials live only in those headers,
 * CheckConnectionAndAuth must run before requests that need them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace SellaRen
{
    /// <summary>
    /// Client des OCR-Webdienstes: GET auth prüft Verbindung und Anmeldung (Basic), POST ocr schickt einen Bildausschnitt
    /// als PNG mit Feldname und erlaubten Zeichen und bekommt den erkannten Text zurück.
    /// server ist eine Adresse ("http://127.0.0.1:8090/") oder ein Hostname (dann https).
    /// </summary>
    public class OcrWebService
    {
        private readonly HttpClient _client;

        public OcrWebService(string server)
        {
            var address = server.Contains("://") ? server : "https://" + server;
            _client = new HttpClient { BaseAddress = new Uri(address.TrimEnd('/') + "/") };
        }

        public async Task CheckConnectionAndAuth(string user, string pw)
        {
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + pw)));

            using (var response = await _client.GetAsync("auth").ConfigureAwait(false))
            {
                // 401 and 403 become UnauthorizedAccessException naming the user; any other
                // failure status throws through EnsureSuccessStatusCode.
                if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
                    throw new UnauthorizedAccessException("Der OCR-Dienst hat die Anmeldung von \"" + user + "\" abgelehnt.");
                response.EnsureSuccessStatusCode();
            }
        }

        public async Task<string> RequestTextFromImage(Bitmap image, string fieldName, string allowedChars)
        {
            byte[] png;
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }

            var content = new ByteArrayContent(png);
            content.Headers.ContentType = new MediaTypeHeaderValue("image/png");
            // Both values are escaped for the query; a null allowedChars is sent as an empty chars
            // value.
            var uri = "ocr?field=" + Uri.EscapeDataString(fieldName) + "&chars=" + Uri.EscapeDataString(allowedChars ?? "");

            using (var response = await _client.PostAsync(uri, content).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }
    }
}
