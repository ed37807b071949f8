/*
 * Wraps HTTP calls to the DCL endpoints. Three public POST methods serialize a model to XML and
 * send it through PostXmlAsync, CancelClient posts query parameters with no body, and
 * RequestClients issues a GET. Every request gets its credentials from AddHeaders, and every reply
 * body is read as a string and passed to BuildResult, which deserializes it whatever the HTTP
 * status. For ResponseDoc replies, BuildResultFromResponseDoc then decides business success from
 * the per-item status codes. The instance owns one HttpClient and releases it in Dispose.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using SmartPark.Dcl.Models;
using SmartPark.Heplers;

namespace SmartPark.Dcl
{
    public sealed class DclApiClient : IDisposable
    {
        /// <summary>
        /// Created once in the constructor and reused by all calls. Its Timeout comes from the
        /// options, so a call that runs too long surfaces as an exception from SendAsync, not as a
        /// result object.
        /// </summary>
        private readonly HttpClient _http;
        private readonly DclOptions _opt;

        /// <summary>
        /// Only the three string settings are checked here, and a blank one throws before any
        /// HttpClient exists. A supplied handler replaces the default transport.
        /// </summary>
        public DclApiClient(DclOptions options, HttpMessageHandler handler = null)
        {
            _opt = options ?? throw new ArgumentNullException(nameof(options));
            if (string.IsNullOrWhiteSpace(_opt.BaseUrl)) throw new ArgumentException("BaseUrl required");
            if (string.IsNullOrWhiteSpace(_opt.AadeUserId)) throw new ArgumentException("AadeUserId required");
            if (string.IsNullOrWhiteSpace(_opt.SubscriptionKey)) throw new ArgumentException("SubscriptionKey required");

            // HttpClient(handler) disposes the handler along with the client, so Dispose releases
            // an injected handler too.
            _http = handler == null ? new HttpClient() : new HttpClient(handler);
            _http.Timeout = _opt.Timeout;
        }

        public void Dispose() => _http.Dispose();

        //  SendClient
        public Task<DclApiResult<ResponseDoc>> SendClientAsync(NewDigitalClientDoc doc)
            => PostXmlAsync<ResponseDoc>(_opt.BaseUrl + "/SendClient", doc);

        //  UpdateClient
        public Task<DclApiResult<ResponseDoc>> UpdateClientAsync(UpdateClientsDoc update)
            => PostXmlAsync<ResponseDoc>(_opt.BaseUrl + "/UpdateClient", update);

        //  ClientCorrelations (various relations, FIM/parking fee example)
        public Task<DclApiResult<ResponseDoc>> ClientCorrelationsAsync(ClientCorrelationDoc correlation)
            => PostXmlAsync<ResponseDoc>(_opt.BaseUrl + "/ClientCorrelations", correlation);

        //  CancelClient
        public async Task<DclApiResult<ResponseDoc>> CancelClientAsync(long dclId, string entityVatNumber = null)
        {
            // Cancellation carries its parameters only in the query string. entityVatNumber is
            // escaped so that characters such as '&' or spaces cannot split the query.
            var url = $"{_opt.BaseUrl}/CancelClient?DCLID={dclId}";
            if (!string.IsNullOrWhiteSpace(entityVatNumber))
                url += "&entityVatNumber=" + Uri.EscapeDataString(entityVatNumber);

            using (var req = new HttpRequestMessage(HttpMethod.Post, url))
            {
                AddHeaders(req);
                // A non-2xx status does not throw here. It is recorded in the result, and success
                // is judged from the parsed items.
                var resp = await _http.SendAsync(req).ConfigureAwait(false);
                var xml = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                return BuildResultFromResponseDoc(resp, xml);
            }
        }

        //  RequestClients
        public async Task<DclApiResult<RequestedDoc>> RequestClientsAsync(
            long dclId,
            long? maxDclId = null,
            string entityVatNumber = null,
            string continuationToken = null)
        {
            // GET with params
            var url = $"{_opt.BaseUrl}/RequestClients?DCLID={dclId}";
            // Optional parameters are appended only when given. For example, dclId 5 with maxDclId
            // 9 yields "RequestClients?DCLID=5&maxdclid=9", and dclId 5 alone yields
            // "RequestClients?DCLID=5".
            if (maxDclId.HasValue) url += $"&maxdclid={maxDclId.Value}";
            if (!string.IsNullOrWhiteSpace(entityVatNumber))
                url += "&entityVatNumber=" + Uri.EscapeDataString(entityVatNumber);
            if (!string.IsNullOrWhiteSpace(continuationToken))
                url += "&continuationToken=" + Uri.EscapeDataString(continuationToken);

            using (var req = new HttpRequestMessage(HttpMethod.Get, url))
            {
                AddHeaders(req);
                var resp = await _http.SendAsync(req).ConfigureAwait(false);
                var xml = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);

                //  strongly typed response
                return BuildResult<RequestedDoc>(resp, xml, isResponseDoc: false);
            }
        }


        //  PostXmlAsync
        private async Task<DclApiResult<T>> PostXmlAsync<T>(string url, object body)
        {
            // All POST bodies go through the same helper. It declares the dcrudt and xsi prefixes,
            // while each body's own XmlRoot attribute sets its root element name and namespace.
            var xml = XmlSerializeHelper.SerializeUpdateClient(body);
            using (var req = new HttpRequestMessage(HttpMethod.Post, url))
            {
                AddHeaders(req);
                req.Content = new StringContent(xml, Encoding.UTF8, "application/xml");

                var resp = await _http.SendAsync(req).ConfigureAwait(false);
                var respXml = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);

                // Every public caller here passes ResponseDoc. The cast through object is needed
                // because DclApiResult<ResponseDoc> does not convert to DclApiResult<T> directly.
                if (typeof(T) == typeof(ResponseDoc))
                    return (DclApiResult<T>)(object)BuildResultFromResponseDoc(resp, respXml);

                return BuildResult<T>(resp, respXml, isResponseDoc: false);
            }
        }

        /// <summary>
        /// Removing before adding means the request ends with one value per header even if this
        /// runs twice on the same message.
        /// </summary>
        private void AddHeaders(HttpRequestMessage req)
        {
            req.Headers.Remove(DclConstants.HeaderUserId);
            req.Headers.Remove(DclConstants.HeaderSubKey);

            req.Headers.Add(DclConstants.HeaderUserId, _opt.AadeUserId);
            req.Headers.Add(DclConstants.HeaderSubKey, _opt.SubscriptionKey);
        }

        private static string SerializeUtf8(object obj)
        {
            var xs = new XmlSerializer(obj.GetType());
            var settings = new System.Xml.XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                OmitXmlDeclaration = false,
                Indent = false
            };

            using (var sw = new Utf8StringWriter())
            using (var xw = System.Xml.XmlWriter.Create(sw, settings))
            {
                xs.Serialize(xw, obj);
                return sw.ToString();
            }
        }
        /// <summary>
        /// Example: items with status "Success" and "Error" give IsBusinessSuccess false, with
        /// errors taken from the second item only. A null payload or an empty list leaves
        /// IsBusinessSuccess at false with no errors, even for HTTP 200.
        /// </summary>
        private static DclApiResult<ResponseDoc> BuildResultFromResponseDoc(HttpResponseMessage resp, string xml)
        {
            var r = BuildResult<ResponseDoc>(resp, xml, isResponseDoc: true);

            var payload = r.Payload;
            if (payload != null && payload.Response != null && payload.Response.Count > 0)
            {
                // The comparison ignores case, so "success" also counts.
                r.IsBusinessSuccess = payload.Response.All(x =>
                    string.Equals(x.StatusCode, "Success", StringComparison.OrdinalIgnoreCase));

                foreach (var item in payload.Response.Where(x =>
                    !string.Equals(x.StatusCode, "Success", StringComparison.OrdinalIgnoreCase)))
                {
                    if (item.Errors == null) continue;
                    foreach (var err in item.Errors)
                        r.BusinessErrors.Add((err.Code, err.Message));
                }
            }

            return r;
        }

        /// <summary>
        /// Deserialization failures are swallowed and Payload becomes default(T). RawXml still
        /// holds the body for inspection.
        /// </summary>
        private static DclApiResult<T> BuildResult<T>(HttpResponseMessage resp, string xml, bool isResponseDoc)
        {
            var r = new DclApiResult<T>
            {
                HttpStatusCode = (int)resp.StatusCode,
                RawXml = xml
            };

            //  try deserialize regardless of the HTTP status
            try
            {
                var xs = new System.Xml.Serialization.XmlSerializer(typeof(T));
                using (var sr = new System.IO.StringReader(xml))
                    r.Payload = (T)xs.Deserialize(sr);
            }
            catch
            {
                r.Payload = default(T);
            }

            // The ResponseDoc path skips this, because BuildResultFromResponseDoc sets the verdict
            // itself.
            if (!isResponseDoc)
                r.IsBusinessSuccess = (r.HttpStatusCode >= 200 && r.HttpStatusCode <= 299 && r.Payload != null);

            return r;
        }
    }
}
