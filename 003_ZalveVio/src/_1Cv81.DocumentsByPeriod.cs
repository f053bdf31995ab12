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
        /// <returns>XML</returns>
        public IEnumerable<object> GetDocumentsByPeriod(DateTime startDate, DateTime endDate)
        {
            // Because this method is an iterator, the journal is only built when enumeration
            // starts, not when GetDocument is called.
            var _filename = GetJournal(startDate, endDate);
            var _ids = GetJournalItems(_filename);
            // Чистим данные
            if (System.IO.File.Exists(_filename))
                System.IO.File.Delete(_filename);

            // Each document is fetched only as the caller advances, so stopping early skips the
            // remaining fetches.
            foreach (var _id in _ids)
                yield return GetDocumentById(_id);
        }
    }
}
