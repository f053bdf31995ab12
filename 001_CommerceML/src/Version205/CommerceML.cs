namespace CommerceML.Version205 {
    using System.Xml.Serialization;
    using CommerceML.version205;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class КонтрагентУдостоверениеЛичности {
        
        private string видДокументаField;
        
        private string серияField;
        
        private string номерField;
        
        private System.DateTime датаВыдачиField;
        
        private string кемВыданField;
        
        /// <remarks/>
        public string ВидДокумента {
            get {
                return this.видДокументаField;
            }
            set {
                this.видДокументаField = value;
            }
        }
        
        /// <remarks/>
        public string Серия {
            get {
                return this.серияField;
            }
            set {
                this.серияField = value;
            }
        }
        
        /// <remarks/>
        public string Номер {
            get {
                return this.номерField;
            }
            set {
                this.номерField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ДатаВыдачи {
            get {
                return this.датаВыдачиField;
            }
            set {
                this.датаВыдачиField = value;
            }
        }
        
        /// <remarks/>
        public string КемВыдан {
            get {
                return this.кемВыданField;
            }
            set {
                this.кемВыданField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class КонтрагентПредставитель : Контрагент {
        
        private string отношениеField;
        
        /// <remarks/>
        public string Отношение {
            get {
                return this.отношениеField;
            }
            set {
                this.отношениеField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Документ {
        
        private string идField;
        
        private string номерField;
        
        private System.DateTime датаField;
        
        private ХозОперацияТип хозОперацияField;
        
        private РольТип рольField;
        
        private string валютаField;
        
        private string курсField;
        
        private decimal суммаField;
        
        private ДокументКонтрагент[] контрагентыField;
        
        private System.DateTime времяField;
        
        private bool времяFieldSpecified;
        
        private System.DateTime срокПлатежаField;
        
        private bool срокПлатежаFieldSpecified;
        
        private string комментарийField;
        
        private ДокументНалог[] налогиField;
        
        private Скидка[] скидкиField;
        
        private ДопРасход[] допРасходыField;
        
        private ДокументТовар[] товарыField;
        
        private ЗначениеРеквизита[] значенияРеквизитовField;
        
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
        public string Номер {
            get {
                return this.номерField;
            }
            set {
                this.номерField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Дата {
            get {
                return this.датаField;
            }
            set {
                this.датаField = value;
            }
        }
        
        /// <remarks/>
        public ХозОперацияТип ХозОперация {
            get {
                return this.хозОперацияField;
            }
            set {
                this.хозОперацияField = value;
            }
        }
        
        /// <remarks/>
        public РольТип Роль {
            get {
                return this.рольField;
            }
            set {
                this.рольField = value;
            }
        }
        
        /// <remarks/>
        public string Валюта {
            get {
                return this.валютаField;
            }
            set {
                this.валютаField = value;
            }
        }
        
        /// <remarks/>
        public string Курс {
            get {
                return this.курсField;
            }
            set {
                this.курсField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("Контрагент", IsNullable=false)]
        public ДокументКонтрагент[] Контрагенты {
            get {
                return this.контрагентыField;
            }
            set {
                this.контрагентыField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
        public System.DateTime Время {
            get {
                return this.времяField;
            }
            set {
                this.времяField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ВремяSpecified {
            get {
                return this.времяFieldSpecified;
            }
            set {
                this.времяFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime СрокПлатежа {
            get {
                return this.срокПлатежаField;
            }
            set {
                this.срокПлатежаField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool СрокПлатежаSpecified {
            get {
                return this.срокПлатежаFieldSpecified;
            }
            set {
                this.срокПлатежаFieldSpecified = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("Налог", IsNullable=false)]
        public ДокументНалог[] Налоги {
            get {
                return this.налогиField;
            }
            set {
                this.налогиField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Скидка[] Скидки {
            get {
                return this.скидкиField;
            }
            set {
                this.скидкиField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ДопРасход[] ДопРасходы {
            get {
                return this.допРасходыField;
            }
            set {
                this.допРасходыField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Товар", IsNullable=false)]
        public ДокументТовар[] Товары {
            get {
                return this.товарыField;
            }
            set {
                this.товарыField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ЗначениеРеквизита[] ЗначенияРеквизитов {
            get {
                return this.значенияРеквизитовField;
            }
            set {
                this.значенияРеквизитовField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ДокументКонтрагент : Контрагент {
        
        private РольТип рольField;
        
        private РасчетныйСчет расчетныйСчетField;
        
        private Склад складField;
        
        /// <remarks/>
        public РольТип Роль {
            get {
                return this.рольField;
            }
            set {
                this.рольField = value;
            }
        }
        
        /// <remarks/>
        public РасчетныйСчет РасчетныйСчет {
            get {
                return this.расчетныйСчетField;
            }
            set {
                this.расчетныйСчетField = value;
            }
        }
        
        /// <remarks/>
        public Склад Склад {
            get {
                return this.складField;
            }
            set {
                this.складField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ДокументНалог : Налог {
        
        private decimal суммаField;
        
        private string ставкаField;
        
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
        public string Ставка {
            get {
                return this.ставкаField;
            }
            set {
                this.ставкаField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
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
        
        private ЗначениеРеквизита[] дополнительныеДанныеField;
        
        private string странаПроисхожденияField;
        
        private string гТДField;
        
        private ДокументТоварНалог[] налогиField;
        
        private ДокументТоварСкидка[] скидкиField;
        
        private ДопРасход[] допРасходыField;
        
        private ЗначениеРеквизита[] дополнительныеЗначенияРеквизитовField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ИдКаталога {
            get {
                return this.идКаталогаField;
            }
            set {
                this.идКаталогаField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ИдКлассификатора {
            get {
                return this.идКлассификатораField;
            }
            set {
                this.идКлассификатораField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal ЦенаЗаЕдиницу {
            get {
                return this.ценаЗаЕдиницуField;
            }
            set {
                this.ценаЗаЕдиницуField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ЦенаЗаЕдиницуSpecified {
            get {
                return this.ценаЗаЕдиницуFieldSpecified;
            }
            set {
                this.ценаЗаЕдиницуFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal Количество {
            get {
                return this.количествоField;
            }
            set {
                this.количествоField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool КоличествоSpecified {
            get {
                return this.количествоFieldSpecified;
            }
            set {
                this.количествоFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal Сумма {
            get {
                return this.суммаField;
            }
            set {
                this.суммаField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool СуммаSpecified {
            get {
                return this.суммаFieldSpecified;
            }
            set {
                this.суммаFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Единица {
            get {
                return this.единицаField;
            }
            set {
                this.единицаField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Коэффициент {
            get {
                return this.коэффициентField;
            }
            set {
                this.коэффициентField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        public ЗначениеРеквизита[] ДополнительныеДанные {
            get {
                return this.дополнительныеДанныеField;
            }
            set {
                this.дополнительныеДанныеField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string СтранаПроисхождения {
            get {
                return this.странаПроисхожденияField;
            }
            set {
                this.странаПроисхожденияField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ГТД {
            get {
                return this.гТДField;
            }
            set {
                this.гТДField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Налог", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        public ДокументТоварНалог[] Налоги {
            get {
                return this.налогиField;
            }
            set {
                this.налогиField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Скидка", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        public ДокументТоварСкидка[] Скидки {
            get {
                return this.скидкиField;
            }
            set {
                this.скидкиField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        public ДопРасход[] ДопРасходы {
            get {
                return this.допРасходыField;
            }
            set {
                this.допРасходыField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        public ЗначениеРеквизита[] ДополнительныеЗначенияРеквизитов {
            get {
                return this.дополнительныеЗначенияРеквизитовField;
            }
            set {
                this.дополнительныеЗначенияРеквизитовField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ДокументТоварНалог : Налог {
        
        private decimal суммаField;
        
        private string ставкаField;
        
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
        public string Ставка {
            get {
                return this.ставкаField;
            }
            set {
                this.ставкаField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ДокументТоварСкидка : Скидка {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Каталог {
        
        private string идField;
        
        private string идКлассификатораField;
        
        private string наименованиеField;
        
        private Контрагент владелецField;
        
        private Товар[] товарыField;
        
        private string описаниеField;
        
        private bool содержитТолькоИзмененияField;
        
        private bool содержитТолькоИзмененияFieldSpecified;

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
        public string ИдКлассификатора {
            get {
                return this.идКлассификатораField;
            }
            set {
                this.идКлассификатораField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Товар[] Товары {
            get {
                return this.товарыField;
            }
            set {
                this.товарыField = value;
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool СодержитТолькоИзменения {
            get {
                return this.содержитТолькоИзмененияField;
            }
            set {
                this.содержитТолькоИзмененияField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool СодержитТолькоИзмененияSpecified {
            get {
                return this.содержитТолькоИзмененияFieldSpecified;
            }
            set {
                this.содержитТолькоИзмененияFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ПакетПредложений {
        
        private string идField;
        
        private string наименованиеField;
        
        private string идКаталогаField;
        
        private string идКлассификатораField;
        
        private System.DateTime действительноСField;
        
        private bool действительноСFieldSpecified;
        
        private System.DateTime действительноДоField;
        
        private bool действительноДоFieldSpecified;
        
        private string описаниеField;
        
        private Контрагент владелецField;
        
        private ПакетПредложенийТипыЦен типыЦенField;
        
        private ЗначенияСвойства[] значенияСвойствField;
        
        private ПакетПредложенийПредложение[] предложенияField;
        
        private bool содержитТолькоИзмененияField;
        
        private bool содержитТолькоИзмененияFieldSpecified;
        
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
        public string ИдКаталога {
            get {
                return this.идКаталогаField;
            }
            set {
                this.идКаталогаField = value;
            }
        }
        
        /// <remarks/>
        public string ИдКлассификатора {
            get {
                return this.идКлассификатораField;
            }
            set {
                this.идКлассификатораField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ДействительноС {
            get {
                return this.действительноСField;
            }
            set {
                this.действительноСField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ДействительноСSpecified {
            get {
                return this.действительноСFieldSpecified;
            }
            set {
                this.действительноСFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ДействительноДо {
            get {
                return this.действительноДоField;
            }
            set {
                this.действительноДоField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ДействительноДоSpecified {
            get {
                return this.действительноДоFieldSpecified;
            }
            set {
                this.действительноДоFieldSpecified = value;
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
        public Контрагент Владелец {
            get {
                return this.владелецField;
            }
            set {
                this.владелецField = value;
            }
        }
        
        /// <remarks/>
        public ПакетПредложенийТипыЦен ТипыЦен {
            get {
                return this.типыЦенField;
            }
            set {
                this.типыЦенField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ЗначенияСвойства[] ЗначенияСвойств {
            get {
                return this.значенияСвойствField;
            }
            set {
                this.значенияСвойствField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Предложение", IsNullable=false)]
        public ПакетПредложенийПредложение[] Предложения {
            get {
                return this.предложенияField;
            }
            set {
                this.предложенияField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool СодержитТолькоИзменения {
            get {
                return this.содержитТолькоИзмененияField;
            }
            set {
                this.содержитТолькоИзмененияField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool СодержитТолькоИзмененияSpecified {
            get {
                return this.содержитТолькоИзмененияFieldSpecified;
            }
            set {
                this.содержитТолькоИзмененияFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ПакетПредложенийТипыЦен {
        
        private string идКлассификатораField;
        
        private ТипЦены[] типЦеныField;
        
        /// <remarks/>
        public string ИдКлассификатора {
            get {
                return this.идКлассификатораField;
            }
            set {
                this.идКлассификатораField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ТипЦены")]
        public ТипЦены[] ТипЦены {
            get {
                return this.типЦеныField;
            }
            set {
                this.типЦеныField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ПакетПредложенийПредложение : Товар {
        
        private Цена[] ценыField;
        
        private decimal количествоField;
        
        private bool количествоFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Цена[] Цены {
            get {
                return this.ценыField;
            }
            set {
                this.ценыField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal Количество {
            get {
                return this.количествоField;
            }
            set {
                this.количествоField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
