/*
 * Models a catalog product and its nested parts for XmlSerializer. Товар fixes its child-element
 * sequence with Order 0 to 20 and unqualified names. Its constructor pre-creates every collection
 * and nested object, so callers can append without null checks. ТоварКомплектующее and ТоварАналог
 * extend Товар with catalog references, so a product can nest other full products as components or
 * analogues. ТоварБазоваяЕдиница carries a unit with conversion rows, and the small classes hold
 * tax rates, excises and name/value characteristics.
 */
namespace CommerceML.Version205 {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Every serialized member of Товар carries an Order value. XmlSerializer rejects a class where
    /// some element members have Order and others do not, so any new property needs its own Order,
    /// numbered for where it should appear in the sequence.
    /// </summary>
    public class Товар {
        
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
        
        /// <summary>
        /// СтавкиНалогов and ЗначенияРеквизитов are arrays while the other collections are lists.
        /// Adding an item to either array means assigning a new, larger array.
        /// </summary>
        private ТоварСтавкаНалога[] ставкиНалоговField;
        
        private System.Collections.Generic.List<ТоварАкциз> акцизыField;
        
        private System.Collections.Generic.List<ТоварКомплектующее> комплектующиеField;
        
        private System.Collections.Generic.List<ТоварАналог> аналогиField;
        
        private System.Collections.Generic.List<ХарактеристикиТовараХарактеристикаТовара> характеристикиТовараField;
        
        private ЗначениеРеквизита[] значенияРеквизитовField;
        
        private СтатусТип статусField;

        /// <summary>
        /// This is the only Specified flag on Товар, so Статус is the only member that is left out
        /// while it is unset.
        /// </summary>
        private bool статусFieldSpecified;

        /// <summary>
        /// Both arrays start at length 0 and every list starts empty. The two Контрагент objects
        /// and the base unit are created here too. The serializer writes non-null objects and
        /// non-null collections, so a fresh Товар emits ВладелецТорговойМарки, Изготовитель,
        /// БазоваяЕдиница and empty wrapper elements even if nothing was set. Assign null to
        /// suppress any of them.
        /// </summary>
        public Товар() {
            this.значенияРеквизитовField = new ЗначениеРеквизита[0];
            this.характеристикиТовараField = new System.Collections.Generic.List<ХарактеристикиТовараХарактеристикаТовара>();
            this.аналогиField = new System.Collections.Generic.List<ТоварАналог>();
            this.комплектующиеField = new System.Collections.Generic.List<ТоварКомплектующее>();
            this.акцизыField = new System.Collections.Generic.List<ТоварАкциз>();
            this.ставкиНалоговField = new ТоварСтавкаНалога[0];
            this.значенияСвойствField = new System.Collections.Generic.List<ЗначенияСвойства>();
            this.изготовительField = new Контрагент();
            this.владелецТорговойМаркиField = new Контрагент();
            this.картинкаField = new System.Collections.Generic.List<string>();
            this.группыField = new System.Collections.Generic.List<string>();
            this.базоваяЕдиницаField = new ТоварБазоваяЕдиница();
        }
        
        /// <summary>
        /// Form=Unqualified writes the element name without a namespace prefix. Order=0 makes Ид
        /// the first child element of the product.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string Штрихкод {
            get {
                return this.штрихкодField;
            }
            set {
                this.штрихкодField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string Артикул {
            get {
                return this.артикулField;
            }
            set {
                this.артикулField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        /// <summary>
        /// A complex element: see ТоварБазоваяЕдиница for how its text and child elements are
        /// split.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public ТоварБазоваяЕдиница БазоваяЕдиница {
            get {
                return this.базоваяЕдиницаField;
            }
            set {
                this.базоваяЕдиницаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string ИдТовараУКонтрагента {
            get {
                return this.идТовараУКонтрагентаField;
            }
            set {
                this.идТовараУКонтрагентаField = value;
            }
        }
        
        /// <summary>
        /// XmlArray together with XmlArrayItem("Ид") writes a Группы wrapper with one Ид child per
        /// string. For example, two group ids give a Группы element holding two Ид elements.
        /// IsNullable=false means null entries are skipped instead of being written as nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Ид", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public System.Collections.Generic.List<string> Группы {
            get {
                return this.группыField;
            }
            set {
                this.группыField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string Описание {
            get {
                return this.описаниеField;
            }
            set {
                this.описаниеField = value;
            }
        }
        
        /// <summary>
        /// Each picture is written as its own Картинка element, with no wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public System.Collections.Generic.List<string> Картинка {
            get {
                return this.картинкаField;
            }
            set {
                this.картинкаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public string Страна {
            get {
                return this.странаField;
            }
            set {
                this.странаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public string ТорговаяМарка {
            get {
                return this.торговаяМаркаField;
            }
            set {
                this.торговаяМаркаField = value;
            }
        }
        
        /// <summary>
        /// ВладелецТорговойМарки and Изготовитель share the Контрагент type. They are told apart
        /// only by their element names, at Order 11 and 12.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public Контрагент ВладелецТорговойМарки {
            get {
                return this.владелецТорговойМаркиField;
            }
            set {
                this.владелецТорговойМаркиField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public Контрагент Изготовитель {
            get {
                return this.изготовительField;
            }
            set {
                this.изготовительField = value;
            }
        }
        
        /// <summary>
        /// No item name is given, so each entry is written under the default name for its type,
        /// inside a ЗначенияСвойств wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public System.Collections.Generic.List<ЗначенияСвойства> ЗначенияСвойств {
            get {
                return this.значенияСвойствField;
            }
            set {
                this.значенияСвойствField = value;
            }
        }
        
        /// <summary>
        /// Items are written as СтавкаНалога elements. When reading, the serializer assigns a new
        /// array that replaces the empty one from the constructor.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("СтавкаНалога", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public ТоварСтавкаНалога[] СтавкиНалогов {
            get {
                return this.ставкиНалоговField;
            }
            set {
                this.ставкиНалоговField = value;
            }
        }
        
        /// <summary>
        /// Each excise is written as an Акциз element inside an Акцизы wrapper. Its per-unit amount
        /// is always present; see ТоварАкциз.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Акциз", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public System.Collections.Generic.List<ТоварАкциз> Акцизы {
            get {
                return this.акцизыField;
            }
            set {
                this.акцизыField = value;
            }
        }
        
        /// <summary>
        /// Each Комплектующее is a full ТоварКомплектующее. Its inherited Товар members are written
        /// first, then the catalog id, classifier id and quantity.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Комплектующее", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public System.Collections.Generic.List<ТоварКомплектующее> Комплектующие {
            get {
                return this.комплектующиеField;
            }
            set {
                this.комплектующиеField = value;
            }
        }
        
        /// <summary>
        /// Analogues nest full products the same way as components, but without a quantity.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Аналог", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        public System.Collections.Generic.List<ТоварАналог> Аналоги {
            get {
                return this.аналогиField;
            }
            set {
                this.аналогиField = value;
            }
        }
        
        /// <summary>
        /// Characteristics are plain name/value string pairs, written as ХарактеристикаТовара
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ХарактеристикаТовара", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=18)]
        public System.Collections.Generic.List<ХарактеристикиТовараХарактеристикаТовара> ХарактеристикиТовара {
            get {
                return this.характеристикиТовараField;
            }
            set {
                this.характеристикиТовараField = value;
            }
        }
        
        /// <summary>
        /// An array like СтавкиНалогов: a fresh Товар writes an empty ЗначенияРеквизитов wrapper,
        /// and reading replaces the array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
        public ЗначениеРеквизита[] ЗначенияРеквизитов {
            get {
                return this.значенияРеквизитовField;
            }
            set {
                this.значенияРеквизитовField = value;
            }
        }
        
        /// <summary>
        /// Статус is written only when СтатусSpecified is true. If Статус is missing on read, the
        /// flag stays false and the field keeps the enum default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=20)]
        public СтатусТип Статус {
            get {
                return this.статусField;
            }
            set {
                this.статусField = value;
            }
        }
        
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
    /// The unit element mixes free text with child elements. XmlText gathers the text nodes into
    /// Text. Пересчет, Код, НаименованиеПолное and МеждународноеСокращение have no attributes, so
    /// they are written as child elements under their own names.
    /// </summary>
    public class ТоварБазоваяЕдиница {
        
        private ТоварБазоваяЕдиницаПересчет[] пересчетField;
        
        private System.Collections.Generic.List<string> textField;
        
        private string кодField;
        
        private string наименованиеПолноеField;
        
        private string международноеСокращениеField;
        
        public ТоварБазоваяЕдиница() {
            this.textField = new System.Collections.Generic.List<string>();
            this.пересчетField = new ТоварБазоваяЕдиницаПересчет[0];
        }
        
        /// <summary>
        /// Without an XmlArray attribute, the array is wrapped in a Пересчет element and each row
        /// is written under its type name.
        /// </summary>
        public ТоварБазоваяЕдиницаПересчет[] Пересчет {
            get {
                return this.пересчетField;
            }
            set {
                this.пересчетField = value;
            }
        }
        
        /// <summary>
        /// A List is used because text can be split around child elements. Each separate text node
        /// becomes one entry, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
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
    /// One conversion row from the base unit to another unit. Коэффициент is kept as a string, so
    /// the factor is neither parsed nor range-checked here.
    /// </summary>
    public class ТоварБазоваяЕдиницаПересчет {
        
        private string единицаField;
        
        private string коэффициентField;
        
        private ЗначениеРеквизита[] дополнительныеДанныеField;
        
        public ТоварБазоваяЕдиницаПересчет() {
            this.дополнительныеДанныеField = new ЗначениеРеквизита[0];
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string Единица {
            get {
                return this.единицаField;
            }
            set {
                this.единицаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string Коэффициент {
            get {
                return this.коэффициентField;
            }
            set {
                this.коэффициентField = value;
            }
        }
        
        /// <summary>
        /// Extra data for the row, written as a ДополнительныеДанные wrapper. The array starts at
        /// length 0, so an empty wrapper is written unless it is set to null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public ЗначениеРеквизита[] ДополнительныеДанные {
            get {
                return this.дополнительныеДанныеField;
            }
            set {
                this.дополнительныеДанныеField = value;
            }
        }
    }
    
    /// <summary>
    /// Ставка is a string, so whatever text the rate element holds passes through without parsing.
    /// </summary>
    public class ТоварСтавкаНалога {
        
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
    /// СуммаЗаЕдиницу is a decimal with no Specified flag. It is always written, as 0 when unset,
    /// and a non-numeric value in the input makes reading fail.
    /// </summary>
    public class ТоварАкциз {
        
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
    /// Runs the Товар constructor, so each component starts with the same pre-created collections
    /// and nested objects. XmlSerializer writes base-class members first, so the Order 0 to 2
    /// members here follow all inherited Товар elements.
    /// </summary>
    public class ТоварКомплектующее : Товар {
        
        private string идКаталогаField;
        
        private string идКлассификатораField;
        
        private decimal количествоField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string ИдКаталога {
            get {
                return this.идКаталогаField;
            }
            set {
                this.идКаталогаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string ИдКлассификатора {
            get {
                return this.идКлассификатораField;
            }
            set {
                this.идКлассификатораField = value;
            }
        }
        
        /// <summary>
        /// Always written, as 0 when unset, because no Specified flag exists.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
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
    /// Like ТоварКомплектующее but without a quantity: a full Товар plus the catalog and classifier
    /// ids that locate it.
    /// </summary>
    public class ТоварАналог : Товар {
        
        private string идКаталогаField;
        
        private string идКлассификатораField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string ИдКаталога {
            get {
                return this.идКаталогаField;
            }
            set {
                this.идКаталогаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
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
    /// A single name/value pair. Both parts are unvalidated strings.
    /// </summary>
    public class ХарактеристикиТовараХарактеристикаТовара {
        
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
}
