using System;
using System.Collections.Generic;

namespace ZalveVio
{
    public partial class _1Cv81 : IDisposable, I1C
    {
        /// <summary>
        /// Список документов за период
        /// </summary>
        /// <param name="startDate">Дата начала</param>
        /// <param name="endDate">Дата окончания</param>
        /// <returns>Документы</returns>
        public IEnumerable<object> GetDocumentsByPeriod(DateTime startDate, DateTime endDate)
        {
            // Because this method is an iterator, the journal is only built when enumeration
            // starts, not when GetDocumentsByPeriod is called.
            var journalPath = GetJournal(startDate, endDate);
            var ids = GetJournalItems(journalPath);
            // Чистим данные
            if (System.IO.File.Exists(journalPath))
                System.IO.File.Delete(journalPath);

            // Each document is fetched only as the caller advances, so stopping early skips the
            // remaining fetches.
            foreach (var id in ids)
                yield return GetDocumentById(id);
        }
    }
}
