/*
 * Models an offer package for XmlSerializer. Each public property maps to a child element, written
 * in the sequence set by its Order value, except one boolean that maps to an XML attribute. Every
 * property only reads or writes its backing field, so nothing is validated or shared between
 * members. Three value-typed members are paired with a bool ...Specified property marked
 * XmlIgnore, so a caller must set both the value and its flag for it to be written. After a read,
 * any reference member missing from the XML keeps the instance the constructor made.
 */
namespace CommerceML.Version205_b4
{
    /// <summary>
    /// Offer package: prices and quantities for the goods of a catalogue, linked by ИдКаталога and
    /// ИдКлассификатора.
    /// </summary>
    public class ПакетПредложений
    {

        private string идField;

        private string наименованиеField;

        /// <summary>
        /// Kept as plain text, and nothing here checks it against a real catalogue id.
        /// </summary>
        private string идКаталогаField;

        private string идКлассификатораField;

        /// <summary>
        /// This has its own Specified flag. An unset default DateTime (year 1) is not written while
        /// ДействительноСSpecified is false.
        /// </summary>
        private System.DateTime действительноСField;

        /// <summary>
        /// False by default, so a newly built package leaves out the start date even if a date is
        /// assigned.
        /// </summary>
        private bool действительноСFieldSpecified;

        private System.DateTime действительноДоField;

        /// <summary>
        /// The same flag rule as for the start date; it must be set separately.
        /// </summary>
        private bool действительноДоFieldSpecified;

        private string описаниеField;

        /// <summary>
        /// Starts as an empty Контрагент from the constructor, not null.
        /// </summary>
        private Контрагент владелецField;

        private ПакетПредложенийТипыЦен типыЦенField;

        private System.Collections.Generic.List<ЗначенияСвойства> значенияСвойствField;

        private System.Collections.Generic.List<ПакетПредложенийПредложение> предложенияField;

        private bool содержитТолькоИзмененияField;

        /// <summary>
        /// False by default, so the attribute is left out entirely rather than written as false.
        /// </summary>
        private bool содержитТолькоИзмененияFieldSpecified;

        /// <summary>
        /// ТипыЦен and Владелец are created here, so both elements are written unless set to null.
        /// The lists start empty.
        /// </summary>
        public ПакетПредложений()
        {
            // With the lists created here, a package read without Предложения or ЗначенияСвойств
            // elements still yields empty lists, so callers can loop without null checks.
            this.предложенияField = new System.Collections.Generic.List<ПакетПредложенийПредложение>();
            this.значенияСвойствField = new System.Collections.Generic.List<ЗначенияСвойства>();
            // If ТипыЦен or Владелец is absent on read, these empty instances remain instead of
            // null.
            this.типыЦенField = new ПакетПредложенийТипыЦен();
            this.владелецField = new Контрагент();
        }

        /// <summary>
        /// Orders 0 to 10 fix the element sequence. Once one element of a type has Order,
        /// XmlSerializer requires it on all of them, so any element added here needs its own Order
        /// value.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string Ид
        {
            get
            {
                return this.идField;
            }
            set
            {
                this.идField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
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

        [System.Xml.Serialization.XmlElement(Order = 2)]
        public string ИдКаталога
        {
            get
            {
                return this.идКаталогаField;
            }
            set
            {
                this.идКаталогаField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 3)]
        public string ИдКлассификатора
        {
            get
            {
                return this.идКлассификатораField;
            }
            set
            {
                this.идКлассификатораField = value;
            }
        }

        /// <summary>
        /// Written only when ДействительноСSpecified is true. Setting the date alone does not send
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order = 4)]
        public System.DateTime ДействительноС
        {
            get
            {
                return this.действительноСField;
            }
            set
            {
                this.действительноСField = value;
            }
        }

        /// <summary>
        /// XmlSerializer matches this flag to ДействительноС by name. It checks the flag when
        /// writing and sets it to true when the element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ДействительноСSpecified
        {
            get
            {
                return this.действительноСFieldSpecified;
            }
            set
            {
                this.действительноСFieldSpecified = value;
            }
        }

        /// <summary>
        /// Written only when ДействительноДоSpecified is true. Nothing here checks that it is later
        /// than ДействительноС.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order = 5)]
        public System.DateTime ДействительноДо
        {
            get
            {
                return this.действительноДоField;
            }
            set
            {
                this.действительноДоField = value;
            }
        }

        /// <summary>
        /// Must be true for ДействительноДо to be written; it is true after reading a package that
        /// contains the end date.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ДействительноДоSpecified
        {
            get
            {
                return this.действительноДоFieldSpecified;
            }
            set
            {
                this.действительноДоFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 6)]
        public string Описание
        {
            get
            {
                return this.описаниеField;
            }
            set
            {
                this.описаниеField = value;
            }
        }

        /// <summary>
        /// Setting this to null leaves the Владелец element out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order = 7)]
        public Контрагент Владелец
        {
            get
            {
                return this.владелецField;
            }
            set
            {
                this.владелецField = value;
            }
        }

        /// <summary>
        /// A wrapper object rather than a bare list, because it also carries ИдКлассификатора next
        /// to the price types.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order = 8)]
        public ПакетПредложенийТипыЦен ТипыЦен
        {
            get
            {
                return this.типыЦенField;
            }
            set
            {
                this.типыЦенField = value;
            }
        }

        /// <summary>
        /// No item name is given, so each entry is written under its type name, ЗначенияСвойства,
        /// inside the ЗначенияСвойств element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Order = 9)]
        public System.Collections.Generic.List<ЗначенияСвойства> ЗначенияСвойств
        {
            get
            {
                return this.значенияСвойствField;
            }
            set
            {
                this.значенияСвойствField = value;
            }
        }

        /// <summary>
        /// Each offer is written as a "Предложение" element inside "Предложения".
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Предложение", IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Order = 10)]
        public System.Collections.Generic.List<ПакетПредложенийПредложение> Предложения
        {
            get
            {
                return this.предложенияField;
            }
            // Assigning null here drops the Предложения element on write, and later code that
            // expects a list would get null.
            set
            {
                this.предложенияField = value;
            }
        }

        /// <summary>
        /// Written only when СодержитТолькоИзмененияSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool СодержитТолькоИзменения
        {
            get
            {
                return this.содержитТолькоИзмененияField;
            }
            set
            {
                this.содержитТолькоИзмененияField = value;
            }
        }

        /// <summary>
        /// Set this to true together with СодержитТолькоИзменения to write the attribute. After a
        /// read it shows whether the attribute was present, which tells an absent attribute apart
        /// from one that was written as false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool СодержитТолькоИзмененияSpecified
        {
            get
            {
                return this.содержитТолькоИзмененияFieldSpecified;
            }
            set
            {
                this.содержитТолькоИзмененияFieldSpecified = value;
            }
        }
    }
}
