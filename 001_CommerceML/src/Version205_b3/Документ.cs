/*
 * Models a business document for XML exchange: header data, the participating counterparties,
 * taxes, discounts, extra costs, goods lines and requisite values, written in the fixed sequence
 * Order 0 to 16. The constructor creates all six lists empty. ДокументКонтрагент extends the
 * counterparty with a role, an account and a warehouse. ДокументНалог adds an amount and a rate to
 * Налог.
 */
namespace CommerceML.Version205_b3 {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Дата, ХозОперация, Роль and Сумма are value types without Specified flags, so they are
    /// always written. Only Время and СрокПлатежа can be left out.
    /// </summary>
    public class Документ {
        
        private string идField;
        
        private string номерField;
        
        private System.DateTime датаField;
        
        private ХозОперацияТип хозОперацияField;
        
        private РольТип рольField;
        
        private string валютаField;
        
        /// <summary>
        /// Курс is a string, so the exchange rate is carried as text and not parsed. Сумма, by
        /// contrast, must be a valid decimal when read.
        /// </summary>
        private string курсField;
        
        private decimal суммаField;
        
        private System.Collections.Generic.List<ДокументКонтрагент> контрагентыField;
        
        /// <summary>
        /// Время is held separately from Дата; no code here combines or converts them.
        /// </summary>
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
        /// Each list is non-null from the start, so an untouched Документ writes six empty wrapper
        /// elements. Assign null to any list that should be left out.
        /// </summary>
        public Документ() {
            this.значенияРеквизитовField = new System.Collections.Generic.List<ЗначениеРеквизита>();
            this.товарыField = new System.Collections.Generic.List<ДокументТовар>();
            this.допРасходыField = new System.Collections.Generic.List<ДопРасход>();
            this.скидкиField = new System.Collections.Generic.List<Скидка>();
            this.налогиField = new System.Collections.Generic.List<ДокументНалог>();
            this.контрагентыField = new System.Collections.Generic.List<ДокументКонтрагент>();
        }
        
        /// <summary>
        /// Order values must stay unique and in sequence. A new member needs its own Order, or the
        /// serializer rejects the class.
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
        public string Номер {
            get {
                return this.номерField;
            }
            set {
                this.номерField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public System.DateTime Дата {
            get {
                return this.датаField;
            }
            set {
                this.датаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public ХозОперацияТип ХозОперация {
            get {
                return this.хозОперацияField;
            }
            set {
                this.хозОперацияField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public РольТип Роль {
            get {
                return this.рольField;
            }
            set {
                this.рольField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public string Валюта {
            get {
                return this.валютаField;
            }
            set {
                this.валютаField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public string Курс {
            get {
                return this.курсField;
            }
            set {
                this.курсField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public decimal Сумма {
            get {
                return this.суммаField;
            }
            set {
                this.суммаField = value;
            }
        }
        
        /// <summary>
        /// Each entry is written as a Контрагент element. Because each entry is a
        /// ДокументКонтрагент, it also brings a nested account with two banks and a warehouse.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Контрагент", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public System.Collections.Generic.List<ДокументКонтрагент> Контрагенты {
            get {
                return this.контрагентыField;
            }
            set {
                this.контрагентыField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public System.DateTime Время {
            get {
                return this.времяField;
            }
            set {
                this.времяField = value;
            }
        }
        
        /// <summary>
        /// Setting Время alone has no effect on the output; this flag must also be true.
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public System.DateTime СрокПлатежа {
            get {
                return this.срокПлатежаField;
            }
            set {
                this.срокПлатежаField = value;
            }
        }
        
        /// <summary>
        /// On reading, this is true only if СрокПлатежа was present. Otherwise СрокПлатежа holds
        /// DateTime.MinValue.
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public string Комментарий {
            get {
                return this.комментарийField;
            }
            set {
                this.комментарийField = value;
            }
        }
        
        /// <summary>
        /// Items are written as Налог elements but typed as ДокументНалог, so each carries Сумма
        /// and Ставка in addition to the inherited members.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Налог", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public System.Collections.Generic.List<ДокументНалог> Налоги {
            get {
                return this.налогиField;
            }
            set {
                this.налогиField = value;
            }
        }
        
        /// <summary>
        /// No item name is given, so each discount uses the default element name for its type
        /// inside the Скидки wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public System.Collections.Generic.List<Скидка> Скидки {
            get {
                return this.скидкиField;
            }
            set {
                this.скидкиField = value;
            }
        }
        
        /// <summary>
        /// Extra costs follow the same default item naming, inside a ДопРасходы wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public System.Collections.Generic.List<ДопРасход> ДопРасходы {
            get {
                return this.допРасходыField;
            }
            set {
                this.допРасходыField = value;
            }
        }
        
        /// <summary>
        /// Goods lines are written as Товар elements typed ДокументТовар.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Товар", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public System.Collections.Generic.List<ДокументТовар> Товары {
            get {
                return this.товарыField;
            }
            set {
                this.товарыField = value;
            }
        }
        
        /// <summary>
        /// Requisite values here are a List, not an array as in Товар, so entries can be added in
        /// place.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public System.Collections.Generic.List<ЗначениеРеквизита> ЗначенияРеквизитов {
            get {
                return this.значенияРеквизитовField;
            }
            set {
                this.значенияРеквизитовField = value;
            }
        }
    }
    
    public class ДокументКонтрагент : Контрагент {
        
        private РольТип рольField;
        
        private РасчетныйСчет расчетныйСчетField;
        
        private Склад складField;

        /// <summary>
        /// One call builds a whole tree: a Склад, a РасчетныйСчет, and through that account two
        /// Банк objects, each with a БанкАдрес and a contact list. All of it is serialized unless
        /// set to null.
        /// </summary>
        public ДокументКонтрагент() {
            this.складField = new Склад();
            this.расчетныйСчетField = new РасчетныйСчет();
        }
        
        /// <summary>
        /// An enum without a Specified flag, so it is always written, at the enum default when
        /// unset.
        /// </summary>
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
    /// Сумма is a decimal that is always written, 0 when unset. Ставка is free text that is not
    /// checked against Сумма.
    /// </summary>
    public class ДокументНалог : Налог {
        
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
