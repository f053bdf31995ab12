/*
 * Lists posted sales documents dated from a cutoff a given number of days before today, and loads
 * each as a full document through GetDocumentById.
 */
namespace ZalveVio
{
    using System;
    using System.Collections.Generic;

    public partial class _1Cv82 : IDisposable, I1C
    {
        /// <summary>
        /// As an iterator, it runs the query only when the caller starts to enumerate, and loads
        /// each document only as it is reached.
        /// </summary>
        private IEnumerable<dynamic> GetOrders(int day)
        {
            String запрос = @"ВЫБРАТЬ
                    РеализацияТоваровУслуг.Ссылка
		        ИЗ
                    Документ.РеализацияТоваровУслуг КАК РеализацияТоваровУслуг
                ГДЕ
                    1=1
                    И РеализацияТоваровУслуг.Проведен = True
                    И РеализацияТоваровУслуг.Дата >= &Дни";

            dynamic Запрос = db.NewObject("Запрос", запрос);
            // DateTime.Today is midnight, so with day = 7 the cutoff is midnight seven days ago
            // and that whole day is included.
            Запрос.УстановитьПараметр("Дни", DateTime.Today.AddDays(day * -1));
            dynamic Выборка = Запрос.Выполнить().Выбрать();

            while (Выборка.Следующий())
            {
                yield return GetDocumentById(db.XMLСтрока(Выборка.Ссылка.УникальныйИдентификатор()));
            } 
        }
    }
}
