/*
 * Builds a CommerceML 2.05 exchange object from an order document that arrives as a dynamic
 * object, so every property read is resolved at run time. Header fields come from the document's
 * reference, and one product entry is built for each row of its Товары table. Reference
 * identifiers become strings through the db field's XMLСтрока. The first two characters of
 * confVersion pick which property names are read: "10" or "11". Each read sits in its own
 * try/catch, which replaces any failure with a plain Exception whose Russian message names the
 * field; the original exception is discarded.
 */
using System;
using System.Collections.Generic;
using Version = CommerceML.Version205;

namespace ZalveVio {
    public partial class _1Cv82 : IDisposable, I1C {

        /// <summary>
        /// Returns a КоммерческаяИнформация holding exactly one Документ. The document's VAT total
        /// is the sum of the per-row VAT amounts gathered in the loop. In every switch on the
        /// configuration prefix, only "10" and "11" assign anything; any other prefix leaves that
        /// field at its default. A confVersion shorter than two characters makes Substring throw at
        /// the first switch, which is reported as the currency error.
        /// </summary>
        public Version.КоммерческаяИнформация GetCommerceML(dynamic doc) {
            Version.КоммерческаяИнформация res = new Version.КоммерческаяИнформация();

            // The schema version string is fixed to match the Version205 alias, and the generation
            // time is the local clock time.
            res.ВерсияСхемы = "2.05";
            res.ДатаФормирования = DateTime.Now;

            Version.Документ document = new Version.Документ();
            try {
                // XMLСтрока turns the reference's unique identifier into its string form. Seller,
                // buyer, consignee and product identifiers are converted the same way.
                document.Ид = db.XMLСтрока(doc.Ссылка.УникальныйИдентификатор());
            } catch {
                throw new Exception("Ошибка получения идентификатора документа");
            }
            try {
                // Both Дата and Время receive the same timestamp from the reference.
                document.Дата = (DateTime)(doc.Ссылка.Дата);
                document.Время = (DateTime)(doc.Ссылка.Дата);
            } catch {
                throw new Exception("Ошибка получения даты документа");
            }
            // The operation is always an order, and the document's role is always seller.
            document.ХозОперация = Version.ХозОперацияТип.Заказ;
            try {
                document.Номер = doc.Ссылка.Номер;
            } catch {
                throw new Exception("Ошибка получения номера документа");
            }
            document.Роль = Version.РольТип.Продавец;
            try {
                // Prefix "10" reads the currency from ВалютаДокумента, and "11" reads it from
                // Валюта.
                switch (confVersion.Substring(0, 2)) {
                    case "10":
                        document.Валюта = doc.Ссылка.ВалютаДокумента.Наименование;
                        break;
                    case "11":
                        document.Валюта = doc.Ссылка.Валюта.Наименование;
                        break;
                }
            } catch {
                throw new Exception("Ошибка получения валюты документа");
            }
            try {
                // Convert.ToDecimal accepts whatever numeric value the dynamic property returns.
                document.Сумма = Convert.ToDecimal(doc.Ссылка.СуммаДокумента);
            } catch {
                throw new Exception("Ошибка получения суммы документа");
            }
            try {
                // The comment is read from doc itself rather than from doc.Ссылка, unlike the
                // other header fields.
                document.Комментарий = doc.Комментарий;
            } catch {
                throw new Exception("Ошибка получения комментария документа");
            }
            // The seller is built from the document's Организация.
            var seller = new Version.ДокументКонтрагент();
            seller.Роль = Version.РольТип.Продавец;
            try {
                seller.Ид = db.XMLСтрока(doc.Ссылка.Организация.Ссылка.УникальныйИдентификатор());
                seller.Наименование = doc.Ссылка.Организация.Наименование;
            } catch {
                throw new Exception("Ошибка получения данных продавца");
            }
            // The buyer is built from the document's Контрагент.
            var buyer = new Version.ДокументКонтрагент();
            buyer.Роль = Version.РольТип.Покупатель;
            try {
                buyer.Ид = db.XMLСтрока(doc.Ссылка.Контрагент.Ссылка.УникальныйИдентификатор());
                buyer.Наименование = doc.Ссылка.Контрагент.Наименование;
            } catch {
                throw new Exception("Ошибка получения данных покупателя");
            }
            try {
                // The consignee is attached as the buyer's Склад only when its identifier string
                // differs from the literal compared here. Otherwise the buyer has no Склад. The
                // identifier is converted twice, once for the test and once for the value.
                if (db.XMLСтрока(doc.Ссылка.Грузополучатель.Ссылка.УникальныйИдентификатор()) != "00000000-0000-0000-0000-000000000000") {
                    var gruz = new Version.Склад();
                    gruz.Ид = db.XMLСтрока(doc.Ссылка.Грузополучатель.Ссылка.УникальныйИдентификатор());
                    gruz.Наименование = doc.Ссылка.Грузополучатель.Наименование;
                    buyer.Склад = gruz;
                }
            } catch {
                throw new Exception("Ошибка получения данных грузополучателя");
            }
            // The order of parties is fixed: seller first, then buyer.
            document.Контрагенты = new Version.ДокументКонтрагент[] { seller, buyer };
            // Only the name and the included-in-amount flag are set here. Сумма starts at its
            // initial value and grows by each row's VAT at the end of the loop.
            var documentTax = new Version.ДокументНалог();
            documentTax.Наименование = "НДС";
            try {
                // Prefix "10" reads СуммаВключаетНДС, and "11" reads ЦенаВключаетНДС. The error
                // message names ЦенаВключаетНДС in both cases.
                switch (confVersion.Substring(0, 2)) {
                    case "10":
                        documentTax.УчтеноВСумме = doc.Ссылка.СуммаВключаетНДС;
                        break;
                    case "11":
                        documentTax.УчтеноВСумме = doc.Ссылка.ЦенаВключаетНДС;
                        break;
                }
            } catch {
                throw new Exception("Ошибка получения параметра документа ЦенаВключаетНДС");
            }
            List<Version.ДокументТовар> list = new List<Version.ДокументТовар>();
            // An empty Товары table gives an empty Товары array, and the document tax sum keeps
            // its initial value.
            foreach (var nom in doc.Товары) {
                Version.ДокументТовар item = new Version.ДокументТовар();
                try {
                    item.Ид = db.XMLСтрока(nom.Номенклатура.Ссылка.УникальныйИдентификатор());
                } catch {
                    throw new Exception("Ошибка получения идентификатора номенклатуры");
                }
                try {
                    item.Артикул = nom.Номенклатура.Артикул;
                } catch {
                    throw new Exception("Ошибка получения артикула номенклатуры");
                }
                try {
                    item.Наименование = nom.Номенклатура.Наименование;
                } catch {
                    throw new Exception("Ошибка получения наименования номенклатуры");
                }
                try {
                    // The base unit comes from the product's БазоваяЕдиницаИзмерения under "10"
                    // and from its ЕдиницаИзмерения under "11".
                    switch (confVersion.Substring(0, 2)) {
                        case "10":
                            Version.ТоварБазоваяЕдиница unit = new Version.ТоварБазоваяЕдиница();
                            unit.Код = nom.Номенклатура.БазоваяЕдиницаИзмерения.Код;
                            unit.НаименованиеПолное = nom.Номенклатура.БазоваяЕдиницаИзмерения.НаименованиеПолное;
                            unit.МеждународноеСокращение = nom.Номенклатура.БазоваяЕдиницаИзмерения.МеждународноеСокращение;
                            item.БазоваяЕдиница = unit;
                            break;

                        case "11":
                            Version.ТоварБазоваяЕдиница unit1 = new Version.ТоварБазоваяЕдиница();
                            unit1.Код = nom.Номенклатура.ЕдиницаИзмерения.Код;
                            unit1.НаименованиеПолное = nom.Номенклатура.ЕдиницаИзмерения.НаименованиеПолное;
                            unit1.МеждународноеСокращение = nom.Номенклатура.ЕдиницаИзмерения.МеждународноеСокращение;
                            item.БазоваяЕдиница = unit1;
                            break;
                    }
                } catch {
                    throw new Exception("Ошибка получения базовой единицы номенклатуры");
                }
                // The conversion to the base unit takes the row's unit and coefficient under "10",
                // and the row's packaging under "11". The coefficient is stored as a string.
                Version.ТоварБазоваяЕдиницаПересчет conversion = new Version.ТоварБазоваяЕдиницаПересчет();
                try {
                    switch (confVersion.Substring(0, 2)) {
                        case "10":
                            conversion.Единица = nom.ЕдиницаИзмерения.Наименование;
                            conversion.Коэффициент = Convert.ToString(nom.ЕдиницаИзмерения.Коэффициент);
                            break;

                        case "11":
                            conversion.Единица = nom.Упаковка.ЕдиницаИзмерения.Наименование;
                            conversion.Коэффициент = Convert.ToString(nom.Упаковка.Коэффициент);
                            break;
                    }
                } catch {
                    throw new Exception("Ошибка получения пересчета к базовой единице номенклатуры");
                }
                // Weight and volume use the same source as the conversion: the row unit under
                // "10", the packaging under "11". Each is a one-element string array.
                Version.ЗначениеРеквизита weight = new Version.ЗначениеРеквизита();
                weight.Наименование = "Вес";
                try {
                    switch (confVersion.Substring(0, 2)) {
                        case "10":
                            weight.Значение = new string[] { Convert.ToString(nom.ЕдиницаИзмерения.Вес) };
                            break;

                        case "11":
                            weight.Значение = new string[] { Convert.ToString(nom.Упаковка.Вес) };
                            break;
                    }
                } catch {
                    throw new Exception("Ошибка получения веса номенклатуры");
                }
                Version.ЗначениеРеквизита volume = new Version.ЗначениеРеквизита();
                volume.Наименование = "Объем";
                try {
                    switch (confVersion.Substring(0, 2)) {
                        case "10":
                            volume.Значение = new string[] { Convert.ToString(nom.ЕдиницаИзмерения.Объем) };
                            break;

                        case "11":
                            volume.Значение = new string[] { Convert.ToString(nom.Упаковка.Объем) };
                            break;
                    }
                } catch {
                    throw new Exception("Ошибка получения объема номенклатуры");
                }
                conversion.ДополнительныеДанные = new[] { weight, volume };
                // This line relies on БазоваяЕдиница having been assigned in the unit switch
                // above.
                item.БазоваяЕдиница.Пересчет = new[] { conversion };
                Version.ТоварСтавкаНалога stavkaNds = new Version.ТоварСтавкаНалога();
                stavkaNds.Наименование = "НДС";
                string nds;
                try {
                    // The VAT rate enumeration value is turned into its string name, then mapped
                    // to a display rate. For example, "НДС20" gives "20%", and "НДС18_118" gives
                    // "18% / 118%". A name outside the listed cases leaves Ставка unset, and no
                    // exception is raised.
                    nds = db.XMLСтрока(nom.СтавкаНДС);
                } catch {
                    throw new Exception("Ошибка получения налога номенклатуры");
                }
                switch (nds) {
                    case "НДС18":
                        stavkaNds.Ставка = "18%";
                        break;

                    case "НДС10":
                        stavkaNds.Ставка = "10%";
                        break;

                    case "НДС0":
                        stavkaNds.Ставка = "0%";
                        break;

                    case "БезНДС":
                        stavkaNds.Ставка = "Без НДС";
                        break;

                    case "НДС20":
                        stavkaNds.Ставка = "20%";
                        break;

                    case "НДС18_118":
                        stavkaNds.Ставка = "18% / 118%";
                        break;

                    case "НДС10_110":
                        stavkaNds.Ставка = "10% / 110%";
                        break;
                }
                item.СтавкиНалогов = new[] { stavkaNds };
                // Four attribute values are built and stored in fixed order at the end: kind,
                // type, short name, full name.
                Version.ЗначениеРеквизита itemKind;
                try {
                    itemKind = new Version.ЗначениеРеквизита();
                    itemKind.Значение = new string[] { Convert.ToString(nom.Номенклатура.ВидНоменклатуры.Наименование) };
                    itemKind.Наименование = "ВидНоменклатуры";
                } catch {
                    throw new Exception("Ошибка получения вида номенклатуры");
                }
                Version.ЗначениеРеквизита itemType;
                try {
                    itemType = new Version.ЗначениеРеквизита();
                    // The product type goes through XMLСтрока rather than Convert.ToString, so it
                    // gives the value's string name.
                    itemType.Значение = new string[] { db.XMLСтрока(nom.Номенклатура.ВидНоменклатуры.ТипНоменклатуры) };
                    itemType.Наименование = "ТипНоменклатуры";
                } catch {
                    throw new Exception("Ошибка получения типа номенклатуры");
                }
                Version.ЗначениеРеквизита shortName;
                try {
                    shortName = new Version.ЗначениеРеквизита();
                    // The short name repeats the same Наименование that was already stored in
                    // item.Наименование.
                    shortName.Значение = new string[] { Convert.ToString(nom.Номенклатура.Наименование) };
                    shortName.Наименование = "НаименованиеКраткое";
                } catch {
                    throw new Exception("Ошибка получения краткого наименования номенклатуры");
                }
                Version.ЗначениеРеквизита fullName;
                try {
                    fullName = new Version.ЗначениеРеквизита();
                    fullName.Значение = new string[] { Convert.ToString(nom.Номенклатура.НаименованиеПолное) };
                    fullName.Наименование = "НаименованиеПолное";
                } catch {
                    throw new Exception("Ошибка получения полного наименования номенклатуры");
                }
                item.ЗначенияРеквизитов = new[] { itemKind, itemType, shortName, fullName };
                try {
                    // The catalogue identifier is the organisation's identifier, which is the same
                    // value as seller.Ид, for every row.
                    item.ИдКаталога = db.XMLСтрока(doc.Ссылка.Организация.Ссылка.УникальныйИдентификатор());
                } catch {
                    throw new Exception("Ошибка получения идентификатора каталога номенклатуры");
                }
                // The Specified flags follow the XmlSerializer convention. Without them, price,
                // quantity and amount would not be written to the XML.
                item.ЦенаЗаЕдиницуSpecified = true;
                try {
                    item.ЦенаЗаЕдиницу = Convert.ToDecimal(nom.Цена);
                } catch {
                    throw new Exception("Ошибка получения цены за единицу номенклатуры");
                }
                item.КоличествоSpecified = true;
                try {
                    // Quantity is assigned straight from the dynamic value without Convert, so the
                    // run-time binder performs the conversion.
                    item.Количество = nom.Количество;
                } catch {
                    throw new Exception("Ошибка получения количества номенклатуры");
                }
                item.СуммаSpecified = true;
                try {
                    item.Сумма = Convert.ToDecimal(nom.Сумма);
                } catch {
                    throw new Exception("Ошибка получения суммы номенклатуры");
                }
                try {
                    // The unit name follows the same source split as the conversion: the row unit
                    // under "10", the packaging unit under "11".
                    switch (confVersion.Substring(0, 2)) {
                        case "10":
                            item.Единица = Convert.ToString(nom.ЕдиницаИзмерения.Наименование);
                            break;

                        case "11":
                            item.Единица = Convert.ToString(nom.Упаковка.ЕдиницаИзмерения.Наименование);
                            break;
                    }
                } catch {
                    throw new Exception("Ошибка получения единицы измерения номенклатуры");
                }
                try {
                    // Under "10", the coefficient is read from the row's own Коэффициент, not from
                    // its unit. Under "11", it comes from the packaging.
                    switch (confVersion.Substring(0, 2)) {
                        case "10":
                            item.Коэффициент = Convert.ToString(nom.Коэффициент);
                            break;

                        case "11":
                            item.Коэффициент = Convert.ToString(nom.Упаковка.Коэффициент);
                            break;
                    }
                } catch {
                    throw new Exception("Ошибка получения коэффициента номенклатуры");
                }
                var itemTax = new Version.ДокументТоварНалог();
                itemTax.Наименование = "НДС";
                // Each row's tax carries the same included-in-amount flag as the document tax.
                itemTax.УчтеноВСумме = documentTax.УчтеноВСумме;
                try {
                    itemTax.Сумма = Convert.ToDecimal(nom.СуммаНДС);
                } catch {
                    throw new Exception("Ошибка получения параметра строки СуммаНДС");
                }
                // This is a running total. For example, rows with VAT of 18.00 and 2.00 leave
                // documentTax.Сумма at 20.00 plus its starting value.
                documentTax.Сумма = documentTax.Сумма + itemTax.Сумма;
                item.Налоги = new[] { itemTax };
                list.Add(item);
            }
            document.Товары = list.ToArray();

            // The document tax is attached only after the loop, so it carries the full accumulated
            // sum.
            document.Налоги = new[] { documentTax };

            res.Items = new[] { document };

            return res;
        }

    }
}
