/*
 * Web API formatter for application/commerceML. A request body that is one CommerceML document
 * binds to IEnumerable<V_OutgoingInvoices>, and an IEnumerable<V_IncomingInvoices> response is
 * written as one КоммерческаяИнформация document. Both directions use XmlSerializer and
 * CommerceMLConverter, and the multipart formatter calls Read for each uploaded part.
 */
using API.Models;
using CommerceML.Version205;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace API.Core.MediaTypeFormatter
{
    /// <summary>
    /// application/commerceML: writes incoming invoices as a CommerceML document and reads a
    /// CommerceML document into outgoing invoices, both through CommerceMLConverter.
    /// </summary>
    public class CommerceMLFormatter : System.Net.Http.Formatting.MediaTypeFormatter
    {
        public CommerceMLFormatter()
        {
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("application/commerceML"));
        }

        public override bool CanReadType(Type type)
        {
            // Reading matches only this exact interface type, so a parameter declared as a List or
            // array of invoices does not bind through this formatter.
            return type == typeof(IEnumerable<V_OutgoingInvoices>);
        }

        public override bool CanWriteType(Type type)
        {
            // Writing accepts anything assignable to the interface, such as a List or array of
            // incoming invoices.
            return typeof(IEnumerable<V_IncomingInvoices>).IsAssignableFrom(type);
        }

        public override Task<object> ReadFromStreamAsync(Type type, Stream stream, HttpContentHeaders contentHeaders, IFormatterLogger formatterLogger)
        {
            // Read materializes the invoices with ToList, so conversion runs inside this task and
            // not later when the caller enumerates.
            return Task.Factory.StartNew(() => (object)Read(stream));
        }

        public override Task WriteToStreamAsync(Type type, object value, Stream stream, HttpContentHeaders contentHeaders, TransportContext transportContext)
        {
            return Task.Factory.StartNew(() =>
            {
                // The whole document is built in memory before any bytes reach the stream.
                КоммерческаяИнформация document = new CommerceMLConverter().Convert((IEnumerable<V_IncomingInvoices>)value);
                new XmlSerializer(typeof(КоммерческаяИнформация)).Serialize(stream, document);
            });
        }

        /// <summary>
        /// Reads one CommerceML document into the outgoing invoices it holds.
        /// </summary>
        internal static IEnumerable<V_OutgoingInvoices> Read(Stream stream)
        {
            var document = (КоммерческаяИнформация)new XmlSerializer(typeof(КоммерческаяИнформация)).Deserialize(stream);
            return new CommerceMLConverter().Convert(document).ToList();
        }
    }
}
