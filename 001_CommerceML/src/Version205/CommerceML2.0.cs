namespace CommerceML.Version205 {
    using System;
    using System.Xml.Serialization;
    using CommerceML.version205;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("КоммерческаяИнформация", Namespace="", IsNullable=false)]
    public class КоммерческаяИнформация {
        private Классификатор классификаторField;

        private object[] itemsField;

        private string версияСхемыField;

        private System.DateTime датаФормированияField;

        public Классификатор Классификатор {
            get {
                return this.классификаторField;
            }
            set {
                this.классификаторField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ПакетПредложений", typeof(ПакетПредложений))]
        [System.Xml.Serialization.XmlElementAttribute("Каталог", typeof(Каталог))]
        [System.Xml.Serialization.XmlElementAttribute("Документ", typeof(Документ))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ВерсияСхемы {
            get {
                return this.версияСхемыField;
            }
            set {
                this.версияСхемыField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ДатаФормирования {
            get {
                return this.датаФормированияField;
            }
            set {
                this.датаФормированияField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Классификатор", Namespace="", IsNullable=false)]
    public class Классификатор {
        private string идField;

        private string наименованиеField;

        private Контрагент владелецField;

        private string описаниеField;

        private Группа[] группыField;

        private Свойство[] свойстваField;

        private ТипЦены[] типыЦенField;

        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }

        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }

        public Контрагент Владелец {
            get {
                return this.владелецField;
            }
            set {
                this.владелецField = value;
            }
        }

        public string Описание {
            get {
                return this.описаниеField;
            }
            set {
                this.описаниеField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Группа[] Группы {
            get {
                return this.группыField;
            }
            set {
                this.группыField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Свойство[] Свойства {
            get {
                return this.свойстваField;
            }
            set {
                this.свойстваField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ТипЦены[] ТипыЦен {
            get {
                return this.типыЦенField;
            }
            set {
                this.типыЦенField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Контрагент {
        private string идField;

        private string наименованиеField;

        private object[] itemsField;

        private ItemsChoiceType[] itemsElementNameField;

        private string комментарийField;

        private Адрес адресField;

        private КонтактнаяИнформацияКонтакт[] контактыField;

        private КонтрагентПредставитель[] представителиField;

        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }

        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("АдресРегистрации", typeof(Адрес))]
        [System.Xml.Serialization.XmlElementAttribute("ДатаРегистрации", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("ЕГРПО", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ИНН", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ОКВЭД", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ОКДП", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ОКОПФ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ОКПО", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ОКФС", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Обращение", typeof(ОбращениеТип))]
        [System.Xml.Serialization.XmlElementAttribute("Организация", typeof(Контрагент))]
        [System.Xml.Serialization.XmlElementAttribute("ОсновнойВидДеятельности", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Пол", typeof(ПолТип))]
        [System.Xml.Serialization.XmlElementAttribute("ПолноеНаименование", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("РасчетныеСчета", typeof(КонтрагентРасчетныеСчета))]
        [System.Xml.Serialization.XmlElementAttribute("Руководитель", typeof(Контрагент))]
        [System.Xml.Serialization.XmlElementAttribute("УдостоверениеЛичности", typeof(КонтрагентУдостоверениеЛичности))]
        [System.Xml.Serialization.XmlElementAttribute("ЮридическийАдрес", typeof(Адрес))]
        [System.Xml.Serialization.XmlElementAttribute("Имя", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Фамилия", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Отчество", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ОфициальноеНаименование", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("МестоРождения", typeof(Адрес))]
        [System.Xml.Serialization.XmlElementAttribute("ДатаРождения", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("Должность", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("КПП", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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

        public Адрес Адрес {
            get {
                return this.адресField;
            }
            set {
                this.адресField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Контакт", IsNullable=false)]
        public КонтактнаяИнформацияКонтакт[] Контакты {
            get {
                return this.контактыField;
            }
            set {
                this.контактыField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Представитель", IsNullable=false)]
        public КонтрагентПредставитель[] Представители {
            get {
                return this.представителиField;
            }
            set {
                this.представителиField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Адрес {
        private string представлениеField;

        private string комментарийField;

        private АдресАдресноеПоле[] адресноеПолеField;

        public string Представление {
            get {
                return this.представлениеField;
            }
            set {
                this.представлениеField = value;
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

        [System.Xml.Serialization.XmlElementAttribute("АдресноеПоле")]
        public АдресАдресноеПоле[] АдресноеПоле {
            get {
                return this.адресноеПолеField;
            }
            set {
                this.адресноеПолеField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class АдресАдресноеПоле {
        private АдресТип типField;

        private string значениеField;

        public АдресТип Тип {
            get {
                return this.типField;
            }
            set {
                this.типField = value;
            }
        }

        public string Значение {
            get {
                return this.значениеField;
            }
            set {
                this.значениеField = value;
            }
        }
    }
}
