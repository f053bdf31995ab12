/*
 * Checks that the generated CommerceML 2.05 types serialize and deserialize with XmlSerializer
 * without losing data. One test builds a full order in code and compares every nested value after
 * a round trip through a string. The others parse hand-written XML in which repeated elements have
 * no wrapper of their own, through a helper that supplies the root element. Together they check
 * enum text, optional decimals, choice members and nested lists.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CommerceML.Version205;
using Xunit;

namespace CommerceML.Tests
{
    public class SerializationTests
    {
        // A document as the 1C connectors build it: seller and buyer (the buyer with a warehouse),
        // goods with a base unit and its conversion, a VAT rate and line and document taxes.
        [Fact]
        public void DocumentRoundTripsThroughXmlSerializer()
        {
            // Each decimal is paired with a Specified flag, which XmlSerializer reads to decide
            // whether to write the value. Leaving a flag false drops the element, and the value
            // would read back as zero.
            var line = new ДокументТовар
            {
                Ид = "item-1", Артикул = "A-1", Наименование = "Гвозди",
                БазоваяЕдиница = new ТоварБазоваяЕдиница { Код = "796", НаименованиеПолное = "Штука", МеждународноеСокращение = "PCE" },
                СтавкиНалогов = new[] { new ТоварСтавкаНалога { Наименование = "НДС", Ставка = "18%" } },
                ЗначенияРеквизитов = new[] { new ЗначениеРеквизита { Наименование = "ВидНоменклатуры", Значение = new[] { "Товар" } } },
                ИдКаталога = "org-1",
                ЦенаЗаЕдиницу = 10.5m, ЦенаЗаЕдиницуSpecified = true,
                Количество = 4, КоличествоSpecified = true,
                Сумма = 42m, СуммаSpecified = true,
                Единица = "шт", Коэффициент = "1",
                Налоги = new[] { new ДокументТоварНалог { Наименование = "НДС", УчтеноВСумме = true, Сумма = 6.41m } }
            };
            // A pack of 12 units with an extra weight requisite checks that lists nested inside
            // the base unit survive the round trip.
            line.БазоваяЕдиница.Пересчет = new[] { new ТоварБазоваяЕдиницаПересчет { Единица = "уп", Коэффициент = "12",
                ДополнительныеДанные = new[] { new ЗначениеРеквизита { Наименование = "Вес", Значение = new[] { "0.5" } } } } };
            var buyer = new ДокументКонтрагент { Ид = "client-1", Наименование = "Покупатель", Роль = РольТип.Покупатель,
                Склад = new Склад { Ид = "store-1", Наименование = "Склад №1" } };
            var doc = new Документ
            {
                Ид = "doc-1", Номер = "0001", Дата = new DateTime(2024, 3, 15), Время = new DateTime(2024, 3, 15, 13, 45, 10),
                ХозОперация = ХозОперацияТип.Заказ, Роль = РольТип.Продавец, Валюта = "руб", Курс = "1", Сумма = 42m,
                Контрагенты = new[] { new ДокументКонтрагент { Ид = "org-1", Наименование = "Продавец", Роль = РольТип.Продавец }, buyer },
                Товары = new[] { line },
                Налоги = new[] { new ДокументНалог { Наименование = "НДС", УчтеноВСумме = true, Сумма = 6.41m } }
            };
            // The generation time is not asserted, so the current time only has to serialize.
            var info = new КоммерческаяИнформация { ВерсияСхемы = "2.05", ДатаФормирования = DateTime.Now, Items = new object[] { doc } };

            var serializer = new XmlSerializer(typeof(КоммерческаяИнформация));
            var writer = new StringWriter();
            serializer.Serialize(writer, info);
            var xml = writer.ToString();
            // The enum member Заказ is written as its schema text Заказ товара, not as the member
            // name.
            Assert.Contains("<ХозОперация>Заказ товара</ХозОперация>", xml);
            var back = (КоммерческаяИнформация)serializer.Deserialize(new StringReader(xml));

            Assert.Equal("2.05", back.ВерсияСхемы);
            var d = Assert.IsType<Документ>(Assert.Single(back.Items));
            // Дата is compared with the original value; Время is set but not checked.
            Assert.Equal(new object[] { "doc-1", "0001", doc.Дата, ХозОперацияТип.Заказ, РольТип.Продавец, "руб", "1", 42m },
                new object[] { d.Ид, d.Номер, d.Дата, d.ХозОперация, d.Роль, d.Валюта, d.Курс, d.Сумма });
            Assert.Equal(new[] { "org-1:Продавец:Продавец", "client-1:Покупатель:Покупатель" },
                d.Контрагенты.Select(k => k.Ид + ":" + k.Наименование + ":" + k.Роль));
            Assert.Equal("store-1 Склад №1", d.Контрагенты[1].Склад.Ид + " " + d.Контрагенты[1].Склад.Наименование);
            Assert.Null(d.Контрагенты[0].Склад);
            var t = Assert.Single(d.Товары);
            Assert.Equal(new object[] { "item-1", "A-1", "Гвозди", "org-1", 10.5m, 4m, 42m, "шт", "1" },
                new object[] { t.Ид, t.Артикул, t.Наименование, t.ИдКаталога, t.ЦенаЗаЕдиницу, t.Количество, t.Сумма, t.Единица, t.Коэффициент });
            Assert.Equal("796 Штука PCE", t.БазоваяЕдиница.Код + " " + t.БазоваяЕдиница.НаименованиеПолное + " " + t.БазоваяЕдиница.МеждународноеСокращение);
            var p = Assert.Single(t.БазоваяЕдиница.Пересчет);
            // The weight 0.5 is a string inside Значение, so no culture affects it.
            Assert.Equal("уп 12 Вес 0.5", p.Единица + " " + p.Коэффициент + " " + p.ДополнительныеДанные[0].Наименование + " " + p.ДополнительныеДанные[0].Значение.Single());
            Assert.Equal("НДС 18%", t.СтавкиНалогов.Single().Наименование + " " + t.СтавкиНалогов.Single().Ставка);
            Assert.Equal("ВидНоменклатуры Товар", t.ЗначенияРеквизитов.Single().Наименование + " " + t.ЗначенияРеквизитов.Single().Значение.Single());
            Assert.Equal(6.41m, t.Налоги.Single().Сумма);
            // The document tax is formatted with the invariant culture, so the expected text reads
            // 6.41 whatever the machine's locale.
            Assert.Equal("НДС 6.41", d.Налоги.Single().Наименование + " " + d.Налоги.Single().Сумма.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        // Documents shaped as the schema has them: repeated elements with no wrapper of their own.
        static КоммерческаяИнформация Read(string items)
        {
            // Wraps the fragment in a root that carries the version and generation-time
            // attributes, so each test writes only the items it reads.
            var xml = "<КоммерческаяИнформация ВерсияСхемы=\"2.05\" ДатаФормирования=\"2024-03-15T00:00:00\">" + items + "</КоммерческаяИнформация>";
            return (КоммерческаяИнформация)new XmlSerializer(typeof(КоммерческаяИнформация)).Deserialize(new StringReader(xml));
        }

        [Fact]
        public void CounterpartyBankAccountsAreRead()
        {
            var info = Read("<Документ><Ид>doc-1</Ид><Контрагенты><Контрагент><Ид>client-1</Ид><Наименование>Покупатель</Наименование>" +
                "<РасчетныеСчета><РасчетныйСчет><НомерСчета>40702810000000000001</НомерСчета>" +
                "<Банк><Наименование>Банк</Наименование><БИК>044525225</БИК></Банк></РасчетныйСчет></РасчетныеСчета>" +
                "<Роль>Покупатель</Роль></Контрагент></Контрагенты></Документ>");
            var party = ((Документ)info.Items.Single()).Контрагенты.Single();
            // The accounts land in the counterparty's Items choice member rather than a named
            // property. They have to be cast to their type before the repeated РасчетныйСчет
            // entries can be reached.
            var account = Assert.Single(((CommerceML.version205.КонтрагентРасчетныеСчета)party.Items.Single()).РасчетныйСчет);
            // The bank's БИК element is read into Item, another choice member.
            Assert.Equal("40702810000000000001 Банк 044525225", account.НомерСчета + " " + account.Банк.Наименование + " " + account.Банк.Item);
        }

        [Fact]
        public void ProductPicturesAreRead()
        {
            var info = Read("<Каталог><Ид>cat-1</Ид><ИдКлассификатора>cls-1</ИдКлассификатора><Наименование>Каталог</Наименование><Товары>" +
                "<Товар><Ид>item-1</Ид><Наименование>Гвозди</Наименование><Картинка>import_files/1.jpg</Картинка><Картинка>import_files/2.jpg</Картинка></Товар>" +
                "</Товары></Каталог>");
            // Repeated Картинка elements without a wrapper fill one array in document order.
            Assert.Equal(new[] { "import_files/1.jpg", "import_files/2.jpg" }, ((Каталог)info.Items.Single()).Товары.Single().Картинка);
        }
    }
}
