/*
 * Models a bank, its address, a settlement account that names two banks, a list of such accounts,
 * an identity document and a representative, all shaped for XmlSerializer. Constructors create
 * nested objects and lists up front. A freshly built РасчетныйСчет therefore serializes two Банк
 * elements, each with an empty Адрес and an empty Контакты wrapper, even when nothing was filled
 * in. Accounts reach a counterparty through КонтрагентРасчетныеСчета, which Контрагент.Items
 * carries under the РасчетныеСчета element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CommerceML.Version205;



namespace CommerceML.version205 {
    /// <summary>
    /// Order 0 to 4 fixes the element sequence. Once Order is used, XmlSerializer requires it on
    /// every serialized element member, so a new element property here needs one too or
    /// serialization throws InvalidOperationException.
    /// </summary>
    public class Банк {
        string счетКорреспондентскийField;
        string наименованиеField;
        БанкАдрес адресField;
        List<КонтактнаяИнформацияКонтакт> контактыField;
        string itemField;
        private ItemChoiceType itemElementNameField;
        /// <summary>
        /// Because the address and contact list exist from the start, a new Банк writes
        /// &lt;Адрес/&gt; and &lt;Контакты/&gt; instead of leaving them out. Assigning null to
        /// either property leaves it out again.
        /// </summary>
        public Банк() {
            контактыField = new List<КонтактнаяИнформацияКонтакт>();
            адресField = new БанкАдрес();
        }
        [XmlElement(Order = 0)]
        public string СчетКорреспондентский {
            get {
                return счетКорреспондентскийField;
            }
            set {
                счетКорреспондентскийField = value;
            }
        }

        [XmlElement(Order = 1)]
        public string Наименование {
            get {
                return наименованиеField;
            }
            set {
                наименованиеField = value;
            }
        }

        [XmlElement(Order = 2)]
        public БанкАдрес Адрес {
            get {
                return адресField;
            }
            set {
                адресField = value;
            }
        }

        [XmlArray(Order = 3)]
        [XmlArrayItem("Контакт", IsNullable = false)]
        public List<КонтактнаяИнформацияКонтакт> Контакты {
            get {
                return контактыField;
            }
            set {
                контактыField = value;
            }
        }

        /// <summary>
        /// A single value written as either БИК or SWIFT. ItemElementName picks the element name
        /// when writing and is set from the element found when reading, so set the two together.
        /// </summary>
        [XmlElement("БИК", typeof(string), Order = 4)]
        [XmlElement("SWIFT", typeof(string), Order = 4)]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item {
            get {
                return itemField;
            }
            set {
                itemField = value;
            }
        }
        /// <summary>
        /// It is never written itself; it only steers Item through XmlChoiceIdentifier.
        /// </summary>
        [XmlIgnoreAttribute()]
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
    /// It adds no members, so it serializes exactly as Адрес does.
    /// </summary>
    public class БанкАдрес : Адрес {
    }
    /// <summary>
    /// There are no Order attributes, so elements follow declaration order: НомерСчета, Банк,
    /// БанкКорреспондент, Комментарий.
    /// </summary>
    public class РасчетныйСчет {
        private string номерСчетаField;
        private Банк банкField;
        private Банк банкКорреспондентField;
        private string комментарийField;
        /// <summary>
        /// Both banks are pre-created, so every account writes two Банк elements even when only one
        /// is used. Set БанкКорреспондент to null to drop it.
        /// </summary>
        public РасчетныйСчет() {
            банкКорреспондентField = new Банк();
            банкField = new Банк();
        }
        public string НомерСчета {
            get {
                return номерСчетаField;
            }
            set {
                номерСчетаField = value;
            }
        }

        public Банк Банк {
            get {
                return банкField;
            }
            set {
                банкField = value;
            }
        }

        public Банк БанкКорреспондент {
            get {
                return банкКорреспондентField;
            }
            set {
                банкКорреспондентField = value;
            }
        }

        public string Комментарий {
            get {
                return комментарийField;
            }
            set {
                комментарийField = value;
            }
        }
    }

    public class КонтрагентРасчетныеСчета {
        private List<РасчетныйСчет> расчетныйСчетField;
        public КонтрагентРасчетныеСчета() {
            расчетныйСчетField = new List<РасчетныйСчет>();
        }
        /// <summary>
        /// XmlElement on the list flattens it: each account becomes a direct &lt;РасчетныйСчет&gt;
        /// child with no extra wrapper element.
        /// </summary>
        [XmlElement("РасчетныйСчет")]
        public List<РасчетныйСчет> РасчетныйСчет {
            get {
                return расчетныйСчетField;
            }
            set {
                расчетныйСчетField = value;
            }
        }
    }

    public class КонтрагентУдостоверениеЛичности {

        private string видДокументаField;

        private string серияField;

        private string номерField;

        private DateTime датаВыдачиField;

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

        /// <summary>
        /// A plain DateTime with no Specified flag and no date DataType. It is always written as
        /// xs:dateTime with a time part, and an unset value goes out as DateTime.MinValue.
        /// </summary>
        public DateTime ДатаВыдачи {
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
    /// Written with all Контрагент members first and Отношение after them.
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
