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
            Type comObject = ComType.GetTypeFromProgID("V77.ComConnector");
            this.instance = Activator.CreateInstance(comObject);
            // Pool settings are applied before Connect, so they affect that connection.
            instance.PoolCapacity = 10;
            instance.PoolTimeout = 60;
            instance.MaxConnections = 2;

            try { db = instance.Connect(this.connectionString); }
            catch { if (System.Runtime.InteropServices.Marshal.IsComObject(instance)) System.Runtime.InteropServices.Marshal.ReleaseComObject(instance); throw; }
        }

        private string GetJournal(DateTime startJournalDate, DateTime endJouranalDate)
        {
            //получение пути к рабочей папке приложения
            string workingDirectory = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EvntLog");
            //получение полного пути к файлу журнала
            string filePath = Path.Combine(workingDirectory, endJouranalDate.ToString("yyyyMMddHHmmss")+".xml");

            //проверка наличия папки для записи журнала
            if (!Directory.Exists(workingDirectory)) { Directory.CreateDirectory(workingDirectory); }

            //создание структуры для параметров извлечения журнала
            dynamic filter = db.NewObject("Структура");
            filter.Вставить("ДатаНачала", startJournalDate);
            filter.Вставить("ДатаОкончания", endJouranalDate);
            //формирование списка получаемых данных журнала
            dynamic poches = db.NewObject("Массив");
            // Only posting events are exported, and only for the sales document type.
            poches.Добавить("_$Data$_.Post");
            filter.Вставить("Событие", poches);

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

            var bdy = from a in items
                      let b = db.NewObject("УникальныйИдентификатор", a)
                      let c = db.XMLСтрока(b)
                      select db.НомерИзGUID(c);
            var final = new List<dynamic>();
            // The loop runs until bdy is used up; an identifier that resolves to an empty reference
            // (e.g. a since-deleted document) is skipped. bdy is deferred, so each pass re-runs the
            // conversion for the remaining items. Skip(1) moves past the identifier just looked up.
            while (bdy.Any())
            {
                if (!db.ЭтоПустаяСсылка(db.Documents.РеализацияТоваровУслуг.НайтиСсылку(bdy.FirstOrDefault())))
                    final.Add(db.Documents.РеализацияТоваровУслуг.НайтиСсылку(bdy.FirstOrDefault()));
                bdy = bdy.Skip(1);
            }

            return final;
        }
    }
}
