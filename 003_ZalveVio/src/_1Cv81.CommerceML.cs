/*
 * Builds a CommerceML 2.05 exchange package holding one order document from a dynamic source
 * document object. Header, counterparties, products and a document-level VAT total are filled in
 * that order. Identifiers are strings produced by db.XMLСтрока from each source reference's unique
 * identifier. VAT amounts from every product line are summed inside the loop and reused once as
 * the document's single tax entry.
 */
using CommerceML.Version205;
using System;
using System.Collections.Generic;

namespace ZalveVio
{
    public partial class _1Cv81 : IDisposable, I1C
    {
        /// <summary>
        /// The doc argument is dynamic, so each member access is resolved at run time, and a
        /// missing member throws during binding instead of failing at compile time.
        /// </summary>
        public КоммерческаяИнформация GetCommerceML(dynamic doc)
        {
            var ci = new КоммерческаяИнформация();

            #region Шапка
            ci.ВерсияСхемы = "2.05";
            // The generation timestamp is the local time of the call, not the source document's
            // date.
            ci.ДатаФормирования = DateTime.Now;
            #endregion

            #region Документ
            // The document is always marked as an order with the seller role. Currency is taken
            // from the currency's display name, and the rate is passed on as a string.
            Документ document = new Документ();
            document.Ид = db.XMLСтрока(doc.Ссылка.УникальныйИдентификатор());
            document.Дата = (DateTime)doc.Ссылка.Дата;
            document.ХозОперация = ХозОперацияТип.Заказ;
            document.Номер = doc.Ссылка.Номер;
            document.Роль = РольТип.Продавец;
            document.Валюта = doc.Ссылка.ВалютаДокумента.Наименование;
            document.Курс = Convert.ToString(doc.Ссылка.КурсВзаиморасчетов);
            document.Сумма = Convert.ToDecimal(doc.Ссылка.СуммаДокумента);
            #endregion

            #region Контрагенты
            // Two counterparties are always emitted: the organization as seller first, then the
            // customer as buyer.
            var kaOrg = new ДокументКонтрагент
            {
                Ид = db.XMLСтрока(doc.Ссылка.Организация.Ссылка.УникальныйИдентификатор()),
                Наименование = doc.Ссылка.Организация.Наименование,
                Роль = РольТип.Продавец
            };

            var kaClient = new ДокументКонтрагент
            {
                Ид = db.XMLСтрока(doc.Ссылка.Контрагент.Ссылка.УникальныйИдентификатор()),
                Наименование = doc.Ссылка.Контрагент.Наименование,
                Роль = РольТип.Покупатель
            };
            // A warehouse block is attached to the buyer only when the consignee identifier string
            // differs from the literal compared here. Otherwise Склад stays unset.
            if (db.XMLСтрока(doc.Ссылка.Грузополучатель.Ссылка.УникальныйИдентификатор()) != "00000000-0000-0000-0000-000000000000")
            {
                kaClient.Склад = new Склад();
                kaClient.Склад.Ид = db.XMLСтрока(doc.Ссылка.Грузополучатель.Ссылка.УникальныйИдентификатор());
                kaClient.Склад.Наименование = doc.Ссылка.Грузополучатель.Наименование;
            }

            document.Контрагенты = new ДокументКонтрагент[] { kaOrg, kaClient };
            #endregion

            #region Реквизиты
            // Время reuses the same source date as Дата, so both carry the full document
            // timestamp.
            document.Время = (DateTime)doc.Ссылка.Дата;
            document.Комментарий = doc.Комментарий;
            #endregion

            #region Товары
            var list = new List<ДокументТовар>();

            // Running total of per-line VAT amounts. It is consumed by the document-level tax
            // entry after the loop.
            var sum = 0.0m;
            foreach (var line in doc.Товары)
            {
                var product = new ДокументТовар();
                product.Ид = db.XMLСтрока(line.Номенклатура.Ссылка.УникальныйИдентификатор());
                product.Артикул = line.Номенклатура.Артикул;
                product.Наименование = line.Номенклатура.Наименование;
                product.БазоваяЕдиница = new ТоварБазоваяЕдиница
                {
                    Код = line.Номенклатура.БазоваяЕдиницаИзмерения.Код,
                    НаименованиеПолное = line.Номенклатура.БазоваяЕдиницаИзмерения.НаименованиеПолное,
                    МеждународноеСокращение = line.Номенклатура.БазоваяЕдиницаИзмерения.МеждународноеСокращение
                };

                var pWeight = new ЗначениеРеквизита { Наименование = "Вес", Значение = new string[] { Convert.ToString(line.ЕдиницаИзмерения.Вес) } };
                var pVolume = new ЗначениеРеквизита { Наименование = "Объем", Значение = new string[] { Convert.ToString(line.ЕдиницаИзмерения.Объем) } };


                // Exactly one conversion entry is written, taken from the line's own unit, with
                // that unit's weight and volume as extra data.
                product.БазоваяЕдиница.Пересчет = new ТоварБазоваяЕдиницаПересчет[]
                {
                    new ТоварБазоваяЕдиницаПересчет
                    {
                        Единица = line.ЕдиницаИзмерения.Наименование,
                        Коэффициент = Convert.ToString(line.ЕдиницаИзмерения.Коэффициент),
                        ДополнительныеДанные = new[]
                        {
                            pWeight, pVolume
                        }
                    }
                };

                var vatRate = new ТоварСтавкаНалога { Наименование = "НДС" };
                // Only the value НДС18 sets a rate of 18%. For any other VAT value, Ставка is left
                // unset while the tax name is still written.
                if ((string)db.XMLСтрока(line.СтавкаНДС) == "НДС18")
                    vatRate.Ставка = "18%";
                product.СтавкиНалогов = new ТоварСтавкаНалога[] { vatRate };

                product.ЗначенияРеквизитов = new ЗначениеРеквизита[]
                {
                    new ЗначениеРеквизита
                    {
                        Наименование = "ВидНоменклатуры", Значение = new string[] {Convert.ToString(line.Номенклатура.ВидНоменклатуры.Наименование)}
                    },
                    new ЗначениеРеквизита
                    {
                        Наименование = "ТипНоменклатуры", Значение = new string[] {db.XMLСтрока(line.Номенклатура.ВидНоменклатуры.ТипНоменклатуры)}
                    },
                    new ЗначениеРеквизита
                    {
                        Наименование = "НаименованиеКраткое", Значение = new string[] {Convert.ToString(line.Номенклатура.Наименование)}
                    },
                    new ЗначениеРеквизита
                    {
                        Наименование = "НаименованиеПолное", Значение = new string[] {Convert.ToString(line.Номенклатура.НаименованиеПолное)}
                    }
                };

                // The catalog identifier for every product is the organization's identifier, not
                // anything taken from the product itself.
                product.ИдКаталога = db.XMLСтрока(doc.Ссылка.Организация.Ссылка.УникальныйИдентификатор());

                product.ЦенаЗаЕдиницу = Convert.ToDecimal(line.Цена);
                // The Specified flags tell XmlSerializer to emit these value-type elements.
                // Without them, price, quantity and sum would be left out of the output.
                product.ЦенаЗаЕдиницуSpecified = true;
                product.Количество = (decimal)line.Количество;
                product.КоличествоSpecified = true;
                product.Сумма = Convert.ToDecimal(line.Сумма);
                product.СуммаSpecified = true;
                product.Единица = Convert.ToString(line.ЕдиницаИзмерения.Наименование);
                // This coefficient comes from the line itself, whereas the conversion entry above
                // reads the unit's coefficient.
                product.Коэффициент = Convert.ToString(line.Коэффициент);
                #region Налоги
                var taxRow = new ДокументТоварНалог();
                taxRow.Наименование = "НДС";
                taxRow.УчтеноВСумме = doc.Ссылка.СуммаВключаетНДС;
                taxRow.Сумма = Convert.ToDecimal(line.СуммаНДС);
                // For example, two lines with VAT 18.00 and 36.00 leave sum at 54.00 for the
                // document tax.
                sum += taxRow.Сумма;
                product.Налоги = new ДокументТоварНалог[] { taxRow };
                #endregion

                list.Add(product);
            }
            document.Товары = list.ToArray();
            #endregion

            #region Налоги
            // The document tax uses the same included-in-sum flag as each line. Its amount is the
            // accumulated sum rather than a value read from the source document.
            var tax = new ДокументНалог();
            tax.Наименование = "НДС";
            tax.УчтеноВСумме = doc.Ссылка.СуммаВключаетНДС;
            tax.Сумма = sum;
            document.Налоги = new ДокументНалог[] { tax };
            #endregion

            // The package carries this single document as its only item.
            ci.Items = new Документ[] { document };
            return ci;

        }
    }
}
