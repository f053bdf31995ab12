/*
 * Reads data from the 1C database through the late-bound db COM object. It returns suppliers as a
 * map from the reference's UUID string to its name, and recently posted sales documents as a lazy
 * sequence. Dispose releases the COM objects, so it should come after all enumeration has
 * finished.
 */
using System;
using System.Collections.Generic;

namespace ZalveVio
{
    public partial class _1Cv77 : IDisposable, I1C
    {
        /// <summary>
        /// Keys are the XML string form of each reference's unique identifier, and rows arrive
        /// sorted by name. Dictionary.Add throws if a key repeats.
        /// </summary>
        public Dictionary<string, string> GetSuppliers()
        {
            var queryText = @"ВЫБРАТЬ
                      Контрагенты.Ссылка
                  ИЗ
                      Справочник.Контрагенты КАК Контрагенты
                  УПОРЯДОЧИТЬ ПО
                      Контрагенты.Наименование";
            var query = db.NewObject("Запрос", queryText);
            var queryResult = query.Выполнить().Выбрать();
            var suppliers = new Dictionary<string, string>();
            while (queryResult.Следующий())
            {
                suppliers.Add(
                    db.XMLСтрока(db.УникальныйИдентификатор(queryResult.Ссылка)),
                    queryResult.Ссылка.Наименование);
            }
            return suppliers;
        }

        /// <summary>
        /// This is an iterator, so the query only runs when enumeration starts, and db must still
        /// be alive at that point.
        /// </summary>
        public IEnumerable<dynamic> GetDocuments4SendToQUARAREX(int day)
        {
            var queryText = @"ВЫБРАТЬ
                    РеализацияТоваровУслуг.Ссылка
		        ИЗ
                    Документ.РеализацияТоваровУслуг КАК РеализацияТоваровУслуг
                ГДЕ
                    1=1
                    И РеализацияТоваровУслуг.Проведен = True
                    И РеализацияТоваровУслуг.Дата >= &Дни";

            var query = db.NewObject("Запрос", queryText);
            // The cutoff is midnight today minus day days. For example, day = 3 keeps documents
            // dated from three days ago onward.
            query.УстановитьПараметр("Дни", DateTime.Today.AddDays(-1 * day));
            var queryResult = query.Выполнить().Выбрать();

            while (queryResult.Следующий())
            {
                yield return GetDocumentById(
                    db.XMLСтрока(db.УникальныйИдентификатор(queryResult.Ссылка)));
            }
        }

        public void Dispose()
        {
            // Each reference is released only when it really is a COM object, and the fields are
            // left pointing at the released objects.
            if (System.Runtime.InteropServices.Marshal.IsComObject(db)) System.Runtime.InteropServices.Marshal.ReleaseComObject(db);
            if (System.Runtime.InteropServices.Marshal.IsComObject(instance)) System.Runtime.InteropServices.Marshal.ReleaseComObject(instance);
        }
    }
}
