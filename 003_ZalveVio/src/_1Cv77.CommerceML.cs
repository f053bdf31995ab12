/*
 * Builds a CommerceML 2.05 exchange message for one order from a dynamically typed source
 * document. The method copies the order header, the organization, the counterparty and an optional
 * consignee into a single Документ. It then turns each goods row into a ДокументТовар carrying
 * unit, packaging, VAT rate, requisites, price, quantity and row VAT. Row VAT amounts are summed
 * during the loop and written afterwards as the document-level VAT total, so that total depends on
 * the loop having finished.
 */
using System;
using System.Collections.Generic;
using CommerceML.Version205;

namespace ZalveVio
{
    public partial class _1Cv77 : IDisposable, I1C
    {

        #region Получение данных
        /// <summary>
        /// Because doc is dynamic, every member access such as doc.Ссылка.Товары is bound at run
        /// time, so a missing or renamed field fails only when this method runs, not at compile
        /// time.
        /// </summary>
        public КоммерческаяИнформация GetCommerceML(dynamic doc)
        {
            var info = new КоммерческаяИнформация();
            info.ВерсияСхемы = "2.05";
            // ДатаФормирования reads the local clock at call time, so two calls for the same order
            // give different timestamps.
            info.ДатаФормирования = DateTime.Now;

            Документ document = new Документ()
            {
                Ид = db.XMLСтрока(doc.Ссылка.УникальныйИдентификатор()),
                Дата = (DateTime)doc.Ссылка.Дата,
                ХозОперация = ХозОперацияТип.Заказ,
                Номер = doc.Ссылка.Номер,
                Роль = РольТип.Продавец,
                Валюта = doc.Ссылка.Валюта.Наименование,
                Сумма = Convert.ToDecimal(doc.Ссылка.СуммаДокумента)
            };

            ДокументКонтрагент seller = new ДокументКонтрагент()
            {
                Ид = db.XMLСтрока(doc.Ссылка.Организация.Ссылка.УникальныйИдентификатор()),
                Наименование = doc.Ссылка.Организация.Наименование,
                Роль = РольТип.Продавец
            };

            ДокументКонтрагент buyer = new ДокументКонтрагент()
            {
                Ид = db.XMLСтрока(doc.Ссылка.Контрагент.Ссылка.УникальныйИдентификатор()),
                Наименование = doc.Ссылка.Контрагент.Наименование,
                Роль = РольТип.Покупатель
            };

            // The warehouse is attached to the buyer only when the consignee identifier differs
            // from the fixed string it is compared with; otherwise buyer.Склад stays unset.
            if (db.XMLСтрока(doc.Ссылка.Грузополучатель.Ссылка.УникальныйИдентификатор()) != "00000000-0000-0000-0000-000000000000")
            {
                buyer.Склад = new Склад();
                buyer.Склад.Ид = db.XMLСтрока(doc.Ссылка.Грузополучатель.Ссылка.УникальныйИдентификатор());
                buyer.Склад.Наименование = doc.Ссылка.Грузополучатель.Наименование;
            }

            // Seller comes first and buyer second, and each entry also carries its own Роль.
            document.Контрагенты = new ДокументКонтрагент[] { seller, buyer };

            // Время takes the same value as Дата above.
            document.Время = (DateTime)doc.Ссылка.Дата;
            document.Комментарий = doc.Ссылка.Комментарий;

            // itog starts at zero, so an order with no rows yields an empty Товары array and a
            // document VAT sum of 0.
            decimal itog = 0;
            var l_Товары = new List<ДокументТовар>();
            foreach (var tovar in doc.Ссылка.Товары)
            {
                ДокументТовар product = new ДокументТовар()
                {
                    Ид = db.XMLСтрока(tovar.Номенклатура.Ссылка.УникальныйИдентификатор()),
                    Артикул = tovar.Номенклатура.Артикул,
                    Наименование = tovar.Номенклатура.Наименование,
                    БазоваяЕдиница = new ТоварБазоваяЕдиница() { Код = tovar.Номенклатура.ЕдиницаИзмерения.Код, НаименованиеПолное = tovar.Номенклатура.ЕдиницаИзмерения.НаименованиеПолное, МеждународноеСокращение = tovar.Номенклатура.ЕдиницаИзмерения.МеждународноеСокращение }
                    
                };
                // The packaging conversion takes its unit name and coefficient from the row's
                // Упаковка and passes weight and volume as extra requisites named "Вес" and
                // "Объем".
                var baseUnit = new ТоварБазоваяЕдиницаПересчет()
                {
                    Единица = tovar.Упаковка.ЕдиницаИзмерения.Наименование,
                    Коэффициент = Convert.ToString(tovar.Упаковка.Коэффициент),
                    ДополнительныеДанные = new ЗначениеРеквизита[]
                {
                    new ЗначениеРеквизита { Наименование = "Вес", Значение =  new string[] { Convert.ToString(tovar.Упаковка.Вес) } },
                    new ЗначениеРеквизита { Наименование = "Объем", Значение =  new string[] { Convert.ToString(tovar.Упаковка.Объем) } },
                }
                };
                product.БазоваяЕдиница.Пересчет = new ТоварБазоваяЕдиницаПересчет[] { baseUnit };
                var taxNds = new ТоварСтавкаНалога() { Наименование = "НДС" };
                // Only the value "НДС18" sets Ставка to "18%"; any other value leaves Ставка
                // unset, but the tax entry named "НДС" is still added to the product.
                switch ((string)db.XMLСтрока(tovar.СтавкаНДС))
                {
                    case "НДС18":
                        taxNds.Ставка = "18%";
                        break;
                }

                product.СтавкиНалогов = new ТоварСтавкаНалога[] { taxNds };
                #region Реквизиты
                var vidnomen = new ЗначениеРеквизита();
                vidnomen.Наименование = "ВидНоменклатуры";
                vidnomen.Значение = new string[] { Convert.ToString(tovar.Номенклатура.ВидНоменклатуры.Наименование) };
                var tipnomen = new ЗначениеРеквизита();
                tipnomen.Наименование = "ТипНоменклатуры";
                tipnomen.Значение = new string[] { db.XMLСтрока(tovar.Номенклатура.ВидНоменклатуры.ТипНоменклатуры) };
                var kratkoeName = new ЗначениеРеквизита();
                kratkoeName.Наименование = "НаименованиеКраткое";
                kratkoeName.Значение = new string[] { Convert.ToString(tovar.Номенклатура.Наименование) };
                var fulName = new ЗначениеРеквизита();
                fulName.Наименование = "НаименованиеПолное";
                fulName.Значение = new string[] { Convert.ToString(tovar.Номенклатура.НаименованиеПолное)};
                #endregion
                // НаименованиеКраткое repeats the product's Наименование, while НаименованиеПолное
                // uses the separate full-name field.
                product.ЗначенияРеквизитов = new ЗначениеРеквизита[] { vidnomen, tipnomen, kratkoeName, fulName };
                // ИдКаталога reuses the organization identifier, the same value given to the
                // seller's Ид.
                product.ИдКаталога = db.XMLСтрока(doc.Ссылка.Организация.Ссылка.УникальныйИдентификатор());
                product.ЦенаЗаЕдиницу = Convert.ToDecimal(tovar.Цена);
                // Each *Specified flag must be true for XmlSerializer to write the matching
                // optional value; if it were left false, price, quantity or sum would be left out
                // of the XML.
                product.ЦенаЗаЕдиницуSpecified = true;
                product.Количество = tovar.Количество;
                product.КоличествоSpecified = true;
                product.Сумма = Convert.ToDecimal(tovar.Сумма);
                product.Единица = Convert.ToString(tovar.Упаковка.ЕдиницаИзмерения.Наименование);
                product.Коэффициент = Convert.ToString(tovar.Упаковка.Коэффициент);
                product.СуммаSpecified = true;

                // УчтеноВСумме copies the document-wide price-includes-VAT flag, so every row and
                // the total carry the same setting.
                var nds = new ДокументТоварНалог() { Наименование = "НДС", УчтеноВСумме = doc.Ссылка.ЦенаВключаетНДС };
                nds.Сумма = Convert.ToDecimal(tovar.СуммаНДС);

                // Example: two rows with VAT 18.00 and 9.00 leave itog at 27.00, which becomes the
                // Сумма of the document-level НДС entry.
                itog += nds.Сумма;
                product.Налоги = new ДокументТоварНалог[] { nds };
                l_Товары.Add(product);
                
            }
            document.Товары = l_Товары.ToArray();

            ДокументНалог taxfullsum = new ДокументНалог()
            {
                Наименование = "НДС",
                УчтеноВСумме = doc.Ссылка.ЦенаВключаетНДС,
                Сумма = itog
            };

            document.Налоги = new ДокументНалог[] { taxfullsum };

            // Items always holds exactly this one document.
            info.Items = new Документ[] { document };


            return info;
            #endregion
        }
    }
}
