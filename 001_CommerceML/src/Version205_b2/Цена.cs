/*
 * A price entry with display text, a price type id, a unit price, a currency, a unit, a
 * coefficient kept as text, a list of extra data and an optional minimum quantity. Every
 * serialized member carries an Order from 0 to 7, which fixes the element sequence. Only the
 * minimum quantity can be left out through its Specified partner; the unit price is always
 * written.
 */
namespace CommerceML.Version205_b2
{
    public class Цена
    {

        private string представлениеField;

        private string идТипаЦеныField;

        private decimal ценаЗаЕдиницуField;

        private string валютаField;

        private string единицаField;

        private string коэффициентField;

        private System.Collections.Generic.List<ЗначениеРеквизита> дополнительныеДанныеField;

        private decimal минКоличествоField;

        private bool минКоличествоFieldSpecified;

        /// <summary>
        /// The extra data list starts empty. It writes an empty ДополнительныеДанные wrapper unless
        /// the caller sets it to null.
        /// </summary>
        public Цена()
        {
            this.дополнительныеДанныеField = new System.Collections.Generic.List<ЗначениеРеквизита>();
        }

        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string Представление
        {
            get
            {
                return this.представлениеField;
            }
            set
            {
                this.представлениеField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string ИдТипаЦены
        {
            get
            {
                return this.идТипаЦеныField;
            }
            set
            {
                this.идТипаЦеныField = value;
            }
        }

        /// <summary>
        /// Always written, even when never set, so an unset price reads back as 0 rather than as
        /// missing.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order = 2)]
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

        [System.Xml.Serialization.XmlElement(Order = 3)]
        public string Валюта
        {
            get
            {
                return this.валютаField;
            }
            set
            {
                this.валютаField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 4)]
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
        /// Kept as a string, so it is not parsed or range-checked here.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order = 5)]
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
        /// The XmlArrayItem has no name, so each entry is written with its type name
        /// ЗначениеРеквизита inside the ДополнительныеДанные wrapper. Both sit in no namespace, and
        /// null entries are skipped.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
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
        /// Written only while МинКоличествоSpecified is true. For example, setting МинКоличество =
        /// 10 with the flag left false writes no МинКоличество element at all.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order = 7)]
        public decimal МинКоличество
        {
            get
            {
                return this.минКоличествоField;
            }
            set
            {
                this.минКоличествоField = value;
            }
        }

        /// <summary>
        /// Reading a МинКоличество element sets this to true. That is how a sent 0 is told apart
        /// from a missing minimum.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool МинКоличествоSpecified
        {
            get
            {
                return this.минКоличествоFieldSpecified;
            }
            set
            {
                this.минКоличествоFieldSpecified = value;
            }
        }
    }
}
