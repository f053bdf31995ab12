/*
 * End-to-end tests of how invoices travel between two portal companies. A supplier uploads
 * CommerceML built in memory, and the portal stores it as outgoing invoices with the customer,
 * warehouse and goods as the supplier's own records. Once the supplier maps that customer record
 * to a real company, the invoice becomes incoming for that company. That company then maps items,
 * location and supplier to its own records, which changes what it reads and exports. Every test
 * creates fresh users and companies through Portal.WithCompany, so tests share no data; mails are
 * awaited through Portal.Mail.
 */
using CommerceML.Version205;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;
using System.Xml.Serialization;
using VeldaVia;
using Xunit;

public class InvoiceTests
{
    /// <summary>
    /// A CommerceML file with one document for the customer with EXT_KEY customer, read the way CommerceMLConverter
    /// reads it (the customer is the party with Роль Покупатель, the warehouse a party with Роль Склад); each good costs
    /// 118 including 18% VAT.
    /// </summary>
    static Stream CommerceML(string id, string customer, params string[] goods) { return CommerceML(Document(id, customer, goods)); }

    /// <summary>
    /// Builds one order document whose money figures are derived from the goods count: each good is
    /// one unit at 118 with 18 VAT included, so two goods give Сумма 236 and a VAT total of 36. The
    /// customer party is always first in Контрагенты, and one test relies on that index to rename
    /// it.
    /// </summary>
    static Документ Document(string id, string customer, params string[] goods)
    {
        return new Документ
        {
            Ид = id, Номер = "N" + id, Дата = DateTime.Today, ХозОперация = ХозОперацияТип.Заказ, Роль = РольТип.Продавец,
            Валюта = "руб", Курс = "1", Сумма = 118 * goods.Length,
            Контрагенты = new[]
            {
                new ДокументКонтрагент { Ид = customer, Наименование = "Customer " + customer, Роль = РольТип.Покупатель },
                new ДокументКонтрагент { Ид = "WH", Наименование = "Store WH", Роль = РольТип.Склад }
            },
            Налоги = new[] { new ДокументНалог { Наименование = "НДС", Сумма = 18 * goods.Length, УчтеноВСумме = true } },
            Товары = goods.Select(g => new ДокументТовар
            {
                Ид = g, Наименование = "Item " + g, ЦенаЗаЕдиницу = 118, Количество = 1, Сумма = 118,
                ЦенаЗаЕдиницуSpecified = true, КоличествоSpecified = true, СуммаSpecified = true,
                СтавкиНалогов = new[] { new ТоварСтавкаНалога { Наименование = "НДС", Ставка = "18%" } },
                Налоги = new[] { new ДокументТоварНалог { Наименование = "НДС", Сумма = 18, УчтеноВСумме = true } }
            }).ToArray()
        };
    }

    /// <summary>
    /// Serializes every given document into one КоммерческаяИнформация root with schema version
    /// 2.05.
    /// </summary>
    static Stream CommerceML(params Документ[] documents)
    {
        var stream = new MemoryStream();
        new XmlSerializer(typeof(КоммерческаяИнформация)).Serialize(stream, new КоммерческаяИнформация { ВерсияСхемы = "2.05", ДатаФормирования = DateTime.Now, Items = documents });
        // Rewinds the stream, because serialization leaves it at its end and an upload would
        // otherwise read nothing.
        stream.Position = 0;
        return stream;
    }

    [Fact]
    public void UploadedInvoiceReachesTheMappedCustomerWhoMapsItemsAndLocationDownloadsAndNumbersIt()
    {
        Guid a, b;
        var supplier = Portal.WithCompany(out a);
        var customer = Portal.WithCompany(out b);
        // Company B stores an allowed access row naming company A before any invoice exists.
        customer.AddCompanyAccess(new SEC_COMPANIES_ACCESS { COMPANY_GUID = b, ALLOW_TO_GUID = a, SECURITY_CODE = "1", IS_ALLOWED = true });

        Assert.True(supplier.UploadOutgoingInvoicesSync(CommerceML("D1", "CB", "G1", "G2"), "d1.xml").IsSuccessStatusCode);
        var sent = supplier.GetOutgoingInvoices().Single();
        // Item names are sorted so the comparison does not depend on the order in which the portal
        // returns lines.
        Assert.Equal(new[] { "Customer CB", "Store WH", "Item G1", "Item G2" },
            new[] { sent.CUSTOMER.COMPANY_NAME, sent.LOCATION.LOCATION_NAME }.Concat(sent.LINES.Select(r => r.ITEM.ITEM_NAME).OrderBy(r => r)));
        // Two goods at 118 each give 236.
        Assert.Equal(236m, sent.TOTAL_AMOUNT);
        // Before any mapping, the invoice names only A's own customer record, so B sees nothing.
        Assert.Empty(customer.GetIncomingInvoices());

        // The supplier maps its customer record to company B: B now sees the invoice, without its location and items.
        Assert.Null(supplier.GetCompanyMap(sent.CUSTOMER_GUID).RIGHT_COMPANY_MAP);
        // Links A's customer record CB to company B; the next read shows the link that was null
        // one line earlier.
        supplier.SaveCompanyMap(b, sent.CUSTOMER_GUID);
        Assert.Equal(b, supplier.GetCompanyMap(sent.CUSTOMER_GUID).RIGHT_COMPANY_MAP.GUID_RECORD);
        var received = customer.GetIncomingInvoices().Single();
        Assert.Equal(sent.GUID_RECORD, received.GUID_RECORD);
        Assert.Null(received.LOCATION_GUID);
        Assert.All(received.LINES, r => Assert.Null(r.ITEM_GUID));
        // Document number ND1 is "N" plus the document id; CheckConstraints is the call that
        // triggers the mail to B, and the regex captures the number after "№".
        Assert.Equal("ND1", Portal.Mail(() => customer.CheckConstraints(), customer.session.EMAIL, @"Накладная №(\S+)"));

        // B maps the supplier's items (from getunbinding) and location (from Invoices) to its own records.
        var unbound = Portal.Get<List<ITEM_COMPANY_MAP>>(customer, "items_mapping/getunbinding/").OrderBy(r => r.ITEM_NAME).ToList();
        // getunbinding lists the supplier items that B has not mapped yet; sorting by name puts
        // Item G1 at index 0.
        Assert.Equal(new[] { "Item G1", "Item G2" }, unbound.Select(r => r.ITEM_NAME));
        customer.AddItem(new WH_ITEMS { ITEM_NAME = "Own 1", EXT_KEY = "O1" });
        customer.AddItem(new WH_ITEMS { ITEM_NAME = "Own 2", EXT_KEY = "O2" });
        var own = customer.GetItems().OrderBy(r => r.ITEM_NAME).ToList();
        // Both lists are sorted by name, so Own 1 pairs with Item G1 and Own 2 with Item G2.
        customer.SaveItemMap(own[0].GUID_RECORD, unbound[0].ITEM_GUID);
        customer.SaveItemMap(own[1].GUID_RECORD, unbound[1].ITEM_GUID);
        Assert.Equal("Own 1", customer.GetItemMapDetails(unbound[0].ITEM_GUID.ToString()).MAP_ITEM_NAME);
        // Querying by B's company and B's own item returns the other side of the pair, which is
        // company A and A's item G2.
        var pair = Portal.Get<List<Dictionary<string, object>>>(customer, "items_mapping/?COMPANY_GUID=" + b + "&ITEM_GUID=" + own[1].GUID_RECORD).Single();
        Assert.Equal(new[] { a.ToString(), unbound[1].ITEM_GUID.ToString() }, new[] { pair["COMPANY_GUID"], pair["ITEM_GUID"] });
        // With both goods mapped, nothing is left unbound.
        Assert.Empty(Portal.Get<List<ITEM_COMPANY_MAP>>(customer, "items_mapping/getunbinding/"));
        customer.AddLocation(new WH_LOCATIONS { LOCATION_NAME = "Own store", EXT_KEY = "OS" });
        var store = customer.GetLocations().Single().GUID_RECORD;
        // The supplier's warehouse GUID is read through the generic invoice read, because B's
        // incoming view hides it as unmapped.
        var supplierStore = customer.GetInvoice(sent.GUID_RECORD.ToString()).LOCATION_GUID.Value;
        customer.SaveLocationMap(store, supplierStore);
        Assert.Equal(store, customer.GetLocationMap(supplierStore.ToString()).RIGHT_LOCATION_MAP.GUID_RECORD);
        customer.AddSupplier(new WH_COMPANIES { COMPANY_NAME = "Supplier A", EXT_KEY = "SA" });
        customer.SaveCompanyMap(a, customer.GetSuppliers().Single().GUID_RECORD);
        var mapped = customer.GetIncomingInvoice(sent.GUID_RECORD.ToString());
        // After all three mappings, B's incoming view shows B's own store and B's own supplier
        // record SA.
        Assert.Equal(new[] { store.ToString(), "SA" }, new[] { mapped.LOCATION_GUID.ToString(), mapped.COMPANY.EXT_KEY });
        // B's CommerceML export is rewritten into B's terms: own item names as the goods and SA as
        // a counterparty Ид.
        var xml = XDocument.Load(customer.GetIncomingInvoicesCommerceML(sent.GUID_RECORD));
        Assert.Equal(new[] { "Own 1", "Own 2" }, xml.Descendants("Товар").Select(r => r.Element("Наименование").Value).OrderBy(r => r));
        Assert.Contains("SA", xml.Descendants("Контрагент").Select(r => r.Element("Ид").Value));

        // A second upload with an unmapped good mails B at once and is left out of the CommerceML; a repeated DOC_ID is refused.
        // The customer record CB it names again keeps its creation stamp.
        var created = Portal.Created(supplier, "WH_COMPANIES/?$filter=EXT_KEY eq 'CB'");
        // The upload is awaited inside the send action so that the mail watch starts before it.
        // The regex captures the link's base address, which is the text before /document/incoming,
        // from the mail to B for ND2.
        var link = Portal.Mail(() => supplier.UploadOutgoingInvoices(CommerceML("D2", "CB", "G1", "G3"), "d2.xml").Wait(), customer.session.EMAIL, @"href='(\S+)/document/incoming/#!/invoice/\S+'>Накладная №ND2 ");
        // The mailed link must use the same port as the configured RootUri.
        Assert.Equal(new Uri(Portal.Root).Port, new Uri(link).Port);
        Assert.Equal(created, Portal.Created(supplier, "WH_COMPANIES/?$filter=EXT_KEY eq 'CB'"));
        var second = customer.GetIncomingInvoices().Single(r => r.DOC_NUMBER == "ND2").GUID_RECORD;
        // Exporting both invoices yields one Документ, because ND2 contains G3, which B never
        // mapped.
        Assert.Single(XDocument.Load(customer.GetIncomingInvoicesCommerceML(new[] { sent.GUID_RECORD, second })).Descendants("Документ"));
        // The upload is refused because DOC_ID D1 is already stored, even though this file has
        // fewer goods; the error text is in the response body.
        var again = supplier.UploadOutgoingInvoicesSync(CommerceML("D1", "CB", "G1"), "d1.xml");
        Assert.False(again.IsSuccessStatusCode);
        Assert.Contains("Документ с идентификатором D1 уже был загружен в систему", again.Content.ReadAsStringAsync().Result);

        // B's own number reaches A's invoice; the invoice is no longer new on either side, and keeps its creation stamp.
        created = Portal.Created(supplier, "OutgoingInvoices/?$filter=DOC_ID eq 'D1'");
        // B records its own incoming number on the shared invoice, and A reads it as
        // CUSTOMER_DOC_ID.
        customer.SetIncomingNumber(sent.GUID_RECORD.ToString(), "IN-1");
        Assert.Equal("IN-1", supplier.GetInvoice(sent.GUID_RECORD.ToString()).CUSTOMER_DOC_ID);
        Assert.Equal(created, Portal.Created(supplier, "OutgoingInvoices/?$filter=DOC_ID eq 'D1'"));
        // Numbering D1 took it off the new lists of both companies, so only ND2 remains new on
        // each side.
        Assert.Equal(second, supplier.GetNewOutgoingInvoices().Single().GUID_RECORD);
        Assert.Equal(second, customer.GetNewIncomingInvoices().Single().GUID_RECORD);
    }

    /// <summary>
    /// Both documents in one file name customer CB, so they share one customer record, and that
    /// record ends with the name from the later document.
    /// </summary>
    [Fact]
    public void OneUploadOfTwoDocumentsForTheSameCustomerStoresBothUnderItsLastName()
    {
        Guid a;
        var supplier = Portal.WithCompany(out a);
        var renamed = Document("D6", "CB", "G1");
        // Index 0 is the customer party, as Document builds it.
        renamed.Контрагенты[0].Наименование = "Renamed CB";
        Assert.True(supplier.UploadOutgoingInvoicesSync(CommerceML(Document("D5", "CB", "G1"), renamed), "d5.xml").IsSuccessStatusCode);
        // Both invoices show the later name, so the first document does not keep "Customer CB".
        Assert.Equal(new[] { "Renamed CB", "Renamed CB" }, supplier.GetOutgoingInvoices().Select(r => r.CUSTOMER.COMPANY_NAME));
    }

    [Fact]
    public void IncomingInvoiceIsSearchedReadWithItsLinesNumberedByPostAndDeleted()
    {
        Guid a, b;
        var supplier = Portal.WithCompany(out a);
        var customer = Portal.WithCompany(out b);
        supplier.UploadOutgoingInvoicesSync(CommerceML("D3", "CB", "G1"), "d3.xml");
        // The string argument filters the outgoing list by document number.
        var sent = supplier.GetOutgoingInvoices("ND3").Single();
        // Mapping CB to B alone, with no access row, is enough for B to receive the invoice.
        supplier.SaveCompanyMap(b, sent.CUSTOMER_GUID);

        var received = customer.GetIncomingInvoices("ND3").Single();
        var line = received.LINES.Single().GUID_RECORD.ToString();
        // The single line carries the full 118 of one good.
        Assert.Equal(118m, customer.GetIncomingInvoiceLine(line).TOTAL);
        Assert.Equal(received.GUID_RECORD, customer.GetInvoices("ND3").Single().GUID_RECORD);
        // The generic line read returns the supplier's item GUID stored on the line, unlike the
        // incoming view, which leaves unmapped items null.
        Assert.Equal(sent.LINES.Single().ITEM_GUID, customer.GetInvoiceLine(line).ITEM_GUID);

        // The anonymous object becomes JSON {GUID_RECORD, DOC_ID} for a POST that sets B's number.
        Portal.Call(customer, HttpMethod.Post, "IncomingInvoices/", new { received.GUID_RECORD, DOC_ID = "IN-7" });
        Assert.Equal("IN-7", customer.GetIncomingInvoice(received.GUID_RECORD.ToString()).DOC_ID);
        // Setting the number through this POST also clears the invoice from A's new list.
        Assert.Empty(supplier.GetNewOutgoingInvoices());
        // Deleting the invoice on B's side removes it for A as well, so both lists end empty.
        Portal.Call(customer, HttpMethod.Delete, "IncomingInvoices/" + received.GUID_RECORD + "/");
        Assert.Empty(customer.GetIncomingInvoices());
        Assert.Empty(supplier.GetOutgoingInvoices());
    }

    [Fact]
    public void ItemMappingScriptInsertsMovesAndMergesRowsAndRecodesTheInvoice()
    {
        Guid a, b;
        var supplier = Portal.WithCompany(out a);
        var customer = Portal.WithCompany(out b);
        supplier.UploadOutgoingInvoicesSync(CommerceML("D4", "CB", "G1", "G2"), "d4.xml");
        supplier.SaveCompanyMap(b, supplier.GetOutgoingInvoices().Single().CUSTOMER_GUID);
        var theirs = Portal.Get<List<ITEM_COMPANY_MAP>>(customer, "items_mapping/getunbinding/").OrderBy(r => r.ITEM_NAME).Select(r => r.ITEM_GUID).ToList();
        customer.AddItem(new WH_ITEMS { ITEM_NAME = "Own 1", EXT_KEY = "O1" });
        customer.AddItem(new WH_ITEMS { ITEM_NAME = "Own 2", EXT_KEY = "O2" });
        var own = customer.GetItems().OrderBy(r => r.ITEM_NAME).Select(r => r.GUID_RECORD).ToList();
        // Saves one mapping, then reports the own item name mapped to each supplier item in G1,G2
        // order, with an empty slot for an unmapped one. "Own 1," therefore means G1 maps to Own 1
        // and G2 is unmapped.
        Func<int, int, string> map = (o, t) =>
        {
            customer.SaveItemMap(own[o], theirs[t]);
            return string.Join(",", theirs.Select(r => customer.GetItemMapDetails(r.ToString()).MAP_ITEM_NAME));
        };
        Assert.Equal("Own 1,", map(0, 0));     // a new row
        Assert.Equal("Own 2,", map(1, 0));     // the supplier item's row takes the other own item
        Assert.Equal(",Own 2", map(1, 1));     // the own item's row takes the other supplier item
        // Both rows exist again: G1 to Own 1 and G2 to Own 2.
        Assert.Equal("Own 1,Own 2", map(0, 0));
        Assert.Equal("Own 1,", map(0, 1));     // two rows merge into the own item's row
        // The invoice lines follow the final mapping: G1's line carries Own 1 and G2's line has no
        // item. Ordering by the null test puts the non-null value first.
        Assert.Equal(new Guid?[] { own[0], null }, customer.GetIncomingInvoices().Single().LINES.Select(r => r.ITEM_GUID).OrderBy(r => r == null));
    }

    [Fact]
    public void OutgoingInvoiceAndItsLinesAreAddedListedReadUpdatedAndDeleted()
    {
        Guid a;
        var ctx = Portal.WithCompany(out a);
        Func<string, Invoices> invoice = n => new Invoices
        {
            DOC_ID = n, DOC_NUMBER = "N" + n, DOC_DATE = DateTime.Today, CUSTOMER = new WH_COMPANIES { COMPANY_NAME = "Customer", EXT_KEY = "C" },
            LINES = new[] { new InvoiceLines { PRICE = 10, QUANTITY = 2, TOTAL = 20, TAX_TOTAL = 3, ITEM = new WH_ITEMS { ITEM_NAME = "Item", EXT_KEY = "I" } } }
        };
        ctx.AddInvoice(invoice("O1"));
        ctx.AddInvoice(invoice("O2"));
        Assert.Equal(new[] { "NO1", "NO2" }, ctx.GetOutgoingInvoices().Select(r => r.DOC_NUMBER).OrderBy(r => r));
        Assert.Equal(2, ctx.GetNewOutgoingInvoices().Count());
        // The last outgoing invoice is the second one added.
        var last = ctx.GetLastOutgoingInvoices().Single();
        Assert.Equal("NO2", last.DOC_NUMBER);
        var first = ctx.GetOutgoingInvoices("NO1").Single();
        Assert.Equal(first.CUSTOMER_GUID, last.CUSTOMER_GUID);
        Assert.Equal(first.LINES.Single().ITEM_GUID, last.LINES.Single().ITEM_GUID);
        // Invoices added without a location get a location named "<пусто>", and both invoices
        // share that one record.
        Assert.Equal(new[] { "<пусто>", "<пусто>" }, new[] { first.LOCATION.LOCATION_NAME, ctx.GetLocations().Single().LOCATION_NAME });

        // The navigation properties are cleared before the update. The read that follows still has
        // its line, so clearing LINES here removes no lines.
        first.NOTE = "changed";
        first.LINES = null;
        first.COMPANY = first.CUSTOMER = null;
        first.LOCATION = null;
        ctx.UpdateInvoice(first);
        var read = ctx.GetOutgoingInvoice(first.GUID_RECORD.ToString());
        Assert.Equal("changed", read.NOTE);

        var line = ctx.GetOutgoingInvoiceLine(read.LINES.Single().GUID_RECORD.ToString());
        Assert.Equal(20m, line.TOTAL);
        line.QUANTITY = 3;
        // The item object is cleared the same way; ITEM_GUID still holds the link.
        line.ITEM = null;
        ctx.UpdateInvoiceDetails(line);
        Assert.Equal(3m, ctx.GetOutgoingInvoiceLine(line.GUID_RECORD.ToString()).QUANTITY);
        // A second line with the same item, price 5 and quantity 1, is added directly by
        // INVOICE_GUID.
        ctx.AddInvoiceDetails(new InvoiceLines { INVOICE_GUID = read.GUID_RECORD, ITEM_GUID = line.ITEM_GUID, PRICE = 5, QUANTITY = 1, TOTAL = 5 });
        Assert.Equal(2, ctx.GetOutgoingInvoice(read.GUID_RECORD.ToString()).LINES.Count());
        ctx.DeleteInvoiceDetails(line.GUID_RECORD.ToString());
        // After the first line is deleted, only the line with total 5 remains.
        Assert.Equal(5m, ctx.GetOutgoingInvoice(read.GUID_RECORD.ToString()).LINES.Single().TOTAL);

        // Deleting the invoice leaves only NO2.
        ctx.DeleteInvoice(read.GUID_RECORD.ToString());
        Assert.Equal("NO2", ctx.GetOutgoingInvoices().Single().DOC_NUMBER);
    }
}
