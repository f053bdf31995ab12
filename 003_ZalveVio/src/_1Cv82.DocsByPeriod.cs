using System.Collections.Generic;
using System;
using System.IO;

namespace ZalveVio
{
    public partial class _1Cv82 : IDisposable, I1C
    {
        /// <summary>
        /// Runs lazily: the journal is not exported until enumeration starts, and enumerating again
        /// exports it again.
        /// </summary>
        public IEnumerable<dynamic> GetDocs(DateTime startDate, DateTime endDate)
        {
            string journalPath = GetJournal(startDate, endDate);

            IEnumerable<string> journalIds = GetJournalItems(journalPath);

            // The journal file is deleted before any document is read, so journalIds must not read
            // the file after this point.
            if (File.Exists(journalPath))
                File.Delete(journalPath);

            foreach (string journalId in journalIds)
            {
                // Each document is fetched only when the caller asks for the next item.
                yield return this.GetDocumentById(journalId); //берёт один элеменст коллекции, обрабатывает его и выдаёт , с остановкой, перед взятием следуюго
            }
        }
    }
}
