/*
 * Maps one product group element to and from XML through XmlSerializer, with an id, a name, a
 * description, a list of property definitions and a list of child groups. The Order values 0 to 4
 * fix the element sequence on write. The constructor creates both lists, so on read the parsed
 * items are appended into those instances. Child groups are themselves Группа objects, so the same
 * mapping repeats at every level of the tree.
 */
namespace CommerceML.Version205 {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// A product group. Groups form a tree through the nested Группы list, and a new group starts
    /// with empty lists, not a child.
    /// </summary>
    public class Группа {
        
        private string идField;
        
        private string наименованиеField;
        
        private string описаниеField;
        
        private System.Collections.Generic.List<Свойство> свойстваField;
        
        private System.Collections.Generic.List<Группа> группыField;

        /// <summary>
        /// Without these lists, a caller adding items would hit a NullReferenceException. Because
        /// they exist, an untouched instance writes empty Свойства and Группы wrapper elements.
        /// </summary>
        public Группа() {
            this.группыField = new System.Collections.Generic.List<Группа>();
            this.свойстваField = new System.Collections.Generic.List<Свойство>();
        }
        
        /// <summary>
        /// XmlSerializer requires Order on every ordered member once any member uses it, so a new
        /// element needs the next number, here 5.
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
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string Описание {
            get {
                return this.описаниеField;
            }
            set {
                this.описаниеField = value;
            }
        }
        
        /// <summary>
        /// Property definitions attached to this group.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public System.Collections.Generic.List<Свойство> Свойства {
            get {
                return this.свойстваField;
            }
            // Assigning null removes the Свойства wrapper from the output, unlike an empty list,
            // which still writes it.
            set {
                this.свойстваField = value;
            }
        }
        
        /// <summary>
        /// Child groups. Their depth is limited only by the input.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public System.Collections.Generic.List<Группа> Группы {
            // Reading fills this same instance, and each child group is read the same way, so
            // nesting follows the input's depth.
            get {
                return this.группыField;
            }
            set {
                // Assigning null here drops all child groups on write.
                this.группыField = value;
            }
        }
    }
}
