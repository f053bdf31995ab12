/*
 * Serializable record for one warehouse: an identifier, a name, a comment, an address and a list
 * of КонтактнаяИнформацияКонтакт contacts. The constructor creates an empty address and an empty
 * contact list, so callers can fill both directly without null checks.
 */
namespace CommerceML.Version205
{
	public class Склад
	{
	    string идField;
		string наименованиеField;
		string комментарийField;
		Адрес адресField;
		
		System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> контактыField;
		
		public Склад()
		{
		this.контактыField = new System.Collections.Generic.List<КонтактнаяИнформацияКонтакт>();
		// The address is never null by default, so an Адрес element is written even when nothing
		// in it was filled in. Assign null to leave it out.
		this.адресField = new Адрес();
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
		/// Written as a Контакты wrapper with one unqualified Контакт child per entry. An empty
		/// list still produces an empty wrapper element.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.Xml.Serialization.XmlArrayItemAttribute("Контакт", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> Контакты {
			get {
				return this.контактыField;
			}
			set {
				this.контактыField = value;
			}
		}
	}
}
