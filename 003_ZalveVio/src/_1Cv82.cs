using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace ZalveVio
{
    public partial class _1Cv82 : IDisposable, I1C
    {
        private string connectionString { get; set; }
        private dynamic instance { get; set; }
        private dynamic db { get; set; }
        private string confVersion { get; set; }

        public _1Cv82(string connectionString)
        {
            this.connectionString = connectionString;

            Type connectionMngrType = ComType.GetTypeFromProgID("V82.ComConnector");
            this.instance = Activator.CreateInstance(connectionMngrType);

            //Настраиваем пул
            this.instance.PoolCapacity = 10;
            this.instance.PoolTimeout = 60;
            this.instance.MaxConnections = 2;

            // The connection is opened in the constructor, so a failed Connect throws here and no
            // instance is created.
            try { this.db = this.instance.Connect(this.connectionString); }
            catch { if (System.Runtime.InteropServices.Marshal.IsComObject(this.instance)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.instance); throw; }
            this.confVersion = this.db.Метаданные.Версия;
        }

        /// <summary>
        /// Выгружает журнал регистрации из базы
        /// </summary>
        /// <param name="startJournalDate">Дата начала</param>
        /// <param name="endJournalDate">Дата окончания</param>
        /// <returns>Полное имя файла</returns>
        private string GetJournal(DateTime startJournalDate, DateTime endJournalDate)
        {
            var outDirectory = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EvntLog");
            // The file is named by the end date to the second (24-hour clock), so only two exports
            // with the same end time share a name.
            var outFileName = Path.Combine(outDirectory, endJournalDate.ToString("yyyyMMddHHmmss") + ".xml");

            if (!Directory.Exists(outDirectory))
            {
                Directory.CreateDirectory(outDirectory);
            }

            // The filter keeps only posting events for the sales document type within the given
            // date range.
            dynamic filter = this.db.NewObject("Структура");
            filter.Вставить("ДатаНачала", startJournalDate);
            filter.Вставить("ДатаОкончания", endJournalDate);

            dynamic events = this.db.NewObject("Массив");
            events.Добавить("_$Data$_.Post");

            filter.Вставить("Событие", events);

            dynamic metadata = this.db.NewObject("Массив");
            metadata.Добавить(this.db.Метаданные.Документы.РеализацияТоваровУслуг);
            filter.Вставить("Метаданные", metadata);

            this.db.ВыгрузитьЖурналРегистрации(outFileName, filter);

            return outFileName;
        }

        /// <summary>
        /// Извлекает данные из xml-док-та выгрузки журнала регистрации
        /// </summary>
        /// <param name="path">Полное имя файла c выгрузкой журнала регистрации</param>
        /// <returns>Перечень ссылок (закодированных) в формате Base64 на регистрируемые документы</returns>
        private IEnumerable<string> GetJournalItems(string path)
        {
            var doc = new XmlDocument();
            doc.Load(path);

            var nsmgr = new XmlNamespaceManager(doc.NameTable);
            // The prefix is bound to whatever namespace the root element declares, so the XPath
            // matches Data elements in that namespace rather than in no namespace.
            nsmgr.AddNamespace("v8e", doc.DocumentElement.NamespaceURI);

            // Returns a lazy sequence over the node list: the InnerText of each v8e:Data element
            // is read only when the caller enumerates it. Yields nothing when the file has no such
            // elements.
            return doc.DocumentElement.SelectNodes("//v8e:Data", nsmgr).Cast<XmlNode>().Select(r => r.InnerText);
        }
    }

}
