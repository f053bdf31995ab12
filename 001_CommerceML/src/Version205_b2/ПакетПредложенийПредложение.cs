/*
 * Extends Товар with a list of Цена prices and an optional quantity. Both members carry Order
 * values, and the quantity is written only while КоличествоSpecified is true.
 */
namespace CommerceML.Version205_b2
{
	public class ПакетПредложенийПредложение : Товар
	{
	    System.Collections.Generic.List<Цена> ценыField;
		decimal количествоField;
		bool количествоFieldSpecified;
		public ПакетПредложенийПредложение()
		{
		// The price list starts empty, and an empty list still serializes as an empty Цены
		// wrapper.
		this.ценыField = new System.Collections.Generic.List<Цена>();
		}

		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<Цена> Цены {
			get {
				return this.ценыField;
			}
			set {
				this.ценыField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
		public decimal Количество {
			get {
				return this.количествоField;
			}
			set {
				this.количествоField = value;
			}
		}
		
		/// <summary>
		/// Set this with Количество, or a quantity such as 10 is not written. It becomes true when
		/// a Количество element is read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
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
