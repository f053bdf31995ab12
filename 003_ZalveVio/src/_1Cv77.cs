using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Xml;

namespace ZalveVio
{
    public partial class _1Cv77 : IDisposable, I1C
    {
        private string connectionString { get; set; }
        private dynamic instance { get; set; }
        private dynamic db { get; set; }

        public _1Cv77(string connectionString)
        {
            this.connectionString = connectionString;
            Type connectorType = ComType.GetTypeFromProgID("V77.ComConnector");
            this.instance = Activator.CreateInstance(connectorType);
            // Pool settings are applied before Connect, so they affect that connection.
            instance.PoolCapacity = 10;
            instance.PoolTimeout = 60;
            instance.MaxConnections = 2;

            try { db = instance.Connect(this.connectionString); }
            catch { if (System.Runtime.InteropServices.Marshal.IsComObject(instance)) System.Runtime.InteropServices.Marshal.ReleaseComObject(instance); throw; }
        }

        private string GetJournal(DateTime startJournalDate, DateTime endJournalDate)
        {
            //получение пути к рабочей папке приложения
            string workingDirectory = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EvntLog");
            //получение полного пути к файлу журнала
            string filePath = Path.Combine(workingDirectory, endJournalDate.ToString("yyyyMMddHHmmss")+".xml");

            //проверка наличия папки для записи журнала
            if (!Directory.Exists(workingDirectory)) { Directory.CreateDirectory(workingDirectory); }

            //создание структуры для параметров извлечения журнала
            dynamic filter = db.NewObject("Структура");
            filter.Вставить("ДатаНачала", startJournalDate);
            filter.Вставить("ДатаОкончания", endJournalDate);
            //формирование списка получаемых данных журнала
            dynamic events = db.NewObject("Массив");
            // Only posting events are exported, and only for the sales document type.
            events.Добавить("_$Data$_.Post");
            filter.Вставить("Событие", events);

            //формирование массива получаемых объектов метаданных для выгрузки журнала
            dynamic arrMetadata = db.NewObject("Массив");
            arrMetadata.Добавить(db.Метаданные.Документы.РеализацияТоваровУслуг);
            filter.Вставить("Метаданные", arrMetadata);

            //извлечение и запись журнала в xml
            db.ВыгрузитьЖурналРегистрации(filePath, filter);

            return filePath;
        }

        private IEnumerable<string> GetJournalItems(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);

            var manager = new XmlNamespaceManager(doc.NameTable);

            // XPath 1.0 does not match unprefixed names in a default namespace. The root's
            // namespace is therefore bound to a prefix.
            manager.AddNamespace("v8e", doc.DocumentElement.NamespaceURI);

            // The result is lazy, so nodes are read only when enumerated.
            return doc.DocumentElement.SelectNodes("//v8e:Data", manager)
                .Cast<XmlNode>()
                .Select(r => r.InnerText);
        }

        public dynamic GetDocumentById(string id)
        {
            return
                db.Документы
                .РеализацияТоваровУслуг
                .ПолучитьСсылку(db.NewObject("УникальныйИдентификатор", id));
        }

        public IEnumerable<dynamic> GetDocumentsByDay(int day)
        {
            // Today's day of month picks the base: a day up to today steps back one month, a later
            // day steps back two. AddDays then shifts to that day. For example, on 15 March, day
            // 10 gives 10 February and day 20 gives 20 January.
            DateTime dayDate = (day <= DateTime.Now.Day
                ? DateTime.Now.AddMonths(-1)
                : DateTime.Now.AddMonths(-2)
                ).AddDays(day - DateTime.Now.Day);

            // The range ends one second before midnight, so it covers the whole day, 00:00:00 to
            // 23:59:59.
            return GetDocumentsByPeriod(dayDate.Date, dayDate.Date.AddDays(1).AddSeconds(-1));
        }

        public IEnumerable<dynamic> GetDocumentsByPeriod(DateTime startDate, DateTime endDate)
        {
            var path = GetJournal(startDate, endDate);
            var items = GetJournalItems(path);

            var numbers = from id in items
                          let uuid = db.NewObject("УникальныйИдентификатор", id)
                          let uuidString = db.XMLСтрока(uuid)
                          select db.НомерИзGUID(uuidString);
            var documents = new List<dynamic>();
            // The loop runs until numbers is used up; an identifier that resolves to an empty
            // reference (e.g. a since-deleted document) is skipped. numbers is deferred, so each pass
            // re-runs the conversion for the remaining items. Skip(1) moves past the identifier just
            // looked up.
            while (numbers.Any())
            {
                if (!db.ЭтоПустаяСсылка(db.Documents.РеализацияТоваровУслуг.НайтиСсылку(numbers.FirstOrDefault())))
                    documents.Add(db.Documents.РеализацияТоваровУслуг.НайтиСсылку(numbers.FirstOrDefault()));
                numbers = numbers.Skip(1);
            }

            return documents;
        }
    }
}
