// Stand-in for 1C:Enterprise: the infobase (global context) that a COM connector's Connect hands out.
// The data file is JSON: "Версия" (configuration version) and, per object type ("Справочник.Контрагенты",
// "Документ.РеализацияТоваровУслуг", ...), an array of objects. Each object has "Ссылка" (its unique identifier)
// and its fields: a GUID text is a reference (all zeros: empty), "yyyy-MM-ddTHH:mm:ss" or "-3D"/"-1M" (days or
// months from today) a date, an array a tabular section, a number a decimal; booleans and other strings as they are.
// "Удален": true marks an object deleted after it was posted: the event log still lists it, nothing else finds it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Linq;

namespace OneC
{
    public class ИнформационнаяБаза
    {
        readonly Dictionary<Guid, Объект> объекты = new Dictionary<Guid, Объект>();
        readonly string версия;

        public ИнформационнаяБаза(string file)
        {
            var data = (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(File.ReadAllText(file));
            версия = (string)data["Версия"];
            foreach (var type in data.Where(r => r.Value is object[]))
                foreach (Dictionary<string, object> fields in (object[])type.Value)
                {
                    var o = new Объект(this, type.Key, fields);
                    объекты.Add(o.Id, o);
                }
        }

        public object Метаданные
        {
            get { return new Коллекция(n => n == "Версия" ? (object)версия : n == "Документы" ? new Коллекция(d => Тип("Документ." + d)) : null); }
        }

        public object Документы
        {
            get { return new Коллекция(d => Тип("Документ." + d) == null ? null : new МенеджерДокументов(this, "Документ." + d)); }
        }

        public object Documents { get { return Документы; } }

        public object NewObject(string type, params object[] args)
        {
            switch (type)
            {
                case "Структура": return new Структура();
                case "Массив": return new Массив();
                case "Запрос": return new Запрос(this, (string)args[0]);
                case "УникальныйИдентификатор": return new УникальныйИдентификатор(new Guid((string)args[0]));
            }
            throw new ArgumentException("Тип не определен (" + type + ")");
        }

        public string XMLСтрока(object value) { return Convert.ToString(value, CultureInfo.InvariantCulture); }

        public УникальныйИдентификатор УникальныйИдентификатор(Объект reference) { return reference.УникальныйИдентификатор(); }

        public bool ЭтоПустаяСсылка(Объект reference) { return reference.Id == Guid.Empty; }

        public Guid НомерИзGUID(string id) { return new Guid(id); }

        /// <summary>Writes the event log of the period: one posting event per posted document of the given types, deleted ones too.</summary>
        public void ВыгрузитьЖурналРегистрации(string file, Структура filter)
        {
            XNamespace v8e = "http://v8.1c.ru/eventLog";
            var start = (DateTime)filter["ДатаНачала"];
            var end = (DateTime)filter["ДатаОкончания"];
            var posted = ((Массив)filter["Событие"]).Cast<object>().Contains("_$Data$_.Post")
                ? объекты.Values.Where(r => ((Массив)filter["Метаданные"]).Cast<string>().Contains(r.Тип) && true.Equals(r.Поле("Проведен")))
                : Enumerable.Empty<Объект>();
            new XElement(v8e + "EventLog", new XAttribute(XNamespace.Xmlns + "v8e", v8e),
                from r in posted
                let date = (DateTime)r.Поле("Дата")
                where date >= start && date <= end
                select new XElement(v8e + "Event",
                    new XElement(v8e + "Date", XmlConvert.ToString(date, XmlDateTimeSerializationMode.Unspecified)),
                    new XElement(v8e + "Event", "_$Data$_.Post"),
                    new XElement(v8e + "Metadata", r.Тип),
                    new XElement(v8e + "Data", r.Id))).Save(file);
        }

        internal string Тип(string type) { return объекты.Values.Any(r => r.Тип == type) ? type : null; }

        internal IEnumerable<Объект> Объекты(params string[] types) { return объекты.Values.Where(r => types.Contains(r.Тип) && !r.Удален); }

        internal Объект Ссылка(string type, Guid id)
        {
            Объект o;
            return объекты.TryGetValue(id, out o) && !o.Удален && (type == null || o.Тип == type) ? o : new Объект(this, type, new Dictionary<string, object>());
        }

        /// <summary>A field's value as 1C gives it: references, dates, numbers, tabular sections.</summary>
        internal object Значение(object raw)
        {
            var rows = raw as object[];
            if (rows != null) return rows.Select(r => new Объект(this, null, (Dictionary<string, object>)r)).ToList();
            var s = raw as string;
            if (s == null) return raw == null || raw is bool ? raw : (object)Convert.ToDecimal(raw);
            Guid id;
            if (Guid.TryParse(s, out id)) return Ссылка(null, id);
            var relative = Regex.Match(s, @"^([+-]?\d+)([DM])$");
            if (relative.Success)
            {
                var n = int.Parse(relative.Groups[1].Value);
                return relative.Groups[2].Value == "M" ? DateTime.Today.AddMonths(n) : DateTime.Today.AddDays(n);
            }
            DateTime date;
            return DateTime.TryParseExact(s, "s", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? (object)date : s;
        }
    }
}
