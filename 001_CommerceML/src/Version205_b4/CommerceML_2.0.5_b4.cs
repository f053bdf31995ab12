/*
 * Plain data classes that System.Xml.Serialization.XmlSerializer maps to and from XML. Each class
 * keeps private backing fields behind get/set properties and has no logic of its own. Товар and
 * Документ sit at the top of object trees, and their properties hold nested objects and lists
 * built from the other classes here. Where a class has list or nested-object fields, its
 * constructor creates them, so a new instance can be filled without null checks. Optional
 * value-type members use the bool Specified companion pattern, and choice elements pair an Item
 * with an ItemElementName.
 */
namespace CommerceML.Version205_b4 {
    
    /// <summary>
    /// A named entry whose Значение is a list of strings, so one Наименование can carry several
    /// values. Товар, Документ and ТоварБазоваяЕдиницаПересчет hold lists of these. It has no
    /// serialization attributes, so the serializer maps each property to a child element named
    /// after the property.
    /// </summary>
    public class ЗначениеРеквизита 
    {
        
        private string наименованиеField;
        
        private System.Collections.Generic.List<string> значениеField;

        /// <summary>
        /// Creating the list here makes Значение non-null on a fresh instance, so values can be
        /// added straight away. If a caller assigns null through the setter, the serializer omits
        /// the element.
        /// </summary>
        public ЗначениеРеквизита() {
            this.значениеField = new System.Collections.Generic.List<string>();
        }

        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        public System.Collections.Generic.List<string> Значение {
            get {
                return this.значениеField;
            }
            set {
                this.значениеField = value;
            }
        }
    }

    /// <summary>
    /// Groups Ид, Наименование and a list of string values as one entry. Товар.ЗначенияСвойств
    /// holds these, and its XmlArrayItem gives no name, so each entry is written as an element
    /// named after this class.
    /// </summary>
    public class ЗначенияСвойства 
    {
        
        private string идField;
        
        private string наименованиеField;
        
        private System.Collections.Generic.List<string> значениеField;

        /// <summary>
        /// The values list exists from construction, so an entry read without any value elements
        /// still exposes an empty list rather than null.
        /// </summary>
        public ЗначенияСвойства() {
            this.значениеField = new System.Collections.Generic.List<string>();
        }

        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }

        public string Наименование 
        {
            get 
            {
                return this.наименованиеField;
            }
            set 
            {
                this.наименованиеField = value;
            }
        }

        public System.Collections.Generic.List<string> Значение {
            get {
                return this.значениеField;
            }
            set {
                this.значениеField = value;
            }
        }
    }

    /// <summary>
    /// The largest class here. Every serialized member has an explicit Order from 0 to 20, which
    /// fixes the sequence of child elements the serializer writes, from Ид first to Статус last.
    /// Nested Контрагент objects, a ТоварБазоваяЕдиница and lists such as СтавкиНалогов, Акцизы,
    /// Комплектующие and Аналоги hang off it. The subclasses ТоварКомплектующее and ТоварАналог
    /// reuse this whole layout.
    /// </summary>
    public class Товар 
    {
        
        private string идField;
        
        private string штрихкодField;
        
        private string артикулField;
        
        private string наименованиеField;
        
        private ТоварБазоваяЕдиница базоваяЕдиницаField;
        
        private string идТовараУКонтрагентаField;
        
        private System.Collections.Generic.List<string> группыField;
        
        private string описаниеField;
        
        private System.Collections.Generic.List<string> картинкаField;
        
        private string странаField;
        
        private string торговаяМаркаField;
        
        private Контрагент владелецТорговойМаркиField;
        
        private Контрагент изготовительField;
        
        private System.Collections.Generic.List<ЗначенияСвойства> значенияСвойствField;
        
        private System.Collections.Generic.List<ТоварСтавкаНалога> ставкиНалоговField;
        
        private System.Collections.Generic.List<ТоварАкциз> акцизыField;
        
        private System.Collections.Generic.List<ТоварКомплектующее> комплектующиеField;
        
        private System.Collections.Generic.List<ТоварАналог> аналогиField;
        
        private System.Collections.Generic.List<ХарактеристикиТовараХарактеристикаТовара> характеристикиТовараField;
        
        private System.Collections.Generic.List<ЗначениеРеквизита> значенияРеквизитовField;
        
        private СтатусТип статусField;
        
        /// <summary>
        /// Backs СтатусSpecified. It is false on a new instance, so Статус stays out of the XML
        /// until a caller sets the flag.
        /// </summary>
        private bool статусFieldSpecified;

        /// <summary>
        /// Every list starts empty, and БазоваяЕдиница, ВладелецТорговойМарки and Изготовитель
        /// start as new objects, so code can fill them without null checks. Because these nested
        /// objects are non-null, each is written as an element even when nothing in it was set;
        /// assign null to leave one out. The lists of Товар subclasses are only created empty, so
        /// building a Товар does not recurse into ТоварКомплектующее or ТоварАналог instances.
        /// </summary>
        public Товар() {
            this.значенияРеквизитовField = new System.Collections.Generic.List<ЗначениеРеквизита>();
            this.характеристикиТовараField = new System.Collections.Generic.List<ХарактеристикиТовараХарактеристикаТовара>();
            this.аналогиField = new System.Collections.Generic.List<ТоварАналог>();
            this.комплектующиеField = new System.Collections.Generic.List<ТоварКомплектующее>();
            this.акцизыField = new System.Collections.Generic.List<ТоварАкциз>();
            this.ставкиНалоговField = new System.Collections.Generic.List<ТоварСтавкаНалога>();
            this.значенияСвойствField = new System.Collections.Generic.List<ЗначенияСвойства>();
            this.изготовительField = new Контрагент();
            this.владелецТорговойМаркиField = new Контрагент();
            this.картинкаField = new System.Collections.Generic.List<string>();
            this.группыField = new System.Collections.Generic.List<string>();
            this.базоваяЕдиницаField = new ТоварБазоваяЕдиница();
        }

        [System.Xml.Serialization.XmlElement(Order=0)]
        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order=1)]
        public string Штрихкод {
            get {
                return this.штрихкодField;
            }
            set {
                this.штрихкодField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order=2)]
        public string Артикул {
            get {
                return this.артикулField;
            }
            set {
                this.артикулField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order=3)]
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order=4)]
        public ТоварБазоваяЕдиница БазоваяЕдиница {
            get {
                return this.базоваяЕдиницаField;
            }
            set {
                this.базоваяЕдиницаField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order=5)]
        public string ИдТовараУКонтрагента {
            get {
                return this.идТовараУКонтрагентаField;
            }
            set {
                this.идТовараУКонтрагентаField = value;
            }
        }

        /// <summary>
        /// Written as a wrapper &lt;Группы&gt; holding one &lt;Ид&gt; element per string. For
        /// example, a list of "a" and "b" becomes
        /// &lt;Группы&gt;&lt;Ид&gt;a&lt;/Ид&gt;&lt;Ид&gt;b&lt;/Ид&gt;&lt;/Группы&gt;.
        /// IsNullable=false means a null entry is skipped rather than written as a nil element.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=6)]
        [System.Xml.Serialization.XmlArrayItem("Ид", IsNullable=false)]
        public System.Collections.Generic.List<string> Группы {
            get {
                return this.группыField;
            }
            set {
                this.группыField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order=7)]
        public string Описание {
            get {
                return this.описаниеField;
            }
            set {
                this.описаниеField = value;
            }
        }

        /// <summary>
        /// XmlElement on a list removes the wrapper, so each string becomes its own sibling
        /// &lt;Картинка&gt; element at position 8. An empty list writes nothing. On read, every
        /// &lt;Картинка&gt; element found is appended to the list.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order=8)]
        public System.Collections.Generic.List<string> Картинка {
            get {
                return this.картинкаField;
            }
            set {
                this.картинкаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=9)]
        public string Страна {
            get {
                return this.странаField;
            }
            set {
                this.странаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=10)]
        public string ТорговаяМарка {
            get {
                return this.торговаяМаркаField;
            }
            set {
                this.торговаяМаркаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=11)]
        public Контрагент ВладелецТорговойМарки {
            get {
                return this.владелецТорговойМаркиField;
            }
            set {
                this.владелецТорговойМаркиField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=12)]
        public Контрагент Изготовитель {
            get {
                return this.изготовительField;
            }
            set {
                this.изготовительField = value;
            }
        }
        
        /// <summary>
        /// No item name is given, so each entry is written as an element named after its type,
        /// ЗначенияСвойства, inside the &lt;ЗначенияСвойств&gt; wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=13)]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public System.Collections.Generic.List<ЗначенияСвойства> ЗначенияСвойств {
            get {
                return this.значенияСвойствField;
            }
            set {
                this.значенияСвойствField = value;
            }
        }
        
         /// <summary>
         /// Entries are ТоварСтавкаНалога objects, written as &lt;СтавкаНалога&gt; elements inside
         /// &lt;СтавкиНалогов&gt;.
         /// </summary>
         [System.Xml.Serialization.XmlArray(Order=14)]
        [System.Xml.Serialization.XmlArrayItem("СтавкаНалога", IsNullable=false)]
        public System.Collections.Generic.List<ТоварСтавкаНалога> СтавкиНалогов {
            get {
                return this.ставкиНалоговField;
            }
            set {
                this.ставкиНалоговField = value;
            }
        }
        
        /// <summary>
        /// Each ТоварАкциз becomes an &lt;Акциз&gt; element. Its СуммаЗаЕдиницу is a decimal, so
        /// every entry always writes an amount, 0 when unset.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=15)]
        [System.Xml.Serialization.XmlArrayItem("Акциз", IsNullable=false)]
        public System.Collections.Generic.List<ТоварАкциз> Акцизы {
            get {
                return this.акцизыField;
            }
            set {
                this.акцизыField = value;
            }
        }
        
        /// <summary>
        /// Items are ТоварКомплектующее, a subclass of Товар, so each &lt;Комплектующее&gt; element
        /// carries the full set of Товар elements plus ИдКаталога, ИдКлассификатора and Количество.
        /// Each item has its own Комплектующие list, so components can nest as deep as a caller
        /// builds them.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=16)]
        [System.Xml.Serialization.XmlArrayItem("Комплектующее", IsNullable=false)]
        public System.Collections.Generic.List<ТоварКомплектующее> Комплектующие {
            get {
                return this.комплектующиеField;
            }
            set {
                this.комплектующиеField = value;
            }
        }
        
        /// <summary>
        /// Same shape as Комплектующие, but the items are ТоварАналог, which adds ИдКаталога and
        /// ИдКлассификатора but no Количество.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=17)]
        [System.Xml.Serialization.XmlArrayItem("Аналог", IsNullable=false)]
        public System.Collections.Generic.List<ТоварАналог> Аналоги {
            get {
                return this.аналогиField;
            }
            set {
                this.аналогиField = value;
            }
        }
        
        /// <summary>
        /// Plain name/value string pairs, each written as &lt;ХарактеристикаТовара&gt;. Unlike
        /// ЗначенияСвойства, they carry no Ид and hold a single value.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=18)]
        [System.Xml.Serialization.XmlArrayItem("ХарактеристикаТовара", IsNullable=false)]
        public System.Collections.Generic.List<ХарактеристикиТовараХарактеристикаТовара> ХарактеристикиТовара {
            get {
                return this.характеристикиТовараField;
            }
            set {
                this.характеристикиТовараField = value;
            }
        }
        
        /// <summary>
        /// Uses the same ЗначениеРеквизита type as Документ.ЗначенияРеквизитов. XmlArrayItem names
        /// no element, so items are written under the class name.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=19)]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public System.Collections.Generic.List<ЗначениеРеквизита> ЗначенияРеквизитов {
            get {
                return this.значенияРеквизитовField;
            }
            set {
                this.значенияРеквизитовField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=20)]
        public СтатусТип Статус {
            get {
                return this.статусField;
            }
            set {
                this.статусField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag itself out of the XML, while the serializer still uses it by
        /// name. When it is false, Статус is skipped on write, and reading a &lt;Статус&gt; element
        /// sets it to true. Setting Статус alone is not enough to emit it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool СтатусSpecified {
            get {
                return this.статусFieldSpecified;
            }
            set {
                this.статусFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// A mixed-content element. The XmlText list gathers the text nodes of &lt;БазоваяЕдиница&gt;,
    /// while Пересчет, Код, НаименованиеПолное and МеждународноеСокращение map to child elements.
    /// For example, text "x" followed by a &lt;Код&gt; child yields Text = ["x"], with Код set from
    /// the child.
    /// </summary>
    public class ТоварБазоваяЕдиница 
    {
        
        private System.Collections.Generic.List<ТоварБазоваяЕдиницаПересчет> пересчетField;
        
        private System.Collections.Generic.List<string> textField;
        
        private string кодField;

        private string наименованиеПолноеField;
        
        private string международноеСокращениеField;

        /// <summary>
        /// Both lists exist from the start, so reading an element with no text or no Пересчет
        /// entries leaves them empty rather than null.
        /// </summary>
        public ТоварБазоваяЕдиница() {
            this.textField = new System.Collections.Generic.List<string>();
            this.пересчетField = new System.Collections.Generic.List<ТоварБазоваяЕдиницаПересчет>();
        }

        public System.Collections.Generic.List<ТоварБазоваяЕдиницаПересчет> Пересчет {
            get {
                return this.пересчетField;
            }
            set {
                this.пересчетField = value;
            }
        }

        /// <summary>
        /// This is a List&lt;string&gt;, so text split by child elements is kept as separate
        /// entries in document order; joining them rebuilds the full text.
        /// </summary>
        [System.Xml.Serialization.XmlText()]
        public System.Collections.Generic.List<string> Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }

        public string Код {
            get {
                return this.кодField;
            }
            set {
                this.кодField = value;
            }
        }

        public string НаименованиеПолное {
            get {
                return this.наименованиеПолноеField;
            }
            set {
                this.наименованиеПолноеField = value;
            }
        }

        public string МеждународноеСокращение {
            get {
                return this.международноеСокращениеField;
            }
            set {
                this.международноеСокращениеField = value;
            }
        }
    }
    
    /// <summary>
    /// One entry of ТоварБазоваяЕдиница.Пересчет, holding ordered Единица and Коэффициент strings
    /// and a list of ЗначениеРеквизита. Коэффициент is a string, so its text is kept exactly as
    /// written, whether "0.5" or "0,5", and any numeric conversion is left to the caller.
    /// </summary>
    public class ТоварБазоваяЕдиницаПересчет 
    {
        
        private string единицаField;
        
        private string коэффициентField;
        
        private System.Collections.Generic.List<ЗначениеРеквизита> дополнительныеДанныеField;

        public ТоварБазоваяЕдиницаПересчет() {
            this.дополнительныеДанныеField = new System.Collections.Generic.List<ЗначениеРеквизита>();
        }

        [System.Xml.Serialization.XmlElement(Order=0)]
        public string Единица {
            get {
                return this.единицаField;
            }
            set {
                this.единицаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=1)]
        public string Коэффициент {
            get {
                return this.коэффициентField;
            }
            set {
                this.коэффициентField = value;
            }
        }
        
        /// <summary>
        /// Items have no explicit name, so each is written as &lt;ЗначениеРеквизита&gt; inside the
        /// &lt;ДополнительныеДанные&gt; wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=2)]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public System.Collections.Generic.List<ЗначениеРеквизита> ДополнительныеДанные {
            get {
                return this.дополнительныеДанныеField;
            }
            set {
                this.дополнительныеДанныеField = value;
            }
        }
    }
    
    /// <summary>
    /// Ставка is kept as a string, so any rate text, numeric or not, round-trips unchanged without
    /// parsing.
    /// </summary>
    public class ТоварСтавкаНалога 
    {
        
        private string наименованиеField;
        
        private string ставкаField;

        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        public string Ставка {
            get {
                return this.ставкаField;
            }
            set {
                this.ставкаField = value;
            }
        }
    }
    
    /// <summary>
    /// СуммаЗаЕдиницу is a decimal with no Specified companion, so it is always written, as 0 when
    /// unset. The serializer formats it in invariant form, so 12.5m is written as "12.5". Reading
    /// "12,5" fails with an InvalidOperationException rather than yielding a value.
    /// </summary>
    public class ТоварАкциз 
    {
        
        private string наименованиеField;
        
        private decimal суммаЗаЕдиницуField;
        
        private string валютаField;

        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        public decimal СуммаЗаЕдиницу {
            get {
                return this.суммаЗаЕдиницуField;
            }
            set {
                this.суммаЗаЕдиницуField = value;
            }
        }
        
        public string Валюта {
            get {
                return this.валютаField;
            }
            set {
                this.валютаField = value;
            }
        }
    }
    
    /// <summary>
    /// Inherits every Товар member, including its own nested Комплектующие and Аналоги lists, and
    /// adds three members with their own Order values 0 to 2.
    /// </summary>
    public class ТоварКомплектующее : Товар 
    {
        
        private string идКаталогаField;
        
        private string идКлассификатораField;
        
        private decimal количествоField;

        [System.Xml.Serialization.XmlElement(Order=0)]
        public string ИдКаталога {
            get {
                return this.идКаталогаField;
            }
            set {
                this.идКаталогаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=1)]
        public string ИдКлассификатора {
            get {
                return this.идКлассификатораField;
            }
            set {
                this.идКлассификатораField = value;
            }
        }
        
        /// <summary>
        /// Количество is a decimal with no Specified flag, so it is always written: 0 on an unset
        /// entry, and in invariant form such as "2.5" for 2.5m.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order=2)]
        public decimal Количество {
            get {
                return this.количествоField;
            }
            set {
                this.количествоField = value;
            }
        }
    }
    
    /// <summary>
    /// A full Товар plus ИдКаталога and ИдКлассификатора, without the Количество that
    /// ТоварКомплектующее has. It is the item type of Товар.Аналоги.
    /// </summary>
    public class ТоварАналог : Товар 
    {
        
        private string идКаталогаField;
        
        private string идКлассификатораField;

        [System.Xml.Serialization.XmlElement(Order=0)]
        public string ИдКаталога {
            get {
                return this.идКаталогаField;
            }
            set {
                this.идКаталогаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Order=1)]
        public string ИдКлассификатора {
            get {
                return this.идКлассификатораField;
            }
            set {
                this.идКлассификатораField = value;
            }
        }
    }
    
    /// <summary>
    /// A string pair used for the items of Товар.ХарактеристикиТовара. The class name never appears
    /// in the XML, because the list's XmlArrayItem names each item ХарактеристикаТовара.
    /// </summary>
    public class ХарактеристикиТовараХарактеристикаТовара 
    {
        
        private string наименованиеField;
        
        private string значениеField;

        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        public string Значение {
            get {
                return this.значениеField;
            }
            set {
                this.значениеField = value;
            }
        }
    }

    /// <summary>
    /// Base for ТипЦеныНалог and ДокументНалог, holding Наименование and two optional flags. Each
    /// bool has a Specified companion, so the XML can show three states: absent, true or false. For
    /// example, УчтеноВСумме = false with УчтеноВСуммеSpecified = true writes
    /// &lt;УчтеноВСумме&gt;false&lt;/УчтеноВСумме&gt;, while leaving the companion false writes
    /// nothing.
    /// </summary>
    public class Налог 
    {
        
        private string наименованиеField;
        
        private bool учтеноВСуммеField;
        
        private bool учтеноВСуммеFieldSpecified;
        
        private bool акцизField;
        
        private bool акцизFieldSpecified;

        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        public bool УчтеноВСумме {
            get {
                return this.учтеноВСуммеField;
            }
            set {
                this.учтеноВСуммеField = value;
            }
        }
        
        /// <summary>
        /// Must be true for УчтеноВСумме to be written at all; the serializer sets it to true when
        /// it reads that element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool УчтеноВСуммеSpecified {
            get {
                return this.учтеноВСуммеFieldSpecified;
            }
            set {
                this.учтеноВСуммеFieldSpecified = value;
            }
        }
        
        public bool Акциз {
            get {
                return this.акцизField;
            }
            set {
                this.акцизField = value;
            }
        }
        
        /// <summary>
        /// The same rule for Акциз: it starts false, and the serializer sets it when &lt;Акциз&gt;
        /// is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool АкцизSpecified {
            get {
                return this.акцизFieldSpecified;
            }
            set {
                this.акцизFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Holds Ид, Наименование, Валюта and Описание strings plus a list of ТипЦеныНалог. The list is
    /// created in the constructor, so entries can be added to a new instance directly.
    /// </summary>
    public class ТипЦены 
    {
        
        private string идField;
        
        private string наименованиеField;
        
        private string валютаField;
        
        private string описаниеField;
        
        private System.Collections.Generic.List<ТипЦеныНалог> налогField;

        public ТипЦены() {
            this.налогField = new System.Collections.Generic.List<ТипЦеныНалог>();
        }

        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }
        
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        public string Валюта {
            get {
                return this.валютаField;
            }
            set {
                this.валютаField = value;
            }
        }
        
        public string Описание {
            get {
                return this.описаниеField;
            }
            set {
                this.описаниеField = value;
            }
        }
        
        /// <summary>
        /// Has no XML attributes, so the serializer's default list handling applies to these
        /// entries, each of which carries the full set of Налог members.
        /// </summary>
        public System.Collections.Generic.List<ТипЦеныНалог> Налог {
            get {
                return this.налогField;
            }
            set {
                this.налогField = value;
            }
        }
    }

    /// <summary>
    /// Adds no members. It gives the tax entries of ТипЦены a type separate from ДокументНалог,
    /// which extends Налог with Сумма and Ставка.
    /// </summary>
    public class ТипЦеныНалог : Налог {
    }

    /// <summary>
    /// Holds Ид, Наименование and Описание, plus three optional members, Обязательное,
    /// Множественное and ТипЗначений, each gated by its Specified flag. It also has a
    /// ВариантыЗначений object created up front and a bool Item whose element name is chosen at run
    /// time through ItemElementName.
    /// </summary>
    public class Свойство {
        
        private string идField;
        
        private string наименованиеField;
        
        private string описаниеField;
        
        private ОбязательностьСвойствТип обязательноеField;
        
        private bool обязательноеFieldSpecified;
        
        private bool множественноеField;
        
        private bool множественноеFieldSpecified;
        
        private ТипЗначенийТип типЗначенийField;
        
        private bool типЗначенийFieldSpecified;
        
        private СвойствоВариантыЗначений вариантыЗначенийField;
        
        private bool itemField;
        
        private ItemChoiceType1 itemElementNameField;

        /// <summary>
        /// Only ВариантыЗначений is created here. Since it is non-null, a new Свойство writes a
        /// &lt;ВариантыЗначений&gt; element even when both of its lists are empty.
        /// </summary>
        public Свойство() {
            this.вариантыЗначенийField = new СвойствоВариантыЗначений();
        }

        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }
        
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        public string Описание {
            get {
                return this.описаниеField;
            }
            set {
                this.описаниеField = value;
            }
        }
        
        public ОбязательностьСвойствТип Обязательное {
            get {
                return this.обязательноеField;
            }
            set {
                this.обязательноеField = value;
            }
        }
        
        /// <summary>
        /// Обязательное is an enum, so this flag is the only way to leave it out. The flag starts
        /// false, so a value assigned without setting it is not written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ОбязательноеSpecified {
            get {
                return this.обязательноеFieldSpecified;
            }
            set {
                this.обязательноеFieldSpecified = value;
            }
        }
        
        public bool Множественное {
            get {
                return this.множественноеField;
            }
            set {
                this.множественноеField = value;
            }
        }
        
        /// <summary>
        /// The same pattern for Множественное: when this is false on write, the element is
        /// suppressed even if Множественное is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool МножественноеSpecified {
            get {
                return this.множественноеFieldSpecified;
            }
            set {
                this.множественноеFieldSpecified = value;
            }
        }
        
        public ТипЗначенийТип ТипЗначений {
            get {
                return this.типЗначенийField;
            }
            set {
                this.типЗначенийField = value;
            }
        }
        
        /// <summary>
        /// Gates ТипЗначений the same way. After a read, true means the element was present and
        /// ТипЗначений holds its parsed value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ТипЗначенийSpecified {
            get {
                return this.типЗначенийFieldSpecified;
            }
            set {
                this.типЗначенийFieldSpecified = value;
            }
        }
        
        public СвойствоВариантыЗначений ВариантыЗначений {
            get {
                return this.вариантыЗначенийField;
            }
            set {
                this.вариантыЗначенийField = value;
            }
        }
        
        /// <summary>
        /// The bool is written under whichever element name ItemElementName selects, so set
        /// ItemElementName before serializing. On read, the serializer fills both from the element
        /// it matched. Until it is set, ItemElementName holds its enum type's default value.
        /// </summary>
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public bool Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    /// <summary>
    /// Two parallel lists, one of plain string values and one of СвойствоВариантыЗначенийСправочник
    /// entries; the constructor creates both.
    /// </summary>
    public class СвойствоВариантыЗначений {
        
        private System.Collections.Generic.List<string> значениеField;
        
        private System.Collections.Generic.List<СвойствоВариантыЗначенийСправочник> справочникField;

        public СвойствоВариантыЗначений() {
            this.справочникField = new System.Collections.Generic.List<СвойствоВариантыЗначенийСправочник>();
            this.значениеField = new System.Collections.Generic.List<string>();
        }
        
        public System.Collections.Generic.List<string> Значение {
            get {
                return this.значениеField;
            }
            set {
                this.значениеField = value;
            }
        }
        
        public System.Collections.Generic.List<СвойствоВариантыЗначенийСправочник> Справочник {
            get {
                return this.справочникField;
            }
            set {
                this.справочникField = value;
            }
        }
    }
    
    /// <summary>
    /// Pairs ИдЗначения with its string Значение. Entries live in
    /// СвойствоВариантыЗначений.Справочник.
    /// </summary>
    public class СвойствоВариантыЗначенийСправочник {
        
        private string идЗначенияField;
        
        private string значениеField;

        public string ИдЗначения {
            get {
                return this.идЗначенияField;
            }
            set {
                this.идЗначенияField = value;
            }
        }
        
        public string Значение {
            get {
                return this.значениеField;
            }
            set {
                this.значениеField = value;
            }
        }
    }

    /// <summary>
    /// A tree node: Группы holds child Группа objects, each with its own Свойства and Группы lists.
    /// The constructor creates only empty lists, so a tree is as deep as callers make it.
    /// Serializing walks it recursively, writing one nested &lt;Группы&gt; wrapper per level.
    /// </summary>
    public class Группа 
    {
        
        private string идField;
        
        private string наименованиеField;
        
        private string описаниеField;
        
        private System.Collections.Generic.List<Свойство> свойстваField;
        
        private System.Collections.Generic.List<Группа> группыField;

        public Группа() {
            this.группыField = new System.Collections.Generic.List<Группа>();
            this.свойстваField = new System.Collections.Generic.List<Свойство>();
        }

        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }
        
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        public string Описание {
            get {
                return this.описаниеField;
            }
            set {
                this.описаниеField = value;
            }
        }
        
        /// <summary>
        /// Items are written under the class name, &lt;Свойство&gt;, inside the &lt;Свойства&gt;
        /// wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=3)]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public System.Collections.Generic.List<Свойство> Свойства {
            get {
                return this.свойстваField;
            }
            set {
                this.свойстваField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArray(Order=4)]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public System.Collections.Generic.List<Группа> Группы {
            get {
                return this.группыField;
            }
            set {
                this.группыField = value;
            }
        }
    }

    /// <summary>
    /// Holds СчетКорреспондентский, Наименование, a БанкАдрес and a list of
    /// КонтактнаяИнформацияКонтакт, plus a string Item whose element name comes from
    /// ItemElementName.
    /// </summary>
    public class Банк 
    {
        
        private string счетКорреспондентскийField;
        
        private string наименованиеField;
        
        private БанкАдрес адресField;
        
        private System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> контактыField;
        
        private string itemField;
        
        private ItemChoiceType itemElementNameField;

        /// <summary>
        /// Адрес and Контакты are ready on a new Банк. Because Адрес is non-null, it is written as
        /// an element unless a caller sets it to null.
        /// </summary>
        public Банк() {
            this.контактыField = new System.Collections.Generic.List<КонтактнаяИнформацияКонтакт>();
            this.адресField = new БанкАдрес();
        }

        public string СчетКорреспондентский {
            get {
                return this.счетКорреспондентскийField;
            }
            set {
                this.счетКорреспондентскийField = value;
            }
        }
        
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        public БанкАдрес Адрес {
            get {
                return this.адресField;
            }
            set {
                this.адресField = value;
            }
        }
        
        /// <summary>
        /// Each КонтактнаяИнформацияКонтакт is written as a &lt;Контакт&gt; element inside
        /// &lt;Контакты&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=3)]
        [System.Xml.Serialization.XmlArrayItem("Контакт", IsNullable=false)]
        public System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> Контакты {
            get {
                return this.контактыField;
            }
            set {
                this.контактыField = value;
            }
        }
        
        /// <summary>
        /// The string is written under the element name held in ItemElementName, so set that
        /// property first. After a read, ItemElementName tells which element supplied the value.
        /// </summary>
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    /// <summary>
    /// Adds nothing to Адрес; it serves as the declared type of Банк.Адрес.
    /// </summary>
    public class БанкАдрес : Адрес {
    }

    /// <summary>
    /// Holds НомерСчета, Комментарий and two Банк objects. The constructor builds both banks, and
    /// each Банк constructor builds its own БанкАдрес and contact list. So one new РасчетныйСчет
    /// allocates two complete bank subtrees.
    /// </summary>
    public class РасчетныйСчет 
    {
        
        private string номерСчетаField;
        
        private Банк банкField;
        
        private Банк банкКорреспондентField;
        
        private string комментарийField;

        public РасчетныйСчет() {
            this.банкКорреспондентField = new Банк();
            this.банкField = new Банк();
        }

        public string НомерСчета {
            get {
                return this.номерСчетаField;
            }
            set {
                this.номерСчетаField = value;
            }
        }
        
        public Банк Банк {
            get {
                return this.банкField;
            }
            set {
                this.банкField = value;
            }
        }
        
        public Банк БанкКорреспондент {
            get {
                return this.банкКорреспондентField;
            }
            set {
                this.банкКорреспондентField = value;
            }
        }
        
        public string Комментарий {
            get {
                return this.комментарийField;
            }
            set {
                this.комментарийField = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps a single list of РасчетныйСчет. The list exists from construction, so accounts can be
    /// added without a null check.
    /// </summary>
    public class КонтрагентРасчетныеСчета 
    {
        
        private System.Collections.Generic.List<РасчетныйСчет> расчетныйСчетField;

        public КонтрагентРасчетныеСчета() {
            this.расчетныйСчетField = new System.Collections.Generic.List<РасчетныйСчет>();
        }

        public System.Collections.Generic.List<РасчетныйСчет> РасчетныйСчет {
            get {
                return this.расчетныйСчетField;
            }
            set {
                this.расчетныйСчетField = value;
            }
        }
    }

    /// <summary>
    /// Four strings plus ДатаВыдачи. ДатаВыдачи is a DateTime with no Specified companion, so it is
    /// always written; if left unset it holds DateTime.MinValue, and that value goes into the XML.
    /// </summary>
    public class КонтрагентУдостоверениеЛичности 
    {
        
        private string видДокументаField;
        
        private string серияField;
        
        private string номерField;
        
        private System.DateTime датаВыдачиField;
        
        private string кемВыданField;

        public string ВидДокумента 
        {
            get 
            {
                return this.видДокументаField;
            }
            set 
            {
                this.видДокументаField = value;
            }
        }
        
        public string Серия 
        {
            get 
            {
                return this.серияField;
            }
            set 
            {
                this.серияField = value;
            }
        }
        
        public string Номер 
        {
            get 
            {
                return this.номерField;
            }
            set 
            {
                this.номерField = value;
            }
        }
        
        public System.DateTime ДатаВыдачи 
        {
            get 
            {
                return this.датаВыдачиField;
            }
            set 
            {
                this.датаВыдачиField = value;
            }
        }
        
        public string КемВыдан 
        {
            get 
            {
                return this.кемВыданField;
            }
            set 
            {
                this.кемВыданField = value;
            }
        }
    }
    
    /// <summary>
    /// A Контрагент with one extra string, Отношение; all other members come from Контрагент.
    /// </summary>
    public class КонтрагентПредставитель : Контрагент 
    {
        
        private string отношениеField;

        public string Отношение 
        {
            get 
            {
                return this.отношениеField;
            }
            set 
            {
                this.отношениеField = value;
            }
        }
    }

    /// <summary>
    /// The root of a document tree, holding Ид, Номер, Дата, ХозОперация, Роль, Валюта, Курс and
    /// Сумма, six lists and two optional dates. Value-type members without a Specified flag (Дата,
    /// ХозОперация, Роль and Сумма) are always written. So an unset Документ still emits Дата as
    /// DateTime.MinValue and Сумма as 0. Курс is a string and passes through unparsed.
    /// </summary>
    public class Документ 
    {
        
        private string идField;
        
        private string номерField;
        
        private System.DateTime датаField;
        
        private ХозОперацияТип хозОперацияField;
        
        private РольТип рольField;
        
        private string валютаField;
        
        private string курсField;
        
        private decimal суммаField;
        
        private System.Collections.Generic.List<ДокументКонтрагент> контрагентыField;
        
        private System.DateTime времяField;
        
        private bool времяFieldSpecified;
        
        private System.DateTime срокПлатежаField;
        
        private bool срокПлатежаFieldSpecified;
        
        private string комментарийField;
        
        private System.Collections.Generic.List<ДокументНалог> налогиField;
        
        private System.Collections.Generic.List<Скидка> скидкиField;
        
        private System.Collections.Generic.List<ДопРасход> допРасходыField;
        
        private System.Collections.Generic.List<ДокументТовар> товарыField;
        
        private System.Collections.Generic.List<ЗначениеРеквизита> значенияРеквизитовField;

        /// <summary>
        /// All six lists are created here, so Товары, Налоги, Скидки, ДопРасходы, Контрагенты and
        /// ЗначенияРеквизитов can be added to on a new Документ directly.
        /// </summary>
        public Документ() {
            this.значенияРеквизитовField = new System.Collections.Generic.List<ЗначениеРеквизита>();
            this.товарыField = new System.Collections.Generic.List<ДокументТовар>();
            this.допРасходыField = new System.Collections.Generic.List<ДопРасход>();
            this.скидкиField = new System.Collections.Generic.List<Скидка>();
            this.налогиField = new System.Collections.Generic.List<ДокументНалог>();
            this.контрагентыField = new System.Collections.Generic.List<ДокументКонтрагент>();
        }

        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }
        
        public string Номер {
            get {
                return this.номерField;
            }
            set {
                this.номерField = value;
            }
        }
        
        public System.DateTime Дата {
            get {
                return this.датаField;
            }
            set {
                this.датаField = value;
            }
        }
        
        public ХозОперацияТип ХозОперация {
            get {
                return this.хозОперацияField;
            }
            set {
                this.хозОперацияField = value;
            }
        }
        
        public РольТип Роль {
            get {
                return this.рольField;
            }
            set {
                this.рольField = value;
            }
        }
        
        public string Валюта {
            get {
                return this.валютаField;
            }
            set {
                this.валютаField = value;
            }
        }
        
        public string Курс {
            get {
                return this.курсField;
            }
            set {
                this.курсField = value;
            }
        }
        
        public decimal Сумма {
            get {
                return this.суммаField;
            }
            set {
                this.суммаField = value;
            }
        }
        
        /// <summary>
        /// Items are ДокументКонтрагент objects, written as &lt;Контрагент&gt; elements inside
        /// &lt;Контрагенты&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=8)]
        [System.Xml.Serialization.XmlArrayItem("Контрагент", IsNullable=false)]
        public System.Collections.Generic.List<ДокументКонтрагент> Контрагенты {
            get {
                return this.контрагентыField;
            }
            set {
                this.контрагентыField = value;
            }
        }
        
        public System.DateTime Время {
            get {
                return this.времяField;
            }
            set {
                this.времяField = value;
            }
        }
        
        /// <summary>
        /// Время is written only when this is true. It starts false, so assigning Время alone
        /// leaves the element out. The serializer sets it when &lt;Время&gt; is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ВремяSpecified {
            get {
                return this.времяFieldSpecified;
            }
            set {
                this.времяFieldSpecified = value;
            }
        }
        
        public System.DateTime СрокПлатежа {
            get {
                return this.срокПлатежаField;
            }
            set {
                this.срокПлатежаField = value;
            }
        }
        
        /// <summary>
        /// The same gate for СрокПлатежа: false suppresses the element, and true writes the stored
        /// DateTime. That includes DateTime.MinValue if СрокПлатежа was never assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool СрокПлатежаSpecified {
            get {
                return this.срокПлатежаFieldSpecified;
            }
            set {
                this.срокПлатежаFieldSpecified = value;
            }
        }
        
        public string Комментарий {
            get {
                return this.комментарийField;
            }
            set {
                this.комментарийField = value;
            }
        }
        
        /// <summary>
        /// Each ДокументНалог is written as &lt;Налог&gt;, carrying the inherited Наименование and
        /// optional flags plus Сумма and Ставка.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=12)]
        [System.Xml.Serialization.XmlArrayItem("Налог", IsNullable=false)]
        public System.Collections.Generic.List<ДокументНалог> Налоги {
            get {
                return this.налогиField;
            }
            set {
                this.налогиField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArray(Order=13)]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public System.Collections.Generic.List<Скидка> Скидки {
            get {
                return this.скидкиField;
            }
            set {
                this.скидкиField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArray(Order=14)]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public System.Collections.Generic.List<ДопРасход> ДопРасходы {
            get {
                return this.допРасходыField;
            }
            set {
                this.допРасходыField = value;
            }
        }
        
        /// <summary>
        /// Items are ДокументТовар objects, written under the element name Товар rather than their
        /// type name.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=15)]
        [System.Xml.Serialization.XmlArrayItem("Товар", IsNullable=false)]
        public System.Collections.Generic.List<ДокументТовар> Товары {
            get {
                return this.товарыField;
            }
            set {
                this.товарыField = value;
            }
        }
        
        /// <summary>
        /// Uses the same item type as Товар.ЗначенияРеквизитов, so one ЗначениеРеквизита shape
        /// serves both roots.
        /// </summary>
        [System.Xml.Serialization.XmlArray(Order=16)]
        [System.Xml.Serialization.XmlArrayItem(IsNullable=false)]
        public System.Collections.Generic.List<ЗначениеРеквизита> ЗначенияРеквизитов {
            get {
                return this.значенияРеквизитовField;
            }
            set {
                this.значенияРеквизитовField = value;
            }
        }
    }
    
    /// <summary>
    /// A Контрагент extended with Роль, a РасчетныйСчет and a Склад. Роль has no Specified
    /// companion, so it is always written. The constructor creates the РасчетныйСчет and the Склад,
    /// and the РасчетныйСчет in turn creates two Банк objects. So a new ДокументКонтрагент already
    /// carries that whole subtree.
    /// </summary>
    public class ДокументКонтрагент : Контрагент 
    {
        
        private РольТип рольField;
        
        private РасчетныйСчет расчетныйСчетField;
        
        private Склад складField;

        public ДокументКонтрагент() {
            this.складField = new Склад();
            this.расчетныйСчетField = new РасчетныйСчет();
        }

        public РольТип Роль {
            get {
                return this.рольField;
            }
            set {
                this.рольField = value;
            }
        }
        
        public РасчетныйСчет РасчетныйСчет {
            get {
                return this.расчетныйСчетField;
            }
            set {
                this.расчетныйСчетField = value;
            }
        }
        
        public Склад Склад {
            get {
                return this.складField;
            }
            set {
                this.складField = value;
            }
        }
    }
    
    /// <summary>
    /// Adds two members to the inherited Налог members. Сумма is a decimal that is always written
    /// in invariant form, so 18.5m becomes "18.5". Ставка is a string kept exactly as written.
    /// </summary>
    public class ДокументНалог : Налог 
    {
        
        private decimal суммаField;
        
        private string ставкаField;

        public decimal Сумма {
            get {
                return this.суммаField;
            }
            set {
                this.суммаField = value;
            }
        }
        
        public string Ставка {
            get {
                return this.ставкаField;
            }
            set {
                this.ставкаField = value;
            }
        }
    }
}
