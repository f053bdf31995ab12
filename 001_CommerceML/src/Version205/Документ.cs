/*
 * Describes a business document and its lines for XmlSerializer. The parts are a header,
 * counterparties with role, account and warehouse, taxes, discounts, extra costs, goods and
 * requisite values. Документ and ДокументТовар fix their element order with Order and pair
 * optional value-type fields with Specified flags that decide whether the element is written.
 * Constructors create every list up front, so a new document serializes empty wrappers such as
 * <Налоги/> instead of omitting them. ДокументТовар, ДокументНалог, ДокументТоварНалог and
 * ДокументТоварСкидка extend types declared elsewhere with per-document amounts and rates.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CommerceML.Version205;



namespace CommerceML.version205 {
    /// <summary>
    /// Order 0 to 16 fixes the element sequence. Every serialized element member must then carry an
    /// Order; the two Specified flags are exempt only because they are XmlIgnore.
    /// </summary>
    public class Документ {
        private string идField;
        private string номерField;
        private DateTime датаField;
        private ХозОперацияТип хозОперацияField;
        private РольТип рольField;
        private string валютаField;
        private string курсField;
        private decimal суммаField;
        private List<ДокументКонтрагент> контрагентыField;
        private DateTime времяField;
        private bool времяFieldSpecified;
        private DateTime срокПлатежаField;
        private bool срокПлатежаFieldSpecified;
        private string комментарийField;
        private List<ДокументНалог> налогиField;
        private List<Скидка> скидкиField;
        private List<ДопРасход> допРасходыField;
        private List<ДокументТовар> товарыField;
        private List<ЗначениеРеквизита> значенияРеквизитовField;
        /// <summary>
        /// With all six lists non-null from the start, callers can call Add without checks. An
        /// empty list still writes its wrapper element; only a null list is left out.
        /// </summary>
        public Документ() {
            значенияРеквизитовField = new List<ЗначениеРеквизита>();
            товарыField = new List<ДокументТовар>();
            допРасходыField = new List<ДопРасход>();
            скидкиField = new List<Скидка>();
            налогиField = new List<ДокументНалог>();
            контрагентыField = new List<ДокументКонтрагент>();
        }
        [XmlElement(Order = 0)]
        public string Ид {
            get {
                return идField;
            }
            set {
                идField = value;
            }
        }

        [XmlElement(Order = 1)]
        public string Номер {
            get {
                return номерField;
            }
            set {
                номерField = value;
            }
        }

        /// <summary>
        /// There is no DataType, so the date is written as xs:dateTime with a time part, unlike the
        /// date-only dates declared on Контрагент.
        /// </summary>
        [XmlElement(Order = 2)]
        public DateTime Дата {
            get {
                return датаField;
            }
            set {
                датаField = value;
            }
        }

        [XmlElement(Order = 3)]
        public ХозОперацияТип ХозОперация {
            get {
                return хозОперацияField;
            }
            set {
                хозОперацияField = value;
            }
        }

        [XmlElement(Order = 4)]
        public РольТип Роль {
            get {
                return рольField;
            }
            set {
                рольField = value;
            }
        }

        [XmlElement(Order = 5)]
        public string Валюта {
            get {
                return валютаField;
            }
            set {
                валютаField = value;
            }
        }

        /// <summary>
        /// Kept as a string, so the rate is written exactly as assigned, with no number formatting
        /// applied.
        /// </summary>
        [XmlElement(Order = 6)]
        public string Курс {
            get {
                return курсField;
            }
            set {
                курсField = value;
            }
        }

        /// <summary>
        /// There is no Specified flag, so the total is always written; an unset document writes 0.
        /// </summary>
        [XmlElement(Order = 7)]
        public decimal Сумма {
            get {
                return суммаField;
            }
            set {
                суммаField = value;
            }
        }

        /// <summary>
        /// Items are written as &lt;Контрагент&gt; whatever their ДокументКонтрагент type, so the
        /// derived type name never appears.
        /// </summary>
        [XmlArray(Order = 8)]
        [XmlArrayItem("Контрагент", IsNullable = false)]
        public List<ДокументКонтрагент> Контрагенты {
            get {
                return контрагентыField;
            }
            set {
                контрагентыField = value;
            }
        }

        /// <summary>
        /// Written only when ВремяSpecified is true, and XmlSerializer sets that flag when it reads
        /// the element. Leaving the flag false drops the time even if Время holds a value.
        /// </summary>
        [XmlElement(Order = 9)]
        public DateTime Время {
            get {
                return времяField;
            }
            set {
                времяField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ВремяSpecified {
            get {
                return времяFieldSpecified;
            }
            set {
                времяFieldSpecified = value;
            }
        }

        /// <summary>
        /// Same pattern as Время: set СрокПлатежаSpecified to true along with the value, or the due
        /// date is left out of the output.
        /// </summary>
        [XmlElement(Order = 10)]
        public DateTime СрокПлатежа {
            get {
                return срокПлатежаField;
            }
            set {
                срокПлатежаField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool СрокПлатежаSpecified {
            get {
                return срокПлатежаFieldSpecified;
            }
            set {
                срокПлатежаFieldSpecified = value;
            }
        }

        [XmlElement(Order = 11)]
        public string Комментарий {
            get {
                return комментарийField;
            }
            set {
                комментарийField = value;
            }
        }

        /// <summary>
        /// Items are named Налог, not by the ДокументНалог type name.
        /// </summary>
        [XmlArray(Order = 12)]
        [XmlArrayItem("Налог", IsNullable = false)]
        public List<ДокументНалог> Налоги {
            get {
                return налогиField;
            }
            set {
                налогиField = value;
            }
        }

        /// <summary>
        /// With no item name given, each discount is written under its type name, Скидка. The next
        /// two lists work the same way, writing ДопРасход and ЗначениеРеквизита.
        /// </summary>
        [XmlArray(Order = 13)]
        [XmlArrayItem(IsNullable = false)]
        public List<Скидка> Скидки {
            get {
                return скидкиField;
            }
            set {
                скидкиField = value;
            }
        }

        [XmlArray(Order = 14)]
        [XmlArrayItem(IsNullable = false)]
        public List<ДопРасход> ДопРасходы {
            get {
                return допРасходыField;
            }
            set {
                допРасходыField = value;
            }
        }

        /// <summary>
        /// Items are named Товар even though the list holds ДокументТовар.
        /// </summary>
        [XmlArray(Order = 15)]
        [XmlArrayItem("Товар", IsNullable = false)]
        public List<ДокументТовар> Товары {
            get {
                return товарыField;
            }
            set {
                товарыField = value;
            }
        }

        [XmlArray(Order = 16)]
        [XmlArrayItem(IsNullable = false)]
        public List<ЗначениеРеквизита> ЗначенияРеквизитов {
            get {
                return значенияРеквизитовField;
            }
            set {
                значенияРеквизитовField = value;
            }
        }
    }

    /// <summary>
    /// Adds role, account and warehouse, which XmlSerializer writes after the inherited Контрагент
    /// members.
    /// </summary>
    public class ДокументКонтрагент : Контрагент {

        private РольТип рольField;

        private РасчетныйСчет расчетныйСчетField;

        private Склад складField;
        /// <summary>
        /// Because both objects are pre-created, every counterparty writes a Склад and a
        /// РасчетныйСчет element. Each РасчетныйСчет in turn creates two Банк objects, so one
        /// counterparty already carries two bank blocks.
        /// </summary>
        public ДокументКонтрагент() {
            складField = new Склад();
            расчетныйСчетField = new РасчетныйСчет();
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
    /// Adds an amount and a rate to Налог. Ставка is a string, so the rate is written as given, not
    /// formatted as a number.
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
    /// <summary>
    /// Extends Товар with line values ordered 0 to 13 by Order. Each of the three decimals has a
    /// Specified flag, so a line can omit its price, quantity or sum independently.
    /// </summary>
    public class ДокументТовар : Товар {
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
        private List<ЗначениеРеквизита> дополнительныеДанныеField;
        private string странаПроисхожденияField;
        private string гТДField;
        private List<ДокументТоварНалог> налогиField;
        private List<ДокументТоварСкидка> скидкиField;
        private List<ДопРасход> допРасходыField;
        private List<ЗначениеРеквизита> дополнительныеЗначенияРеквизитовField;
        public ДокументТовар() {
            дополнительныеЗначенияРеквизитовField = new List<ЗначениеРеквизита>();
            допРасходыField = new List<ДопРасход>();
            скидкиField = new List<ДокументТоварСкидка>();
            налогиField = new List<ДокументТоварНалог>();
            дополнительныеДанныеField = new List<ЗначениеРеквизита>();
        }
        [XmlElement(Order = 0)]
        public string ИдКаталога {
            get {
                return this.идКаталогаField;
            }
            set {
                this.идКаталогаField = value;
            }
        }

        [XmlElement(Order = 1)]
        public string ИдКлассификатора {
            get {
                return this.идКлассификатораField;
            }
            set {
                this.идКлассификатораField = value;
            }
        }

        /// <summary>
        /// Example: setting ЦенаЗаЕдиницу to 100 and Количество to 2 writes neither value until
        /// ЦенаЗаЕдиницуSpecified and КоличествоSpecified are true. Сумма is not derived from them;
        /// it needs its own value of 200 and its own flag.
        /// </summary>
        [XmlElement(Order = 2)]
        public decimal ЦенаЗаЕдиницу {
            get {
                return this.ценаЗаЕдиницуField;
            }
            set {
                this.ценаЗаЕдиницуField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ЦенаЗаЕдиницуSpecified {
            get {
                return this.ценаЗаЕдиницуFieldSpecified;
            }
            set {
                this.ценаЗаЕдиницуFieldSpecified = value;
            }
        }

        [XmlElement(Order = 3)]
        public decimal Количество {
            get {
                return this.количествоField;
            }
            set {
                this.количествоField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool КоличествоSpecified {
            get {
                return this.количествоFieldSpecified;
            }
            set {
                this.количествоFieldSpecified = value;
            }
        }

        [XmlElement(Order = 4)]
        public decimal Сумма {
            get {
                return this.суммаField;
            }
            set {
                this.суммаField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool СуммаSpecified {
            get {
                return this.суммаFieldSpecified;
            }
            set {
                this.суммаFieldSpecified = value;
            }
        }

        [XmlElement(Order = 5)]
        public string Единица {
            get {
                return this.единицаField;
            }
            set {
                this.единицаField = value;
            }
        }

        [XmlElement(Order = 6)]
        public string Коэффициент {
            get {
                return this.коэффициентField;
            }
            set {
                this.коэффициентField = value;
            }
        }

        /// <summary>
        /// This list and ДополнительныеЗначенияРеквизитов at Order 13 share an item type but are
        /// separate elements, each with items named ЗначениеРеквизита.
        /// </summary>
        [XmlArray(Order = 7)]
        [XmlArrayItem(IsNullable = false)]
        public List<ЗначениеРеквизита> ДополнительныеДанные {
            get {
                return this.дополнительныеДанныеField;
            }
            set {
                this.дополнительныеДанныеField = value;
            }
        }

        [XmlElement(Order = 8)]
        public string СтранаПроисхождения {
            get {
                return this.странаПроисхожденияField;
            }
            set {
                this.странаПроисхожденияField = value;
            }
        }

        [XmlElement(Order = 9)]
        public string ГТД {
            get {
                return this.гТДField;
            }
            set {
                this.гТДField = value;
            }
        }

        /// <summary>
        /// Items are written as &lt;Налог&gt; instead of by the ДокументТоварНалог type name.
        /// </summary>
        [XmlArray(Order = 10)]
        [XmlArrayItem("Налог", IsNullable = false)]
        public List<ДокументТоварНалог> Налоги {
            get {
                return this.налогиField;
            }
            set {
                this.налогиField = value;
            }
        }

        /// <summary>
        /// Items are written as &lt;Скидка&gt; instead of by the ДокументТоварСкидка type name.
        /// </summary>
        [XmlArray(Order = 11)]
        [XmlArrayItem("Скидка", IsNullable = false)]
        public List<ДокументТоварСкидка> Скидки {
            get {
                return this.скидкиField;
            }
            set {
                this.скидкиField = value;
            }
        }

        [XmlArray(Order = 12)]
        [XmlArrayItem(IsNullable = false)]
        public List<ДопРасход> ДопРасходы {
            get {
                return this.допРасходыField;
            }
            set {
                this.допРасходыField = value;
            }
        }

        [XmlArray(Order = 13)]
        [XmlArrayItem(IsNullable = false)]
        public List<ЗначениеРеквизита> ДополнительныеЗначенияРеквизитов {
            get {
                return this.дополнительныеЗначенияРеквизитовField;
            }
            set {
                this.дополнительныеЗначенияРеквизитовField = value;
            }
        }
    }
    /// <summary>
    /// Same members as ДокументНалог but a distinct type, used only by ДокументТовар.Налоги.
    /// </summary>
    public class ДокументТоварНалог : Налог {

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
    /// <summary>
    /// It has no members of its own, so it serializes exactly as Скидка does.
    /// </summary>
    public class ДокументТоварСкидка : Скидка {
    }
}
