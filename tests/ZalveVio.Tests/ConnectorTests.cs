/*
 * Tests the 1C connectors through xUnit: each test builds a connector from a version code and a
 * JSON data file, then checks supplier lookup, document lookup, period and day queries and error
 * messages. The main theory sends every document's CommerceML through an XmlSerializer round trip
 * and then through CommerceMLConverter. It compares one line of text per outgoing invoice. Connect
 * and Numbers are shared by all tests, and Describe formats the converter output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using API.Core;
using API.Models;
using CommerceML.Version205;
using Xunit;

namespace ZalveVio.Tests
{
    /// <summary>The 1C connectors against the 1C stand-in (stubs/OneC) over ut10.json / ut11.json (configurations "10" and "11").</summary>
    public class ConnectorTests
    {
        /// <summary>
        /// Each row pairs a connector version with a data file, so version "82" runs against both
        /// files.
        /// </summary>
        public static IEnumerable<object[]> Connectors = new[]
        {
            new object[] { "77", "ut11.json" }, new object[] { "81", "ut10.json" },
            new object[] { "82", "ut10.json" }, new object[] { "82", "ut11.json" }
        };

        static I1C Connect(string version, string data)
        {
            // Points the connection string at the data file in the test output directory, with an
            // empty user and password.
            var connectionString = "File=\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, data) + "\";Usr=\"\";Pwd=\"\"";
            // Only "77" and "81" pick their own classes; any other value, "82" included, falls
            // through to _1Cv82.
            return version == "77" ? new _1Cv77(connectionString) : version == "81" ? (I1C)new _1Cv81(connectionString) : new _1Cv82(connectionString);
        }

        /// <summary>
        /// Reads Номер through dynamic, so documents from any connector compare as plain number
        /// strings.
        /// </summary>
        static string[] Numbers(IEnumerable<object> docs) { return docs.Select(d => (string)((dynamic)d).Номер).ToArray(); }

        [Theory, MemberData(nameof(Connectors))]
        public void ExportsPostedDocumentsAsCommerceML(string version, string data)
        {
            var connector = Connect(version, data);
            Assert.Equal(new[] { "Альфа", "Бета", "Гамма" }, connector.GetSuppliers().Values);
            Assert.Equal("Бета", connector.GetSuppliers()["0b000000-0000-0000-0000-000000000002"]);
            Assert.Equal("0002", ((dynamic)connector.GetDocumentById("da000000-0000-0000-0000-000000000002")).Номер);

            var serializer = new XmlSerializer(typeof(КоммерческаяИнформация));
            // The period runs from two months before today up to now and is expected to yield the
            // two documents described below.
            var infos = connector.GetDocumentsByPeriod(DateTime.Today.AddMonths(-2), DateTime.Now).Select(doc =>
            {
                var xml = new StringWriter();
                // Serializing and deserializing again means the assertions see only what survives
                // the XML form of КоммерческаяИнформация.
                serializer.Serialize(xml, connector.GetCommerceML(doc));
                return (КоммерческаяИнформация)serializer.Deserialize(new StringReader(xml.ToString()));
            }).ToList();

            Assert.Equal("Гамма", ((Документ)infos[0].Items[0]).Контрагенты[1].Склад.Наименование);
            Assert.Equal("12", ((Документ)infos[0].Items[0]).Товары[0].БазоваяЕдиница.Пересчет[0].Коэффициент);
            // Totals add up per line: 2 x 118 = 236 plus 1 x 236 = 236 gives 472, and VAT 36 + 36
            // gives 72.
            Assert.Equal(new[]
            {
                "0001 472 ООО Поставщик -> Альфа, НДС 72: A-100 Чай 2 x 118 = 236, НДС 0.18 36; B-200 Кофе 1 x 236 = 236, НДС 0.18 36",
                "0002 590 ООО Поставщик -> Бета, НДС 90: A-100 Чай 1 x 118 = 118, НДС 0.18 18; B-200 Кофе 2 x 236 = 472, НДС 0.18 72"
            }, infos.SelectMany(new CommerceMLConverter().Convert).Select(Describe));
        }

        static string Describe(V_OutgoingInvoices i)
        {
            // Invariant formatting keeps "." as the decimal point in any culture, and "0.##" drops
            // trailing zeros, so 118.00 prints as 118 and 0.18 stays 0.18.
            return FormattableString.Invariant($"{i.DOC_NUMBER} {i.TOTAL_AMOUNT:0.##} {i.COMPANY.COMPANY_NAME} -> {i.CUSTOMER.COMPANY_NAME}, НДС {i.TAX_AMOUNT:0.##}: ")
                + string.Join("; ", i.LINES.Select(l => FormattableString.Invariant(
                    $"{l.ITEM.ARTICLE} {l.ITEM.ITEM_NAME} {l.QUANTITY:0.##} x {l.PRICE:0.##} = {l.TOTAL:0.##}, НДС {l.TAXES.Single().RATE:0.##} {l.TAXES.Single().AMOUNT:0.##}")));
        }

        [Theory, InlineData("81", "ut10.json"), InlineData("82", "ut11.json")]
        public void DocumentsByDayArePostedOnesOfTheLastDays(string version, string data)
        {
            Assert.Equal(new[] { "0001" }, Numbers(Connect(version, data).GetDocumentsByDay(2)));
        }

        [Fact]
        public void DocumentsByDayIn77AreThoseOfThatDayOfMonthAMonthBack()
        {
            // Passes today's day of the month.
            Assert.Equal(new[] { "0002" }, Numbers(Connect("77", "ut11.json").GetDocumentsByDay(DateTime.Now.Day)));
        }

        [Fact]
        public void DocumentsByPeriodIn77GoPastADeletedOne()
        {
            Assert.Equal(new[] { "0001", "0002" }, Numbers(Connect("77", "ut11.json").GetDocumentsByPeriod(DateTime.Today.AddMonths(-4), DateTime.Now)));
        }

        [Fact]
        public void MissingFieldIsNamedBy82()
        {
            var connector = Connect("82", "ut10.json");
            // Assert.Throws matches the exact type Exception, so a derived exception type would
            // fail the test.
            var error = Assert.Throws<Exception>(() => connector.GetCommerceML(connector.GetDocumentById("da000000-0000-0000-0000-000000000003")));
            Assert.Equal("Ошибка получения данных покупателя", error.Message);
        }

        [Fact]
        public void NoVatRateIsNamedBy82()
        {
            var connector = Connect("82", "ut11.json");
            var document = (Документ)connector.GetCommerceML(connector.GetDocumentById("da000000-0000-0000-0000-000000000004")).Items[0];
            Assert.Equal("Без НДС", document.Товары[0].СтавкиНалогов[0].Ставка);
        }
    }
}
