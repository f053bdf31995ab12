/*
 * Describes a price type for XML exchange: its id, name, currency, description and the taxes that
 * apply to it. The constructor creates the tax list, so new instances start with an empty Налог
 * list rather than null, and callers can add entries directly.
 */
namespace CommerceML.Version205 {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    public class ТипЦены {
        
        private string идField;
        
        private string наименованиеField;
        
        private string валютаField;
        
        private string описаниеField;
        
        private System.Collections.Generic.List<ТипЦеныНалог> налогField;

        /// <summary>
        /// An untouched instance is still serialized with an empty Налог wrapper element, because
        /// the list is non-null.
        /// </summary>
        public ТипЦены() {
            this.налогField = new System.Collections.Generic.List<ТипЦеныНалог>();
        }
        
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
        
        public string Валюта {
            get {
                return this.валютаField;
            }
            set {
                this.валютаField = value;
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
        
        public System.Collections.Generic.List<ТипЦеныНалог> Налог {
            get {
                return this.налогField;
            }
            set {
                this.налогField = value;
            }
        }
    }
    
    /// <summary>
    /// Inherits every member of Налог and adds none. Each list entry therefore carries the same
    /// name and optional flags as Налог, including its Specified rules.
    /// </summary>
    public class ТипЦеныНалог : Налог {
    }
}
