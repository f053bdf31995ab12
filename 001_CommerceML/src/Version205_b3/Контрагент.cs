/*
 * Serializable counterparty: an id, a name, a choice list of items, a comment, an Адрес, contacts
 * and representatives. Items and ItemsElementName work as a pair: the serializer takes each item's
 * element name from the enum value at the same position. The constructor creates every list and
 * the address, so all can be filled without null checks.
 */
namespace CommerceML.Version205_b3
{
	public class Контрагент
	{
	    string идField;
		string наименованиеField;
		System.Collections.Generic.List<object> itemsField;
		System.Collections.Generic.List<ItemsChoiceType> itemsElementNameField;
		string комментарийField;
		Адрес адресField;
		System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> контактыField;
		System.Collections.Generic.List<КонтрагентПредставитель> представителиField;
		
		public Контрагент()
		{
		this.представителиField = new System.Collections.Generic.List<КонтрагентПредставитель>();
		this.контактыField = new System.Collections.Generic.List<КонтактнаяИнформацияКонтакт>();
		this.адресField = new Адрес();
		this.itemsElementNameField = new System.Collections.Generic.List<ItemsChoiceType>();
		this.itemsField = new System.Collections.Generic.List<object>();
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

		/// <summary>
		/// Items[i] is written under the element name given by ItemsElementName[i]. So every value
		/// added to Items needs its ItemsChoiceType added at the same index, keeping both lists the
		/// same length and in the same order.
		/// </summary>
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
		public System.Collections.Generic.List<object> Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
		
		/// <summary>
		/// This list is not written as an element itself. When XML is read, the serializer fills it
		/// in step with Items.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.Generic.List<ItemsChoiceType> ItemsElementName {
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
		
		/// <summary>
		/// Контакты wrapper with one unqualified Контакт element per entry.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
		[System.Xml.Serialization.XmlArrayItemAttribute("Контакт", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> Контакты {
			get {
				return this.контактыField;
			}
			set {
				this.контактыField = value;
			}
		}
		
		/// <summary>
		/// Представители wrapper with one unqualified Представитель element per entry. Null entries
		/// are not written.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
		[System.Xml.Serialization.XmlArrayItemAttribute("Представитель", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<КонтрагентПредставитель> Представители {
			get {
				return this.представителиField;
			}
			set {
				this.представителиField = value;
			}
		}
	}
}
