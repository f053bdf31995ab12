/*
 * Serializable classifier: an id, a name, an owning Контрагент, a description, and lists of Группа
 * groups, Свойство properties and ТипЦены price types. The constructor creates the owner and all
 * three lists, so each one is written even when empty unless it is replaced with null. Order
 * values 4 to 6 on the lists put groups first, then properties, then price types.
 */
namespace CommerceML.Version205_b3
{
	public class Классификатор
	{
	    string идField;
		string наименованиеField;
		Контрагент владелецField;
		string описаниеField;
		System.Collections.Generic.List<Группа> группыField;
		System.Collections.Generic.List<Свойство> свойстваField;
		System.Collections.Generic.List<ТипЦены> типыЦенField;
		
		public Классификатор()
		{
		this.типыЦенField = new System.Collections.Generic.List<ТипЦены>();
		this.свойстваField = new System.Collections.Generic.List<Свойство>();
		this.группыField = new System.Collections.Generic.List<Группа>();
		// Because of this default owner, a Владелец element appears in the output even when no
		// owner data was set.
		this.владелецField = new Контрагент();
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
		
		/// <summary>
		/// Группы wrapper with one unqualified item per group. Null entries are skipped rather than
		/// written as nil.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<Группа> Группы {
			get {
				return this.группыField;
			}
			set {
				this.группыField = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<Свойство> Свойства {
			get {
				return this.свойстваField;
			}
			set {
				this.свойстваField = value;
			}
		}
		
		/// <summary>
		/// Order=6 puts price types after properties. An empty list writes an empty ТипыЦен
		/// element.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<ТипЦены> ТипыЦен {
			get {
				return this.типыЦенField;
			}
			set {
				this.типыЦенField = value;
			}
		}
	}
}
