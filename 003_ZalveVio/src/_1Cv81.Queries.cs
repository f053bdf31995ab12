using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZalveVio
{
    public partial class _1Cv81 : IDisposable, I1C
    {
        /// <summary>
        /// Keys are each counterparty's unique identifier as an XML string and values are its name.
        /// A repeated identifier makes Dictionary.Add throw.
        /// </summary>
        public Dictionary<string, string> GetSuppliers()
        {
            string query = @"ВЫБРАТЬ
                      Контрагенты.Ссылка
                  ИЗ
                      Справочник.Контрагенты КАК Контрагенты
                  УПОРЯДОЧИТЬ ПО
                      Контрагенты.Наименование";

            dynamic q = db.NewObject("Запрос", query);

            dynamic result = q.Выполнить().Выбрать();

            Dictionary<string, string> refs = new Dictionary<string, string>();

            while (result.Следующий())
            {

                refs.Add(db.XMLСтрока(db.УникальныйИдентификатор(result.Ссылка)), result.Ссылка.Наименование);

            }

            return refs;
        }

        public IEnumerable<object> GetDocumentsByDay(int day)
        {
            string query = @"ВЫБРАТЬ
                    РеализацияТоваровУслуг.Ссылка
		        ИЗ
                    Документ.РеализацияТоваровУслуг КАК РеализацияТоваровУслуг
                ГДЕ
                    1=1
                    И РеализацияТоваровУслуг.Проведен = True
                    И РеализацияТоваровУслуг.Дата >= &Дни";

            dynamic q = db.NewObject("Запрос", query);

            // Posted sales documents dated on or after midnight that many days before today are
            // returned. A day of 0 means today only.
            q.УстановитьПараметр("Дни", DateTime.Today.AddDays(day * -1));

            dynamic result = q.Выполнить().Выбрать();

            // The iterator is lazy, so the query runs on first enumeration and needs db alive
            // until then, not after Dispose.
            while (result.Следующий())
            {
                yield return GetDocumentById(db.XMLСтрока(db.УникальныйИдентификатор(result.Ссылка)));
            }
        }

        public void Dispose()
        {
            // db is released before instance.
            if (Marshal.IsComObject(db)) Marshal.ReleaseComObject(db);
            if (Marshal.IsComObject(instance)) Marshal.ReleaseComObject(instance);
        }
    }
}
