/*
 * Checks a CommerceML round trip through the API formatters. A seller's order is serialized to XML
 * and uploaded as a multipart attachment. The multipart formatter reads it into one outgoing
 * invoice with counterparties, lines and taxes. That invoice is then recast as the customer's
 * incoming view, and CommerceMLFormatter writes it back out. Deserializing the output shows which
 * fields, roles and rates the export keeps, and that rows without a location are dropped.
 */
using API.Core.MediaTypeFormatter;
using API.Models;
using CommerceML.Version205;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using Xunit;

namespace API.Tests
{
    public class CommerceMLConverterTests
    {
        /// <summary>
        /// Builds a goods line whose sum is quantity times price, with the VAT treated as already
        /// included in that sum and rounded to two places. For 2 × 59 the sum is 118 and the tax is
        /// 118 × 18 / 118 = 18. The article is the id with an A- prefix.
        /// </summary>
        static ДокументТовар Line(string id, string name, decimal quantity, decimal price)
        {
            return new ДокументТовар
            {
                Ид = id, Наименование = name, Артикул = "A-" + id,
                Количество = quantity, КоличествоSpecified = true, ЦенаЗаЕдиницу = price, ЦенаЗаЕдиницуSpecified = true,
                Сумма = quantity * price, СуммаSpecified = true, Единица = "шт", Коэффициент = "1",
                СтавкиНалогов = new[] { new ТоварСтавкаНалога { Наименование = "НДС", Ставка = "18%" } },
                Налоги = new[] { new ДокументТоварНалог { Наименование = "НДС", Сумма = Math.Round(quantity * price * 18 / 118, 2), УчтеноВСумме = true } }
            };
        }

        [Fact]
        public void UploadedCommerceMLBecomesOutgoingInvoiceAndIsExportedBackAsIncoming()
        {
            // The line assertions join decimals with string.Join, which formats with the current
            // culture; the invariant culture makes the rate print as 0.18 with a dot.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            // The second line has its rate only: its tax is computed from the rate.
            var rateOnly = Line("I2", "Товар 2", 4, 59m);
            // With no line tax the formatter has to derive it: 4 × 59 = 236, and 236 × 18 / 118 =
            // 36, the figure asserted for this line.
            rateOnly.Налоги = null;
            var noVat = Line("I3", "Товар 3", 1, 100m);
            // The rate text Без НДС is read as rate 0, so this line is expected with rate 0 and
            // tax 0.
            noVat.СтавкиНалогов[0].Ставка = "Без НДС";
            var source = new КоммерческаяИнформация
            {
                ВерсияСхемы = "2.05", ДатаФормирования = new DateTime(2024, 3, 1),
                Items = new object[] { new Документ
                {
                    // Header totals are taken as given, not summed from the lines: the lines add
                    // to 118 + 236 + 100 = 454, yet 354 is expected on the invoice. The 54 tax
                    // equals 18 + 36.
                    Ид = "DOC-1", Номер = "00017", Дата = new DateTime(2024, 3, 1), ХозОперация = ХозОперацияТип.Заказ, Роль = РольТип.Продавец,
                    Валюта = "руб", Курс = "1", Сумма = 354m,
                    Контрагенты = new[]
                    {
                        new ДокументКонтрагент { Ид = "SELLER", Наименование = "Продавец", Роль = РольТип.Продавец },
                        new ДокументКонтрагент { Ид = "BUYER", Наименование = "Покупатель", Роль = РольТип.Покупатель },
                        new ДокументКонтрагент { Ид = "WH", Наименование = "Склад 1", Роль = РольТип.Склад,
                            Адрес = new Адрес { АдресноеПоле = new[] { new АдресАдресноеПоле { Тип = АдресТип.Город, Значение = "Киев" } } } }
                    },
                    Налоги = new[] { new ДокументНалог { Наименование = "НДС", Сумма = 54m, УчтеноВСумме = true } },
                    Товары = new[] { Line("I1", "Товар 1", 2, 59m), rateOnly, noVat }
                } }
            };

            // Upload as VeldaVia's UploadOutgoingInvoices sends it: a nameless attachment part.
            var xml = new MemoryStream();
            new XmlSerializer(typeof(КоммерческаяИнформация)).Serialize(xml, source);
            xml.Position = 0;
            var upload = new MultipartFormDataContent();
            upload.Add(new StreamContent(xml) { Headers = { ContentDisposition = new ContentDispositionHeaderValue("attachment") { FileName = "doc.xml" } } });
            // The multipart body is passed as a stream together with the content headers, whose
            // content type carries the boundary that separates the parts.
            var read = new MultiFormDataMediaTypeFormatter().ReadFromStreamAsync(typeof(IEnumerable<V_OutgoingInvoices>), upload.ReadAsStreamAsync().Result, upload.Headers, null).Result;

            // The seller, buyer and warehouse counterparties map by their Ид to company, customer
            // and location. The location city comes from the warehouse address field of type
            // Город.
            var invoice = Assert.Single((IEnumerable<V_OutgoingInvoices>)read);
            Assert.Equal(new object[] { "DOC-1", "00017", 354m, 54m, "SELLER", "BUYER", "WH", "Киев" },
                new object[] { invoice.DOC_ID, invoice.DOC_NUMBER, invoice.TOTAL_AMOUNT, invoice.TAX_AMOUNT, invoice.COMPANY.EXT_KEY, invoice.CUSTOMER.EXT_KEY, invoice.LOCATION.EXT_KEY, invoice.LOCATION.CITY });
            // Order numbers start at 1 in document order, and the rate text 18% becomes the
            // fraction 0.18.
            Assert.Equal(new[] { "1 I1 2 59 118 0.18 18", "2 I2 4 59 236 0.18 36", "3 I3 1 100 100 0 0" },
                invoice.LINES.Select(l => string.Join(" ", l.ORDER_NUM, l.ITEM.EXT_KEY, l.QUANTITY, l.PRICE, l.TOTAL, l.TAXES.Single().RATE, l.TAX_TOTAL)));

            // The customer's view of the same invoice, as V_IncomingInvoices shows it, plus one
            // without a location, which the export leaves out.
            Func<V_OutgoingInvoices, V_IncomingInvoices> incoming = r => new V_IncomingInvoices
            {
                GUID_RECORD = r.GUID_RECORD, DOC_ID = r.DOC_ID, DOC_NUMBER = r.DOC_NUMBER, DOC_DATE = r.DOC_DATE, TOTAL_AMOUNT = r.TOTAL_AMOUNT,
                TAX_AMOUNT = r.TAX_AMOUNT, COMPANY = r.COMPANY, CUSTOMER = r.CUSTOMER, LOCATION = r.LOCATION,
                LINES = r.LINES.Select(l => new V_IncomingInvoiceLines { ORDER_NUM = l.ORDER_NUM, PRICE = l.PRICE, QUANTITY = l.QUANTITY, TOTAL = l.TOTAL, TAX_TOTAL = l.TAX_TOTAL, ITEM = l.ITEM, TAXES = l.TAXES }).ToList()
            };
            var noLocation = incoming(invoice);
            noLocation.LOCATION = null;
            var written = new MemoryStream();
            new CommerceMLFormatter().WriteToStreamAsync(typeof(IEnumerable<V_IncomingInvoices>), new[] { incoming(invoice), noLocation }, written, null, null).Wait();
            written.Position = 0;

            // Reading the output with the same serializer checks that the export keeps the
            // schema's shape.
            var exported = (КоммерческаяИнформация)new XmlSerializer(typeof(КоммерческаяИнформация)).Deserialize(written);
            var document = Assert.IsType<Документ>(Assert.Single(exported.Items));
            // The exported Ид is the record GUID as text, not the uploaded DOC-1, while number,
            // date, total and document tax come over unchanged.
            Assert.Equal(new object[] { invoice.GUID_RECORD.ToString(), "00017", new DateTime(2024, 3, 1), 354m, 54m },
                new object[] { document.Ид, document.Номер, document.Дата, document.Сумма, document.Налоги.Single().Сумма });
            // Three counterparties become two: the warehouse is no longer listed on its own but is
            // attached to the buyer as its Склад, and the seller has none.
            Assert.Equal(new[] { "Продавец SELLER ", "Покупатель BUYER WH" },
                document.Контрагенты.Select(k => k.Роль + " " + k.Ид + " " + (k.Склад == null ? "" : k.Склад.Ид)));
            // Rates go out as percent text, so the zero rate is written as 0% rather than the Без
            // НДС it came in as. The second line now carries its computed tax of 36.
            Assert.Equal(new[] { "I1 Товар 1 2 59 118 18% 18", "I2 Товар 2 4 59 236 18% 36", "I3 Товар 3 1 100 100 0% 0" },
                document.Товары.Select(t => string.Join(" ", t.Ид, t.Наименование, t.Количество, t.ЦенаЗаЕдиницу, t.Сумма, t.СтавкиНалогов.Single().Ставка, t.Налоги.Single().Сумма)));
        }
    }
}
