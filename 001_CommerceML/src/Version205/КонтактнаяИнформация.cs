/*
 * Wraps a list of contacts and a list of product characteristics for XmlSerializer. Neither
 * property carries XML attributes, so each list writes a wrapper named after the property with
 * items named after their type, for example <Контакт><КонтактнаяИнформацияКонтакт/></Контакт>. The
 * constructors create the lists, so the wrapper always appears.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using CommerceML.Version205;



namespace CommerceML.version205 {
    public class КонтактнаяИнформация {
        private List<КонтактнаяИнформацияКонтакт> контактField;
        public КонтактнаяИнформация() {
            контактField = new List<КонтактнаяИнформацияКонтакт>();
        }
        public List<КонтактнаяИнформацияКонтакт> Контакт {
            get {
                return контактField;
            }
            set {
                контактField = value;
            }
        }
    }

    public class ХарактеристикиТовара {
        private List<ХарактеристикиТовараХарактеристикаТовара> характеристикаТовараField;
        public ХарактеристикиТовара() {
            характеристикаТовараField = new List<ХарактеристикиТовараХарактеристикаТовара>();
        }
        public List<ХарактеристикиТовараХарактеристикаТовара> ХарактеристикаТовара {
            get {
                return характеристикаТовараField;
            }
            set {
                характеристикаТовараField = value;
            }
        }
    }

}
