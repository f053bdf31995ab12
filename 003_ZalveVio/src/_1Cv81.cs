/*
 * Opens a COM connection to a database through the V81.ComConnector object and uses it to export a
 * filtered event log to an XML file, read the Data values back from that file, and look up
 * documents by identifier. Every method relies on the db connection that the constructor stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Reflection;

namespace ZalveVio
{
	public partial class _1Cv81 : IDisposable, I1C
	{
		private string connectionString { get; set; }

		private dynamic instance { get; set; }

		private dynamic db { get; set; }

		public _1Cv81(string connectionString)
		{
			this.connectionString = connectionString;
			Type connectorType = ComType.GetTypeFromProgID("V81.ComConnector");
			instance = Activator.CreateInstance(connectorType);
			instance.PoolCapacity = 10;
			instance.PoolTimeout = 60;
			instance.MaxConnections = 2;
			// If Connect throws, the connector is released before rethrowing, so a failed
			// constructor leaves no live COM object behind.
			try { db = instance.Connect(this.connectionString); }
			catch { if (System.Runtime.InteropServices.Marshal.IsComObject(instance)) System.Runtime.InteropServices.Marshal.ReleaseComObject(instance); throw; }
		}

		private string GetJournal(DateTime startJournalDate, DateTime endJournalDate)
		{
			string directory = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EvntLog");
			// The name comes from the end date to the second, so two exports with the same end
			// second write to the same file.
			string filePath = Path.Combine(directory, endJournalDate.ToString("yyyyMMddHHmmss") + ".xml");
			if (!Directory.Exists(directory))
			{
				Directory.CreateDirectory(directory);
			}
			// The filter keeps only _$Data$_.Post events between the two dates, for the
			// РеализацияТоваровУслуг metadata.
			dynamic filter = db.NewObject("Структура");
			filter.Вставить("ДатаНачала", startJournalDate);
			filter.Вставить("ДатаОкончания", endJournalDate);
			dynamic events = db.NewObject("Массив");
			events.Добавить("_$Data$_.Post");
			filter.Вставить("Событие", events);
			dynamic metadata = db.NewObject("Массив");
			metadata.Добавить(db.Метаданные.Документы.РеализацияТоваровУслуг);
			filter.Вставить("Метаданные", metadata);
			db.ВыгрузитьЖурналРегистрации(filePath, filter);
			return filePath;
		}

		private IEnumerable<string> GetJournalItems(string path)
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(path);
			XmlNamespaceManager xmlNamespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
			xmlNamespaceManager.AddNamespace("v8e", xmlDocument.DocumentElement.NamespaceURI);
			// Enumeration is deferred, but the document is already loaded, so the query selects
			// every Data element in the root's namespace at any depth.
			return from r in xmlDocument.DocumentElement.SelectNodes("//v8e:Data", xmlNamespaceManager).Cast<XmlNode>()
				select r.InnerText;
		}

		public object GetDocumentById(string id)
		{
			// Wraps id in a new УникальныйИдентификатор and returns the reference that
			// ПолучитьСсылку builds from it as an untyped object.
			return db.Документы.РеализацияТоваровУслуг.ПолучитьСсылку(db.NewObject("УникальныйИдентификатор", id));
		}
	}
}
