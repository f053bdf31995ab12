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
            string testJournalXmlPath = GetJournal(startDate, endDate);

            IEnumerable<string> JournalIds = GetJournalItems(testJournalXmlPath);

            // The journal file is deleted before any document is read, so JournalIds must not read
            // the file after this point.
            if (File.Exists(testJournalXmlPath))
                File.Delete(testJournalXmlPath);

            foreach (string JournalId in JournalIds)
            {
                // Each document is fetched only when the caller asks for the next item.
                dynamic document = this.GetDocumentById(JournalId);

                yield return document; //берёт один элеменст коллекции, обрабатывает его и выдаёт , с остановкой, перед взятием следуюго
            }
        }
    }
}
