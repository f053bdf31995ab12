/*
 * Models an offer package for XmlSerializer. ПакетПредложений carries identifying strings,
 * optional validity dates, an owner, a price-type block, property values and a list of offers.
 * Each offer is a Товар extended with prices and an optional quantity. Order values fix the
 * sequence in which child elements are written. Each value-type member that may be absent is
 * paired with an ignored Specified flag that decides whether it is written. The constructors
 * create every list and nested object, so callers can fill them right after new.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CommerceML.Version205;



namespace CommerceML.version205 {
    /// <summary>
    /// An offer package that links to a catalog and a classifier by id strings only. Nothing here
    /// checks that those ids exist.
    /// </summary>
    public class ПакетПредложений {
        private string идField;
        private string наименованиеField;
        private string идКаталогаField;
        private string идКлассификатораField;
        /// <summary>
        /// Pair this field with the flag below. Assigning a date leaves ДействительноСSpecified
        /// false, so the element is still omitted until the flag is set. After a read, a false flag
        /// means the input had no such element and the field holds DateTime.MinValue.
        /// </summary>
        private DateTime действительноСField;
        private bool действительноСFieldSpecified;
        private DateTime действительноДоField;
        private bool действительноДоFieldSpecified;
        private string описаниеField;
        private Контрагент владелецField;
        private ПакетПредложенийТипыЦен типыЦенField;
        private List<ЗначенияСвойства> значенияСвойствField;
        private List<ПакетПредложенийПредложение> предложенияField;
        /// <summary>
        /// Serialised as an XML attribute on the package element rather than as a child element, so
        /// it has no place in the Order sequence of child elements.
        /// </summary>
        private bool содержитТолькоИзмененияField;
        private bool содержитТолькоИзмененияFieldSpecified;

        /// <summary>
        /// The offers, property values, price types and owner are all created here, so each is
        /// written even when empty.
        /// </summary>
        public ПакетПредложений() {
            // If any of these is later replaced with null through its setter, XmlSerializer leaves
            // that element out. That is how an empty owner, price-type block or list can be kept
            // out of the output.
            предложенияField = new List<ПакетПредложенийПредложение>();
            значенияСвойствField = new List<ЗначенияСвойства>();
            типыЦенField = new ПакетПредложенийТипыЦен();
            владелецField = new Контрагент();
        }
        [XmlElement(Order = 0)]
        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }

        [XmlElement(Order = 1)]
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }

        /// <summary>
        /// A null id is not written at all, while an empty string produces an empty ИдКаталога
        /// element. The other string members behave the same way.
        /// </summary>
        [XmlElement(Order = 2)]
        public string ИдКаталога {
            get {
                return this.идКаталогаField;
            }
            set {
                this.идКаталогаField = value;
            }
        }

        [XmlElement(Order = 3)]
        public string ИдКлассификатора {
            get {
                return this.идКлассификатораField;
            }
            set {
                this.идКлассификатораField = value;
            }
        }

        /// <summary>
        /// Both validity bounds are optional through their Specified flags. Either one can be
        /// absent, and there is no check that the start date is before the end date.
        /// </summary>
        [XmlElement(Order = 4)]
        public DateTime ДействительноС {
            get {
                return this.действительноСField;
            }
            set {
                this.действительноСField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ДействительноСSpecified {
            get {
                return this.действительноСFieldSpecified;
            }
            set {
                this.действительноСFieldSpecified = value;
            }
        }

        [XmlElement(Order = 5)]
        public DateTime ДействительноДо {
            get {
                return this.действительноДоField;
            }
            set {
                this.действительноДоField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ДействительноДоSpecified {
            get {
                return this.действительноДоFieldSpecified;
            }
            set {
                this.действительноДоFieldSpecified = value;
            }
        }

        [XmlElement(Order = 6)]
        public string Описание {
            get {
                return this.описаниеField;
            }
            set {
                this.описаниеField = value;
            }
        }

        [XmlElement(Order = 7)]
        public Контрагент Владелец {
            get {
                return this.владелецField;
            }
            set {
                this.владелецField = value;
            }
        }

        /// <summary>
        /// Always present because of the constructor. An empty ТипЦены list still yields a ТипыЦен
        /// element.
        /// </summary>
        [XmlElement(Order = 8)]
        public ПакетПредложенийТипыЦен ТипыЦен {
            get {
                return this.типыЦенField;
            }
            set {
                this.типыЦенField = value;
            }
        }

        /// <summary>
        /// Written as a ЗначенияСвойств wrapper. Each item inside it is named after its type,
        /// ЗначенияСвойства, because XmlArrayItem supplies no name.
        /// </summary>
        [XmlArray(Order = 9)]
        [XmlArrayItem(IsNullable = false)]
        public List<ЗначенияСвойства> ЗначенияСвойств {
            get {
                return this.значенияСвойствField;
            }
            set {
                this.значенияСвойствField = value;
            }
        }

        /// <summary>
        /// Items are written under the element name Предложение, not under the type name.
        /// </summary>
        [XmlArray(Order = 10)]
        [XmlArrayItem("Предложение", IsNullable = false)]
        public List<ПакетПредложенийПредложение> Предложения {
            get {
                return this.предложенияField;
            }
            set {
                this.предложенияField = value;
            }
        }

        /// <summary>
        /// Written only while СодержитТолькоИзмененияSpecified is true.
        /// </summary>
        [XmlAttributeAttribute()]
        public bool СодержитТолькоИзменения {
            get {
                return this.содержитТолькоИзмененияField;
            }
            set {
                this.содержитТолькоИзмененияField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool СодержитТолькоИзмененияSpecified {
            get {
                return this.содержитТолькоИзмененияFieldSpecified;
            }
            set {
                this.содержитТолькоИзмененияFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Holds the package's price types as a classifier id plus a flat run of ТипЦены elements. The
    /// list starts empty, so new types can be added without a null check.
    /// </summary>
    public class ПакетПредложенийТипыЦен {
        private string идКлассификатораField;

        private List<ТипЦены> типЦеныField;

        public ПакетПредложенийТипыЦен() {
            типЦеныField = new List<ТипЦены>();
        }
        /// <summary>
        /// Has no XmlElement attribute, so it is written as a child element named ИдКлассификатора.
        /// A null value drops that element.
        /// </summary>
        public string ИдКлассификатора {
            get {
                return this.идКлассификатораField;
            }
            set {
                this.идКлассификатораField = value;
            }
        }

        /// <summary>
        /// XmlElement on a list, unlike the XmlArray lists above, writes each price type directly
        /// inside ТипыЦен with no extra wrapper. For example, two entries give two sibling ТипЦены
        /// elements.
        /// </summary>
        [XmlElement("ТипЦены")]
        public List<ТипЦены> ТипЦены {
            get {
                return this.типЦеныField;
            }
            set {
                this.типЦеныField = value;
            }
        }
    }
    /// <summary>
    /// An offer is a product with a price list and an optional quantity.
    /// </summary>
    public class ПакетПредложенийПредложение : Товар {

        private List<Цена> ценыField;

        private decimal количествоField;

        private bool количествоFieldSpecified;
        public ПакетПредложенийПредложение() {
            ценыField = new List<Цена>();
        }

        /// <summary>
        /// Written as a Цены wrapper with one child per price. Each child is named after its type,
        /// Цена, because XmlArrayItem gives no name. An empty list still writes the empty wrapper.
        /// </summary>
        [XmlArray(Order = 0)]
        [XmlArrayItem(IsNullable = false)]
        public List<Цена> Цены {
            get {
                return this.ценыField;
            }
            set {
                this.ценыField = value;
            }
        }

        /// <summary>
        /// Emitted only when КоличествоSpecified is true, so "no quantity" and "quantity 0" stay
        /// distinct.
        /// </summary>
        [XmlElement(Order = 1)]
        public decimal Количество {
            get {
                return this.количествоField;
            }
            set {
                this.количествоField = value;
            }
        }

        /// <summary>
        /// Set this to true together with Количество when writing. On read, XmlSerializer sets it
        /// to true only when a Количество element was present.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool КоличествоSpecified {
            get {
                return this.количествоFieldSpecified;
            }
            set {
                this.количествоFieldSpecified = value;
            }
        }
    }
}
