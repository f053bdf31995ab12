/*
 * Plain data classes describe a CommerceML exchange document for XmlSerializer.
 * КоммерческаяИнформация holds a Классификатор and a loose list of items. Классификатор holds an
 * owner Контрагент plus lists of groups, properties and price types. Контрагент and Склад each
 * carry an Адрес and a contact list, while Цена, Скидка and ДопРасход describe prices and amounts.
 * Every list or nested-object field is created in its class's constructor, so a new
 * КоммерческаяИнформация already holds the chain Классификатор → Владелец → Адрес → empty
 * АдресноеПоле list, and callers can add entries without null checks.
 */
namespace CommerceML.Version205_b4 {
    using System.Xml.Serialization;

    /// <summary>
    /// No XmlRoot attribute is given, so when this type is serialized directly the root element
    /// takes the class name.
    /// </summary>
    public class КоммерческаяИнформация {
        
        private Классификатор классификаторField;
        
        /// <summary>
        /// Entries are typed only as object, so the concrete type of each entry added here must be
        /// known to the XmlSerializer instance that writes it, or serialization fails for that
        /// entry.
        /// </summary>
        private System.Collections.Generic.List<object> itemsField;
        
        /// <summary>
        /// A null version string is left out of the output, because XmlSerializer skips null
        /// reference members that are not marked IsNullable.
        /// </summary>
        private string версияСхемыField;
        
        /// <summary>
        /// There is no DataType attribute and no Specified companion, so this is always written as
        /// a full date and time, and DateTime.MinValue is written when it was never set.
        /// </summary>
        private System.DateTime датаФормированияField;

        /// <summary>
        /// Both members start non-null, so Items.Add and Классификатор access work on a fresh
        /// instance; the Классификатор built here in turn creates its own owner, address and lists.
        /// </summary>
        public КоммерческаяИнформация() {
            this.itemsField = new System.Collections.Generic.List<object>();
            this.классификаторField = new CommerceML.Version205_b4.Классификатор();
        }

        public Классификатор Классификатор {
            get {
                return this.классификаторField;
            }
            // Assigning null removes what the constructor set up; code that reads Классификатор
            // afterwards must then check for null.
            set {
                this.классификаторField = value;
            }
        }

        public System.Collections.Generic.List<object> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        public string ВерсияСхемы {
            get {
                return this.версияСхемыField;
            }
            set {
                this.версияСхемыField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ДатаФормирования {
            get {
                return this.датаФормированияField;
            }
            set {
                this.датаФормированияField = value;
            }
        }
    }
    
    /// <remarks/>
    public class Классификатор {
        
        private string идField;
        
        private string наименованиеField;
        
        /// <summary>
        /// The owner starts as a new, empty Контрагент, so a classifier serialized without setting
        /// it still writes an owner element containing only that object's own pre-created parts.
        /// </summary>
        private Контрагент владелецField;
        
        private string описаниеField;
        
        private System.Collections.Generic.List<Группа> группыField;
        
        private System.Collections.Generic.List<Свойство> свойстваField;
        
        private System.Collections.Generic.List<ТипЦены> типыЦенField;

        /// <summary>
        /// Because these lists are non-null and array-wrapped, a new classifier serializes with
        /// empty wrapper elements for Группы, Свойства and ТипыЦен even before anything is added.
        /// </summary>
        public Классификатор() {
            this.типыЦенField = new System.Collections.Generic.List<ТипЦены>();
            this.свойстваField = new System.Collections.Generic.List<Свойство>();
            this.группыField = new System.Collections.Generic.List<Группа>();
            this.владелецField = new Контрагент();
        }

        /// <remarks/>
        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }
        
        /// <remarks/>
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        /// <remarks/>
        public Контрагент Владелец {
            get {
                return this.владелецField;
            }
            set {
                this.владелецField = value;
            }
        }
        
        /// <remarks/>
        public string Описание {
            get {
                return this.описаниеField;
            }
            set {
                this.описаниеField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<Группа> Группы {
            // The Order values 4, 5 and 6 keep Группы, Свойства and ТипыЦен in that relative
            // sequence; IsNullable=false means a null list entry is skipped instead of being
            // written as a nil element.
            get {
                return this.группыField;
            }
            set {
                this.группыField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<Свойство> Свойства {
            get {
                return this.свойстваField;
            }
            set {
                this.свойстваField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<ТипЦены> ТипыЦен {
            get {
                return this.типыЦенField;
            }
            set {
                this.типыЦенField = value;
            }
        }
    }
    
    /// <remarks/>
    public class Контрагент {
        
        private string идField;
        
        private string наименованиеField;
        
        /// <summary>
        /// Items and ItemsElementName form one logical list: the entry at index i in one belongs
        /// with the entry at index i in the other.
        /// </summary>
        private System.Collections.Generic.List<object> itemsField;
        
        private System.Collections.Generic.List<ItemsChoiceType> itemsElementNameField;
        
        private string комментарийField;
        
        private Адрес адресField;
        
        private System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> контактыField;
        
        private System.Collections.Generic.List<КонтрагентПредставитель> представителиField;

        /// <summary>
        /// All five collections and the address are created here, so Items and ItemsElementName
        /// both start empty and therefore start in step.
        /// </summary>
        public Контрагент() {
            this.представителиField = new System.Collections.Generic.List<КонтрагентПредставитель>();
            this.контактыField = new System.Collections.Generic.List<КонтактнаяИнформацияКонтакт>();
            this.адресField = new Адрес();
            this.itemsElementNameField = new System.Collections.Generic.List<ItemsChoiceType>();
            this.itemsField = new System.Collections.Generic.List<object>();
        }

        /// <remarks/>
        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }

        /// <remarks/>
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemsElementName")]
        public System.Collections.Generic.List<object> Items {
            // XmlChoiceIdentifier makes the serializer take the element name for Items[i] from
            // ItemsElementName[i]. Both lists must keep the same length and order. For example,
            // inserting a value at index 0 of Items while appending its name to ItemsElementName
            // shifts every name onto the wrong value.
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.Generic.List<ItemsChoiceType> ItemsElementName {
            // Marked XmlIgnore, so it never appears in the XML itself; it only supplies element
            // names for Items and is filled in alongside Items when reading.
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        /// <remarks/>
        public string Комментарий {
            get {
                return this.комментарийField;
            }
            set {
                this.комментарийField = value;
            }
        }
        
        /// <remarks/>
        public Адрес Адрес {
            get {
                return this.адресField;
            }
            set {
                this.адресField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Контакт", IsNullable=false)]
        public System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> Контакты {
            // The Контакты wrapper holds one Контакт child per list entry; null entries are
            // skipped because IsNullable is false.
            get {
                return this.контактыField;
            }
            set {
                this.контактыField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Представитель", IsNullable=false)]
        public System.Collections.Generic.List<КонтрагентПредставитель> Представители {
            // The Представители wrapper holds one Представитель child per list entry, written
            // after Контакты because of the Order values 6 and 7.
            get {
                return this.представителиField;
            }
            set {
                this.представителиField = value;
            }
        }
    }
    
    /// <remarks/>
    public class Адрес {
        
        private string представлениеField;
        
        private string комментарийField;
        
        private System.Collections.Generic.List<АдресАдресноеПоле> адресноеПолеField;

        /// <summary>
        /// The field list starts empty and non-null, so callers can append address parts at once.
        /// </summary>
        public Адрес() {
            this.адресноеПолеField = new System.Collections.Generic.List<АдресАдресноеПоле>();
        }

        /// <remarks/>
        public string Представление {
            get {
                return this.представлениеField;
            }
            set {
                this.представлениеField = value;
            }
        }
        
        /// <remarks/>
        public string Комментарий {
            get {
                return this.комментарийField;
            }
            set {
                this.комментарийField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("АдресноеПоле")]
        public System.Collections.Generic.List<АдресАдресноеПоле> АдресноеПоле {
            // XmlElement rather than XmlArray: each entry becomes a sibling АдресноеПоле element
            // directly inside Адрес with no wrapper, so an empty list writes nothing.
            get {
                return this.адресноеПолеField;
            }
            set {
                this.адресноеПолеField = value;
            }
        }
    }
    
    /// <remarks/>
    public class АдресАдресноеПоле {
        
        /// <summary>
        /// Тип is an enum value without a Specified flag, so it is always written, using the
        /// field's zero value when it was never assigned.
        /// </summary>
        private АдресТип типField;
        
        private string значениеField;
        
        /// <remarks/>
        public АдресТип Тип {
            get {
                return this.типField;
            }
            set {
                this.типField = value;
            }
        }
        
        /// <remarks/>
        public string Значение {
            get {
                return this.значениеField;
            }
            set {
                this.значениеField = value;
            }
        }
    }
    
    /// <remarks/>
    public class ДопРасход {
        
        private string наименованиеField;
        
        /// <summary>
        /// A decimal without a Specified flag is always written, so an unset amount appears as 0
        /// rather than being left out.
        /// </summary>
        private decimal суммаField;
        
        /// <summary>
        /// The percentage is kept as text, exactly as read, with no numeric parsing; null leaves
        /// the element out.
        /// </summary>
        private string процентField;
        
        private bool учтеноВСуммеField;
        
        /// <summary>
        /// XmlSerializer writes УчтеноВСумме only while this flag is true and sets the flag when it
        /// reads the element. For example, setting УчтеноВСумме = true alone writes nothing, and
        /// the flag must be set as well.
        /// </summary>
        private bool учтеноВСуммеFieldSpecified;
        
        private string комментарийField;

        /// <remarks/>
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        /// <remarks/>
        public decimal Сумма {
            get {
                return this.суммаField;
            }
            set {
                this.суммаField = value;
            }
        }
        
        /// <remarks/>
        public string Процент {
            get {
                return this.процентField;
            }
            set {
                this.процентField = value;
            }
        }
        
        /// <remarks/>
        public bool УчтеноВСумме {
            get {
                return this.учтеноВСуммеField;
            }
            set {
                this.учтеноВСуммеField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool УчтеноВСуммеSpecified {
            get {
                return this.учтеноВСуммеFieldSpecified;
            }
            set {
                this.учтеноВСуммеFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Комментарий {
            get {
                return this.комментарийField;
            }
            set {
                this.комментарийField = value;
            }
        }
    }
    
    /// <remarks/>
    public class Скидка {
        
        /// <summary>
        /// Скидка repeats the fields of ДопРасход one for one but is a separate class, so a change
        /// made to one of them is not carried into the other.
        /// </summary>
        private string наименованиеField;
        
        /// <summary>
        /// Always written, as 0 when unset, since there is no Specified companion.
        /// </summary>
        private decimal суммаField;
        
        private string процентField;
        
        private bool учтеноВСуммеField;
        
        /// <summary>
        /// Same rule as for ДопРасход: УчтеноВСумме is written only while this flag is true, and
        /// the flag is set when the element is read.
        /// </summary>
        private bool учтеноВСуммеFieldSpecified;
        
        private string комментарийField;
        
        /// <remarks/>
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        /// <remarks/>
        public decimal Сумма {
            get {
                return this.суммаField;
            }
            set {
                this.суммаField = value;
            }
        }
        
        /// <remarks/>
        public string Процент {
            get {
                return this.процентField;
            }
            set {
                this.процентField = value;
            }
        }
        
        /// <remarks/>
        public bool УчтеноВСумме {
            get {
                return this.учтеноВСуммеField;
            }
            set {
                this.учтеноВСуммеField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool УчтеноВСуммеSpecified {
            get {
                return this.учтеноВСуммеFieldSpecified;
            }
            set {
                this.учтеноВСуммеFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Комментарий {
            get {
                return this.комментарийField;
            }
            set {
                this.комментарийField = value;
            }
        }
    }
    
    /// <remarks/>
    public class Склад {
        
        private string идField;
        
        private string наименованиеField;
        
        private string комментарийField;
        
        private Адрес адресField;
        
        private System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> контактыField;

        /// <summary>
        /// The contact list and address are created up front, so a new Склад serializes with an
        /// empty Адрес element and an empty Контакты wrapper.
        /// </summary>
        public Склад() {
            this.контактыField = new System.Collections.Generic.List<КонтактнаяИнформацияКонтакт>();
            this.адресField = new Адрес();
        }

        /// <remarks/>
        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }
        
        /// <remarks/>
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        /// <remarks/>
        public string Комментарий {
            get {
                return this.комментарийField;
            }
            set {
                this.комментарийField = value;
            }
        }
        
        /// <remarks/>
        public Адрес Адрес {
            get {
                return this.адресField;
            }
            set {
                this.адресField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Контакт", IsNullable=false)]
        public System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> Контакты {
            // The Контакты wrapper holds one Контакт child per entry; null entries are skipped.
            get {
                return this.контактыField;
            }
            set {
                this.контактыField = value;
            }
        }
    }
    
    /// <remarks/>
    public class КонтактнаяИнформацияКонтакт {
        
        /// <summary>
        /// An enum value without a Specified flag, so the contact type is always written, its zero
        /// value when it was never set.
        /// </summary>
        private КонтактТип типField;
        
        private string значениеField;
        
        private string комментарийField;
        
        /// <remarks/>
        public КонтактТип Тип {
            get {
                return this.типField;
            }
            set {
                this.типField = value;
            }
        }
        
        /// <remarks/>
        public string Значение {
            get {
                return this.значениеField;
            }
            set {
                this.значениеField = value;
            }
        }
        
        /// <remarks/>
        public string Комментарий {
            get {
                return this.комментарийField;
            }
            set {
                this.комментарийField = value;
            }
        }
    }
    
    /// <remarks/>
    public class Цена {
        
        private string представлениеField;
        
        private string идТипаЦеныField;
        
        /// <summary>
        /// Always written, since there is no Specified companion, so a price left unset is written
        /// as 0.
        /// </summary>
        private decimal ценаЗаЕдиницуField;
        
        private string валютаField;
        
        private string единицаField;
        
        private string коэффициентField;
        
        private System.Collections.Generic.List<ЗначениеРеквизита> дополнительныеДанныеField;
        
        /// <summary>
        /// Optional quantity: it is written only when МинКоличествоSpecified is true. For example,
        /// МинКоличество = 5 with the flag still false produces no МинКоличество element.
        /// </summary>
        private decimal минКоличествоField;
        
        private bool минКоличествоFieldSpecified;

        /// <summary>
        /// Only the list needs creating; the other members are strings or value types.
        /// </summary>
        public Цена() {
            this.дополнительныеДанныеField = new System.Collections.Generic.List<ЗначениеРеквизита>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order=0)]
        public string Представление {
            // Orders 0 to 7 cover every serialized member of Цена and fix the element sequence:
            // Представление, ИдТипаЦены, ЦенаЗаЕдиницу, Валюта, Единица, Коэффициент,
            // ДополнительныеДанные, МинКоличество. A new serialized member needs its own Order,
            // because XmlSerializer rejects a class where only some members carry one.
            get {
                return this.представлениеField;
            }
            set {
                this.представлениеField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order=1)]
        public string ИдТипаЦены {
            get {
                return this.идТипаЦеныField;
            }
            set {
                this.идТипаЦеныField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order=2)]
        public decimal ЦенаЗаЕдиницу {
            get {
                return this.ценаЗаЕдиницуField;
            }
            set {
                this.ценаЗаЕдиницуField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order=3)]
        public string Валюта {
            get {
                return this.валютаField;
            }
            set {
                this.валютаField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order=4)]
        public string Единица {
            get {
                return this.единицаField;
            }
            set {
                this.единицаField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order=5)]
        public string Коэффициент {
            get {
                return this.коэффициентField;
            }
            set {
                this.коэффициентField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<ЗначениеРеквизита> ДополнительныеДанные {
            // The ДополнительныеДанные wrapper is written even when the list is empty, because the
            // constructor leaves it non-null.
            get {
                return this.дополнительныеДанныеField;
            }
            set {
                this.дополнительныеДанныеField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order=7)]
        public decimal МинКоличество {
            get {
                return this.минКоличествоField;
            }
            set {
                this.минКоличествоField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool МинКоличествоSpecified {
            // XmlIgnore keeps the flag itself out of the XML; it only decides whether
            // МинКоличество is written.
            get {
                return this.минКоличествоFieldSpecified;
            }
            set {
                this.минКоличествоFieldSpecified = value;
            }
        }
    }
}
