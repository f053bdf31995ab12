/*
 * Extends Товар with catalog and classifier ids, a unit price, quantity and sum, a unit and
 * coefficient, an origin country, ГТД, and five lists of extra data, taxes, discounts, extra
 * charges and extra requisite values. The three decimals each have a Specified partner, so any of
 * them can be left out of the XML. The constructor starts all five lists empty.
 */
namespace CommerceML.Version205_b4
{
    public class ДокументТовар : Товар
    {

        /// <summary>
        /// Stored as text only; nothing here checks that it matches any catalog or classifier
        /// object.
        /// </summary>
        private string идКаталогаField;

        private string идКлассификатораField;

        private decimal ценаЗаЕдиницуField;

        private bool ценаЗаЕдиницуFieldSpecified;

        private decimal количествоField;

        private bool количествоFieldSpecified;

        private decimal суммаField;

        private bool суммаFieldSpecified;

        private string единицаField;

        private string коэффициентField;

        private System.Collections.Generic.List<ЗначениеРеквизита> дополнительныеДанныеField;

        private string странаПроисхожденияField;

        private string гТДField;

        private System.Collections.Generic.List<ДокументТоварНалог> налогиField;

        private System.Collections.Generic.List<ДокументТоварСкидка> скидкиField;

        private System.Collections.Generic.List<ДопРасход> допРасходыField;

        private System.Collections.Generic.List<ЗначениеРеквизита> дополнительныеЗначенияРеквизитовField;

        /// <summary>
        /// Starting every list empty lets callers add taxes, discounts and charges directly. Each
        /// list has an XmlArray wrapper, so an empty list still writes an empty wrapper element,
        /// while one set to null is left out.
        /// </summary>
        public ДокументТовар()
        {
            this.дополнительныеЗначенияРеквизитовField = new System.Collections.Generic.List<ЗначениеРеквизита>();
            this.допРасходыField = new System.Collections.Generic.List<ДопРасход>();
            this.скидкиField = new System.Collections.Generic.List<ДокументТоварСкидка>();
            this.налогиField = new System.Collections.Generic.List<ДокументТоварНалог>();
            this.дополнительныеДанныеField = new System.Collections.Generic.List<ЗначениеРеквизита>();
        }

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
        /// Nothing here derives Сумма from ЦенаЗаЕдиницу and Количество. With a price of 2.5 and a
        /// quantity of 4, Сумма stays 0 until the caller sets 10, and it also needs СуммаSpecified
        /// = true to be written.
        /// </summary>
        public decimal ЦенаЗаЕдиницу
        {
            get
            {
                return this.ценаЗаЕдиницуField;
            }
            set
            {
                this.ценаЗаЕдиницуField = value;
            }
        }

        /// <summary>
        /// Must be set to true along with ЦенаЗаЕдиницу, or the price is left out of the XML. After
        /// a read, true means the element was present, which tells a real 0 from a missing price.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ЦенаЗаЕдиницуSpecified
        {
            get
            {
                return this.ценаЗаЕдиницуFieldSpecified;
            }
            set
            {
                this.ценаЗаЕдиницуFieldSpecified = value;
            }
        }

        public decimal Количество
        {
            get
            {
                return this.количествоField;
            }
            set
            {
                this.количествоField = value;
            }
        }

        /// <summary>
        /// Same rule for the quantity: it is written only while this flag is true, and a read sets
        /// the flag when the element is there.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool КоличествоSpecified
        {
            get
            {
                return this.количествоFieldSpecified;
            }
            set
            {
                this.количествоFieldSpecified = value;
            }
        }

        public decimal Сумма
        {
            get
            {
                return this.суммаField;
            }
            set
            {
                this.суммаField = value;
            }
        }

        /// <summary>
        /// Same rule for the sum: it is written only while this flag is true, and a read sets the
        /// flag when the element is there.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool СуммаSpecified
        {
            get
            {
                return this.суммаFieldSpecified;
            }
            set
            {
                this.суммаFieldSpecified = value;
            }
        }

        public string Единица
        {
            get
            {
                return this.единицаField;
            }
            set
            {
                this.единицаField = value;
            }
        }

        /// <summary>
        /// Kept as text, so it is not parsed here and not applied to Количество.
        /// </summary>
        public string Коэффициент
        {
            get
            {
                return this.коэффициентField;
            }
            set
            {
                this.коэффициентField = value;
            }
        }

        /// <summary>
        /// Entries are written under their type name inside a ДополнительныеДанные wrapper.
        /// IsNullable = false means null entries are not written.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Order = 7)]
        public System.Collections.Generic.List<ЗначениеРеквизита> ДополнительныеДанные
        {
            get
            {
                return this.дополнительныеДанныеField;
            }
            set
            {
                this.дополнительныеДанныеField = value;
            }
        }

        /// <summary>
        /// Origin country and ГТД are free strings with no format check here.
        /// </summary>
        public string СтранаПроисхождения
        {
            get
            {
                return this.странаПроисхожденияField;
            }
            set
            {
                this.странаПроисхожденияField = value;
            }
        }

        public string ГТД
        {
            get
            {
                return this.гТДField;
            }
            set
            {
                this.гТДField = value;
            }
        }

        /// <summary>
        /// Each ДокументТоварНалог is written as a Налог element inside the Налоги wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Налог", IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Order = 10)]
        public System.Collections.Generic.List<ДокументТоварНалог> Налоги
        {
            get
            {
                return this.налогиField;
            }
            set
            {
                this.налогиField = value;
            }
        }

        /// <summary>
        /// Each ДокументТоварСкидка is written as a Скидка element inside the Скидки wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Скидка", IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Order = 11)]
        public System.Collections.Generic.List<ДокументТоварСкидка> Скидки
        {
            get
            {
                return this.скидкиField;
            }
            set
            {
                this.скидкиField = value;
            }
        }

        /// <summary>
        /// No item name is given, so each entry is written under its type name ДопРасход inside the
        /// ДопРасходы wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Order = 12)]
        public System.Collections.Generic.List<ДопРасход> ДопРасходы
        {
            get
            {
                return this.допРасходыField;
            }
            set
            {
                this.допРасходыField = value;
            }
        }

        /// <summary>
        /// Uses the same item type as ДополнительныеДанные but is a separate list with its own
        /// wrapper. Entries added to one do not appear in the other.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Order = 13)]
        public System.Collections.Generic.List<ЗначениеРеквизита> ДополнительныеЗначенияРеквизитов
        {
            get
            {
                return this.дополнительныеЗначенияРеквизитовField;
            }
            set
            {
                this.дополнительныеЗначенияРеквизитовField = value;
            }
        }
    }
}
