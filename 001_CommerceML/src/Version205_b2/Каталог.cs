/*
 * Serializable catalog: identifiers, a name, an owning Контрагент, a list of Товар items, a
 * description and an optional changes-only marker. Order values 0 to 5 set the sequence of child
 * elements. СодержитТолькоИзменения is written as an XML attribute on the catalog element itself.
 * The constructor creates the owner and the goods list, so both appear in the output even when
 * left empty.
 */
namespace CommerceML.Version205_b2
{
	public class Каталог
	{
	    string идField;
		string идКлассификатораField;
		string наименованиеField;
		Контрагент владелецField;
		System.Collections.Generic.List<Товар> товарыField;
		string описаниеField;
		bool содержитТолькоИзмененияField;
		bool содержитТолькоИзмененияFieldSpecified;
		
		public Каталог()
		{
		this.товарыField = new System.Collections.Generic.List<Товар>();
		// Because of this default Контрагент, a Владелец element is always written unless the
		// property is set to null.
		this.владелецField = new Контрагент();
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string Ид {
			get {
				return this.идField;
			}
			set {
				this.идField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string ИдКлассификатора {
			get {
				return this.идКлассификатораField;
			}
			set {
				this.идКлассификатораField = value;
			}
		}
		
		/// <summary>
		/// Order=2 places the name after the two identifiers.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public string Наименование {
			get {
				return this.наименованиеField;
			}
			set {
				this.наименованиеField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public Контрагент Владелец {
			get {
				return this.владелецField;
			}
			set {
				this.владелецField = value;
			}
		}
		
		/// <summary>
		/// Written as a Товары wrapper with one unqualified item per entry. Null entries are not
		/// written.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<Товар> Товары {
			get {
				return this.товарыField;
			}
			set {
				this.товарыField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public string Описание {
			get {
				return this.описаниеField;
			}
			set {
				this.описаниеField = value;
			}
		}
		
		/// <summary>
		/// Written as an attribute only while СодержитТолькоИзмененияSpecified is true. For
		/// example, true with the flag set gives СодержитТолькоИзменения="true" on the catalog
		/// element.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool СодержитТолькоИзменения {
			get {
				return this.содержитТолькоИзмененияField;
			}
			set {
				this.содержитТолькоИзмененияField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public bool СодержитТолькоИзмененияSpecified {
			get {
				return this.содержитТолькоИзмененияFieldSpecified;
			}
			set {
				this.содержитТолькоИзмененияFieldSpecified = value;
			}
		}
	}
}
