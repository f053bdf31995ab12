using System;
using System.Collections.Generic;

namespace ZalveVio
{
    public partial class _1Cv82 : IDisposable, I1C
    {
        // получить documents по уникальному идентификтору
        public dynamic GetDocumentById(string id)
        {
            // The string id is wrapped in a new unique-identifier object because the reference
            // lookup takes that object, not the raw string; only sales documents are searched.
            return db.Документы.РеализацияТоваровУслуг        // для конкретного документа "РеализацияТоваровУслуг"
                .ПолучитьСсылку(db.NewObject("УникальныйИдентификатор", id));
        }
        // получить документы за день
        public IEnumerable<object> GetDocumentsByDay(int day)
        {
            return GetOrders(day);
        }
        // получить документы за период
        public IEnumerable<object> GetDocumentsByPeriod(DateTime startDate, DateTime endDate)
        {
            return GetDocs(startDate, endDate);
        }
    }
}
