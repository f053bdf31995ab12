/*
 * Holds one tax entry for XmlSerializer: a name and two optional flags. Each flag is paired with
 * an XmlIgnore'd Specified property. The serializer reads that property to decide whether to write
 * the flag, and sets it to true when reading finds the element.
 */
namespace CommerceML.Version205 {
    using System.Xml.Serialization;
    
    
    public class Налог {
        
        private string наименованиеField;
        
        /// <summary>
        /// УчтеноВСумме is written only when this companion flag is true. If the flag is left
        /// false, the element is left out even when the value itself is true.
        /// </summary>
        private bool учтеноВСуммеField;

        private bool учтеноВСуммеFieldSpecified;

        /// <summary>
        /// Акциз follows the same Specified rule as УчтеноВСумме. After reading, false here means
        /// the element was absent, not that the excise flag was false.
        /// </summary>
        private bool акцизField;

        private bool акцизFieldSpecified;
        
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        public bool УчтеноВСумме {
            get {
                return this.учтеноВСуммеField;
            }
            set {
                this.учтеноВСуммеField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool УчтеноВСуммеSpecified {
            get {
                return this.учтеноВСуммеFieldSpecified;
            }
            set {
                this.учтеноВСуммеFieldSpecified = value;
            }
        }
        
        public bool Акциз {
            get {
                return this.акцизField;
            }
            set {
                this.акцизField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool АкцизSpecified {
            get {
                return this.акцизFieldSpecified;
            }
            set {
                this.акцизFieldSpecified = value;
            }
        }
    }
}
