/*
 * Web API formatter that binds a multipart/form-data upload to IEnumerable<V_OutgoingInvoices>. It
 * reads every part as a CommerceML document through CommerceMLFormatter.Read and joins their
 * invoices in part order. It never writes responses.
 */
using API.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace API.Core.MediaTypeFormatter
{
    /// <summary>
    /// multipart/form-data upload whose parts are CommerceML files: reads them into outgoing
    /// invoices.
    /// </summary>
    public class MultiFormDataMediaTypeFormatter : System.Net.Http.Formatting.MediaTypeFormatter
    {
        public MultiFormDataMediaTypeFormatter()
        {
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("multipart/form-data"));
        }

        public override bool CanReadType(Type type)
        {
            return type == typeof(IEnumerable<V_OutgoingInvoices>);
        }

        public override bool CanWriteType(Type type)
        {
            return false;
        }

        public override Task<object> ReadFromStreamAsync(Type type, Stream stream, HttpContentHeaders contentHeaders, IFormatterLogger formatterLogger)
        {
            var content = new StreamContent(stream);
            // ReadAsMultipartAsync needs the boundary from the original Content-Type header, so
            // the header is copied onto the wrapping content.
            content.Headers.ContentType = contentHeaders.ContentType;

            // Each part is read with a blocking .Result. If one part fails to deserialize, the
            // whole task faults, and invoices from the other parts are not returned.
            return content.ReadAsMultipartAsync().ContinueWith(parts =>
                (object)parts.Result
                    .SelectMany(part => CommerceMLFormatter.Read(part.ReadAsStreamAsync().Result))
                    .ToList());
        }
    }
}
