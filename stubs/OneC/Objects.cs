// Stand-in for 1C:Enterprise: the objects its infobase hands out (references and rows, managers, Структура,
// Массив, УникальныйИдентификатор, Запрос and its selection), answering by the names 1C gives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Text.RegularExpressions;

namespace OneC
{
    /// <summary>A reference (catalog item, document) or a tabular section row; its fields come from the data file.</summary>
    public class Объект : DynamicObject
    {
        readonly ИнформационнаяБаза db;
        readonly Dictionary<string, object> поля;

        internal Объект(ИнформационнаяБаза db, string type, Dictionary<string, object> fields)
        {
            this.db = db;
            Тип = type;
            поля = fields;
            object id;
            Id = fields.TryGetValue("Ссылка", out id) ? new Guid((string)id) : Guid.Empty;
        }

        internal string Тип { get; private set; }
        internal Guid Id { get; private set; }
        internal bool Удален { get { return true.Equals(Поле("Удален")); } }

        public Объект Ссылка { get { return this; } }

        public УникальныйИдентификатор УникальныйИдентификатор() { return new УникальныйИдентификатор(Id); }

        internal object Поле(string name)
        {
            object raw;
            return поля.TryGetValue(name, out raw) ? db.Значение(raw) : null;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = Поле(binder.Name);
            return поля.ContainsKey(binder.Name);
        }
    }

    /// <summary>Members looked up by name (metadata, the documents' managers).</summary>
    public class Коллекция : DynamicObject
    {
        readonly Func<string, object> get;

        internal Коллекция(Func<string, object> get) { this.get = get; }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = get(binder.Name);
            return result != null;
        }
    }

    public class МенеджерДокументов
    {
        readonly ИнформационнаяБаза db;
        readonly string type;

        internal МенеджерДокументов(ИнформационнаяБаза db, string type) { this.db = db; this.type = type; }

        public Объект ПолучитьСсылку(УникальныйИдентификатор id) { return db.Ссылка(type, id.Id); }

        public Объект НайтиСсылку(object id) { return db.Ссылка(type, id == null ? Guid.Empty : (Guid)id); }
    }

    public class Структура : Dictionary<string, object>
    {
        public void Вставить(string key, object value) { this[key] = value; }
    }

    /// <summary>A 1C value, not a .NET Guid: its text is had through XMLСтрока.</summary>
    public class УникальныйИдентификатор
    {
        internal УникальныйИдентификатор(Guid id) { Id = id; }
        internal Guid Id { get; private set; }
        public override string ToString() { return Id.ToString(); }
    }

    /// <summary>Enumerable as a COM collection is (IEnumerable), not a generic list.</summary>
    public class Массив : IEnumerable
    {
        readonly List<object> items = new List<object>();
        public void Добавить(object value) { items.Add(value); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>Runs the query language's subset the connectors use: ИЗ one table, conditions Поле = True / Поле >= &amp;Параметр, УПОРЯДОЧИТЬ ПО one field.</summary>
    public class Запрос
    {
        readonly ИнформационнаяБаза db;
        readonly string text;
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        internal Запрос(ИнформационнаяБаза db, string text) { this.db = db; this.text = text; }

        public void УстановитьПараметр(string name, object value) { parameters[name] = value; }

        public Выборка Выполнить()
        {
            var rows = db.Объекты(Regex.Match(text, @"\bИЗ\s+([\w.]+)").Groups[1].Value);
            foreach (Match condition in Regex.Matches(text, @"\.(\w+)\s*(>=|=)\s*(&\w+|True|False)"))
            {
                var field = condition.Groups[1].Value;
                var greater = condition.Groups[2].Value == ">=";
                var operand = condition.Groups[3].Value;
                var value = operand[0] == '&' ? parameters[operand.Substring(1)] : operand == "True";
                rows = rows.Where(r => greater ? Comparer.Default.Compare(r.Поле(field), value) >= 0 : Equals(r.Поле(field), value));
            }
            var order = Regex.Match(text, @"УПОРЯДОЧИТЬ ПО\s+\w+\.(\w+)");
            return new Выборка(order.Success ? rows.OrderBy(r => r.Поле(order.Groups[1].Value)).ToList() : rows.ToList());
        }
    }

    /// <summary>A query's result and its selection: Выбрать starts a pass, Следующий moves to the next row's Ссылка.</summary>
    public class Выборка
    {
        readonly List<Объект> rows;
        int index = -1;

        internal Выборка(List<Объект> rows) { this.rows = rows; }

        public Выборка Выбрать() { return new Выборка(rows); }

        public bool Следующий() { return ++index < rows.Count; }

        public Объект Ссылка { get { return rows[index]; } }
    }
}
