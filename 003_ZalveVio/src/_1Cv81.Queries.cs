/*
 * Queries the 1C database held in db: counterparties become an id-to-name dictionary, and posted
 * sales documents since a cutoff are streamed lazily. Each method executes a query, walks the
 * selection with Следующий and identifies each reference by its unique identifier's XML string.
 * Dispose releases db and instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZalveVio
{
    public partial class _1Cv81 : IDisposable, I1C
    {
        public Dictionary<string, string> GetSuppliers()
        {
            string queryText = @"ВЫБРАТЬ
                      Контрагенты.Ссылка
                  ИЗ
                      Справочник.Контрагенты КАК Контрагенты
                  УПОРЯДОЧИТЬ ПО
                      Контрагенты.Наименование";

            dynamic query = db.NewObject("Запрос", queryText);

            dynamic result = query.Выполнить().Выбрать();

            Dictionary<string, string> suppliers = new Dictionary<string, string>();

            while (result.Следующий())
            {

                // The reference's unique identifier as an XML string is the key; Add throws if a
                // key repeats.
                suppliers.Add(db.XMLСтрока(db.УникальныйИдентификатор(result.Ссылка)), result.Ссылка.Наименование);

            }

            return suppliers;
        }

        /// <summary>
        /// As an iterator, this runs the query only when enumeration starts, so db must still be
        /// undisposed while the caller iterates.
        /// </summary>
        public IEnumerable<object> GetDocumentsByDay(int day)
        {
            string queryText = @"ВЫБРАТЬ
                    РеализацияТоваровУслуг.Ссылка
		        ИЗ
                    Документ.РеализацияТоваровУслуг КАК РеализацияТоваровУслуг
                ГДЕ
                    1=1
                    И РеализацияТоваровУслуг.Проведен = True
                    И РеализацияТоваровУслуг.Дата >= &Дни";

            dynamic query = db.NewObject("Запрос", queryText);

            // The cutoff is local midnight, day days back; day = 3 keeps documents dated three
            // days before today or later.
            query.УстановитьПараметр("Дни", DateTime.Today.AddDays(day * -1));

            dynamic result = query.Выполнить().Выбрать();

            while (result.Следующий())
            {
                yield return GetDocumentById(db.XMLСтрока(db.УникальныйИдентификатор(result.Ссылка)));
            }
        }

        public void Dispose()
        {
            if (Marshal.IsComObject(db)) Marshal.ReleaseComObject(db);
            if (Marshal.IsComObject(instance)) Marshal.ReleaseComObject(instance);
        }
    }
}
