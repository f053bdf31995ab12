/*
 * Models bank details, bank accounts, an identity document and a representative for XML exchange.
 * РасчетныйСчет holds two Банк objects, and each Банк pre-creates its address and contact list, so
 * constructing one account already builds a nested tree. Банк identifies the bank by either БИК or
 * SWIFT through one choice-bound string, and the serializer uses ItemElementName to decide which
 * element name it writes.
 */
namespace CommerceML.Version205_b3 {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Members are written in Order 0 to 4, with the БИК/SWIFT choice last.
    /// </summary>
    public class Банк {
        
        private string счетКорреспондентскийField;
        
        private string наименованиеField;
        
        private БанкАдрес адресField;
        
        private System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> контактыField;
        
        private string itemField;
        
        private ItemChoiceType itemElementNameField;

        /// <summary>
        /// Because both objects exist from the start, an unfilled Банк still writes an Адрес
        /// element and an empty Контакты wrapper.
        /// </summary>
        public Банк() {
            this.контактыField = new System.Collections.Generic.List<КонтактнаяИнформацияКонтакт>();
            this.адресField = new БанкАдрес();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string СчетКорреспондентский {
            get {
                return this.счетКорреспондентскийField;
            }
            set {
                this.счетКорреспондентскийField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public БанкАдрес Адрес {
            get {
                return this.адресField;
            }
            set {
                this.адресField = value;
            }
        }
        
        /// <summary>
        /// Each contact is written as a Контакт element. IsNullable=false skips null entries.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Контакт", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> Контакты {
            get {
                return this.контактыField;
            }
            set {
                this.контактыField = value;
            }
        }
        
        /// <summary>
        /// Both alternatives share Order=4 because only one of them is written, chosen by
        /// ItemElementName. For example, setting Item to a code and ItemElementName to the SWIFT
        /// member writes a SWIFT element holding that code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("БИК", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("SWIFT", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <summary>
        /// Item and ItemElementName must be set together. On reading, this records whether БИК or
        /// SWIFT was present.
        /// </summary>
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
    /// Adds nothing to Адрес. It is the type of the Адрес element inside Банк.
    /// </summary>
    public class БанкАдрес : Адрес {
    }
    
    public class РасчетныйСчет {
        
        private string номерСчетаField;
        
        private Банк банкField;
        
        private Банк банкКорреспондентField;
        
        private string комментарийField;

        /// <summary>
        /// Each new account creates two Банк objects, each with its own address and contact list.
        /// Both are written even when empty, so set БанкКорреспондент to null to leave it out.
        /// </summary>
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
    /// Wraps the account list, which starts empty so accounts can be added directly.
    /// </summary>
    public class КонтрагентРасчетныеСчета {
        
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
    
    public class КонтрагентУдостоверениеЛичности {
        
        private string видДокументаField;
        
        private string серияField;
        
        private string номерField;
        
        /// <summary>
        /// ДатаВыдачи is a non-nullable DateTime with no Specified flag, so an unset date is
        /// written as DateTime.MinValue.
        /// </summary>
        private System.DateTime датаВыдачиField;
        
        private string кемВыданField;
        
        public string ВидДокумента {
            get {
                return this.видДокументаField;
            }
            set {
                this.видДокументаField = value;
            }
        }
        
        public string Серия {
            get {
                return this.серияField;
            }
            set {
                this.серияField = value;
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
        
        public System.DateTime ДатаВыдачи {
            get {
                return this.датаВыдачиField;
            }
            set {
                this.датаВыдачиField = value;
            }
        }
        
        public string КемВыдан {
            get {
                return this.кемВыданField;
            }
            set {
                this.кемВыданField = value;
            }
        }
    }
    
    /// <summary>
    /// A Контрагент with the Отношение text added. Inherited members are written before Отношение.
    /// </summary>
    public class КонтрагентПредставитель : Контрагент {
        
        private string отношениеField;
        
        public string Отношение {
            get {
                return this.отношениеField;
            }
            set {
                this.отношениеField = value;
            }
        }
    }
}
