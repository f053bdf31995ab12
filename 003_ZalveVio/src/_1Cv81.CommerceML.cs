using CommerceML.Version205;
using System;
using System.Collections.Generic;

namespace ZalveVio
{
    public partial class _1Cv81 : IDisposable, I1C
    {
        /// <summary>
        /// Builds a CommerceML 2.05 package holding exactly one order document. Because doc is
        /// dynamic, a missing or renamed member fails only at run time, with a binder exception.
        /// </summary>
        public КоммерческаяИнформация GetCommerceML(dynamic doc)
        {
            var ci = new КоммерческаяИнформация();

            #region Шапка
            ci.ВерсияСхемы = "2.05";
            ci.ДатаФормирования = DateTime.Now;
            #endregion

            #region Документ
            Документ da = new Документ();
            da.Ид = db.XMLСтрока(doc.Ссылка.УникальныйИдентификатор());
            da.Дата = (DateTime)doc.Ссылка.Дата;
            da.ХозОперация = ХозОперацияТип.Заказ;
            da.Номер = doc.Ссылка.Номер;
            da.Роль = РольТип.Продавец;
            da.Валюта = doc.Ссылка.ВалютаДокумента.Наименование;
            // Convert.ToString formats with the current culture, so the decimal separator in the
            // rate depends on the machine's settings. Weight, volume and coefficients below behave
            // the same way.
            da.Курс = Convert.ToString(doc.Ссылка.КурсВзаиморасчетов);
            da.Сумма = Convert.ToDecimal(doc.Ссылка.СуммаДокумента);
            #endregion

            #region Контрагенты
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
            // The consignee is written into the buyer's warehouse only when its identifier string
            // differs from the all-zero GUID text.
            if (db.XMLСтрока(doc.Ссылка.Грузополучатель.Ссылка.УникальныйИдентификатор()) != "00000000-0000-0000-0000-000000000000")
            {
                kaClient.Склад = new Склад();
                kaClient.Склад.Ид = db.XMLСтрока(doc.Ссылка.Грузополучатель.Ссылка.УникальныйИдентификатор());
                kaClient.Склад.Наименование = doc.Ссылка.Грузополучатель.Наименование;
            }

            // Seller comes first, then buyer.
            da.Контрагенты = new ДокументКонтрагент[] { kaOrg, kaClient };
            #endregion

            #region Реквизиты
            da.Время = (DateTime)doc.Ссылка.Дата;
            da.Комментарий = doc.Комментарий;
            #endregion

            #region Товары
            var list = new List<ДокументТовар>();

            var sum = 0.0m;
            foreach (var r in doc.Товары)
            {
                var e = new ДокументТовар();
                e.Ид = db.XMLСтрока(r.Номенклатура.Ссылка.УникальныйИдентификатор());
                e.Артикул = r.Номенклатура.Артикул;
                e.Наименование = r.Номенклатура.Наименование;
                e.БазоваяЕдиница = new ТоварБазоваяЕдиница
                {
                    Код = r.Номенклатура.БазоваяЕдиницаИзмерения.Код,
                    НаименованиеПолное = r.Номенклатура.БазоваяЕдиницаИзмерения.НаименованиеПолное,
                    МеждународноеСокращение = r.Номенклатура.БазоваяЕдиницаИзмерения.МеждународноеСокращение
                };

                var pWeight = new ЗначениеРеквизита { Наименование = "Вес", Значение = new string[] { Convert.ToString(r.ЕдиницаИзмерения.Вес) } };
                var pVolume = new ЗначениеРеквизита { Наименование = "Объем", Значение = new string[] { Convert.ToString(r.ЕдиницаИзмерения.Объем) } };


                e.БазоваяЕдиница.Пересчет = new ТоварБазоваяЕдиницаПересчет[]
                {
                    new ТоварБазоваяЕдиницаПересчет
                    {
                        Единица = r.ЕдиницаИзмерения.Наименование,
                        Коэффициент = Convert.ToString(r.ЕдиницаИзмерения.Коэффициент),
                        ДополнительныеДанные = new[]
                        {
                            pWeight, pVolume
                        }
                    }
                };

                var vatRate = new ТоварСтавкаНалога { Наименование = "НДС" };
                // Only the НДС18 code gets a rate. For any other code, Ставка is left unset and
                // only the tax name is written.
                if ((string)db.XMLСтрока(r.СтавкаНДС) == "НДС18")
                    vatRate.Ставка = "18%";
                e.СтавкиНалогов = new ТоварСтавкаНалога[] { vatRate };

                e.ЗначенияРеквизитов = new ЗначениеРеквизита[]
                {
                    new ЗначениеРеквизита
                    {
                        Наименование = "ВидНоменклатуры", Значение = new string[] {Convert.ToString(r.Номенклатура.ВидНоменклатуры.Наименование)}
                    },
                    new ЗначениеРеквизита
                    {
                        Наименование = "ТипНоменклатуры", Значение = new string[] {db.XMLСтрока(r.Номенклатура.ВидНоменклатуры.ТипНоменклатуры)}
                    },
                    new ЗначениеРеквизита
                    {
                        Наименование = "НаименованиеКраткое", Значение = new string[] {Convert.ToString(r.Номенклатура.Наименование)}
                    },
                    new ЗначениеРеквизита
                    {
                        Наименование = "НаименованиеПолное", Значение = new string[] {Convert.ToString(r.Номенклатура.НаименованиеПолное)}
                    }
                };

                // Every line points to a catalog identified by the seller organisation's
                // identifier.
                e.ИдКаталога = db.XMLСтрока(doc.Ссылка.Организация.Ссылка.УникальныйИдентификатор());

                e.ЦенаЗаЕдиницу = Convert.ToDecimal(r.Цена);
                // XmlSerializer writes these value-type elements only when their Specified flag is
                // true, so dropping a flag silently removes the element.
                e.ЦенаЗаЕдиницуSpecified = true;
                e.Количество = (decimal)r.Количество;
                e.КоличествоSpecified = true;
                e.Сумма = Convert.ToDecimal(r.Сумма);
                e.СуммаSpecified = true;
                e.Единица = Convert.ToString(r.ЕдиницаИзмерения.Наименование);
                e.Коэффициент = Convert.ToString(r.Коэффициент);
                #region Налоги
                var taxRow = new ДокументТоварНалог();
                taxRow.Наименование = "НДС";
                // The document's VAT-included flag is copied to each line and to the total, so
                // they always agree.
                taxRow.УчтеноВСумме = doc.Ссылка.СуммаВключаетНДС;
                taxRow.Сумма = Convert.ToDecimal(r.СуммаНДС);
                sum += taxRow.Сумма;
                e.Налоги = new ДокументТоварНалог[] { taxRow };
                #endregion

                list.Add(e);
            }
            da.Товары = list.ToArray();
            #endregion

            #region Налоги
            var tax = new ДокументНалог();
            tax.Наименование = "НДС";
            tax.УчтеноВСумме = doc.Ссылка.СуммаВключаетНДС;
            // The document VAT total is summed from the line VAT amounts, not read from the order.
            // For example, lines with 18.00 and 36.00 give 54.00. With no goods lines it is 0 and
            // Товары is an empty array.
            tax.Сумма = sum;
            da.Налоги = new ДокументНалог[] { tax };
            #endregion

            ci.Items = new Документ[] { da };
            return ci;

        }
    }
}
