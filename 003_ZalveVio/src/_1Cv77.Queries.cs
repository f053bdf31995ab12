using System;
using System.Collections.Generic;

namespace ZalveVio
{
    public partial class _1Cv77 : IDisposable, I1C
    {
        public Dictionary<string, string> GetSuppliers()
        {
            var text = @"ВЫБРАТЬ
                      Контрагенты.Ссылка
                  ИЗ
                      Справочник.Контрагенты КАК Контрагенты
                  УПОРЯДОЧИТЬ ПО
                      Контрагенты.Наименование";
            var query = db.NewObject("Запрос", text);
            var queryResult = query.Выполнить().Выбрать();
            var list = new Dictionary<string, string>();
            while (queryResult.Следующий())
            {
                // Dictionary.Add throws on a duplicate key, so each supplier identifier must be
                // unique.
                list.Add(
                    db.XMLСтрока(db.УникальныйИдентификатор(queryResult.Ссылка)),
                    queryResult.Ссылка.Наименование);
            }
            return list;
        }

        /// <summary>
        /// Lazy iterator: the query runs only when enumeration starts, and each posted document
        /// dated on or after the cutoff is loaded by its identifier as it is yielded.
        /// </summary>
        public IEnumerable<dynamic> GetDocuments4SendToQUARAREX(int day)
        {
            var text = @"ВЫБРАТЬ
                    РеализацияТоваровУслуг.Ссылка
		        ИЗ
                    Документ.РеализацияТоваровУслуг КАК РеализацияТоваровУслуг
                ГДЕ
                    1=1
                    И РеализацияТоваровУслуг.Проведен = True
                    И РеализацияТоваровУслуг.Дата >= &Дни";

            var query = db.NewObject("Запрос", text);
            // The cutoff is midnight today minus day days, so day = 0 covers today only and day =
            // 3 reaches back three days.
            query.УстановитьПараметр("Дни", DateTime.Today.AddDays(-1 * day));
            var queryResult = query.Выполнить().Выбрать();

            while (queryResult.Следующий())
            {
                var doc = GetDocumentById(
                    db.XMLСтрока(db.УникальныйИдентификатор(queryResult.Ссылка)));
                yield return doc;
            }
        }

        public void Dispose()
        {
            // The connection object is released before the instance that produced it.
            if (System.Runtime.InteropServices.Marshal.IsComObject(db)) System.Runtime.InteropServices.Marshal.ReleaseComObject(db);
            if (System.Runtime.InteropServices.Marshal.IsComObject(instance)) System.Runtime.InteropServices.Marshal.ReleaseComObject(instance);
        }
    }
}
