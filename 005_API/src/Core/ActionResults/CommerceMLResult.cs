/*
 * Writes a set of incoming invoices to the response as a CommerceML XML document. The converter
 * turns Invoices into the root document object, XmlSerializer writes that object into a string
 * writer, and the text is sent as text/xml. Invoices can be set through either the constructor or
 * the property, and it is read only when the result executes.
 */
using API.Models;
using CommerceML.Version205;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace API.Core.ActionResults
{
    public class CommerceMLResult : ActionResult
    {
        public IEnumerable<V_IncomingInvoices> Invoices
        {
            get;
            set;
        }

        public CommerceMLResult()
        {

        }

        public CommerceMLResult(IEnumerable<V_IncomingInvoices> invoices)
        {
            Invoices = invoices;
        }

        public override void ExecuteResult(ControllerContext context)
        {
            HttpContextBase httpContext = context.HttpContext;
            // With buffering on, Clear discards any output already written, so the XML becomes the
            // whole body.
            httpContext.Response.Buffer = true;
            httpContext.Response.Clear();
            httpContext.Response.ContentType = "text/xml";

            using (System.IO.StringWriter sww = new System.IO.StringWriter())
            {
                CommerceMLConverter converter = new CommerceMLConverter();
                // The converter builds the whole document in memory before anything is serialized.
                КоммерческаяИнформация xmlDoc = converter.Convert(Invoices);

                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(КоммерческаяИнформация));

                serializer.Serialize(sww, xmlDoc);
                // The declaration names the writer's encoding (UTF-16), so the body is sent in it.
                httpContext.Response.ContentEncoding = sww.Encoding;

                httpContext.Response.Write(sww);
            }
        }
    }
}
