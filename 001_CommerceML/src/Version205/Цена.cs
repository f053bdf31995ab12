/*
 * Serializable price entry: display text, a price-type id, a unit price, a currency, a unit, a
 * coefficient, a list of ЗначениеРеквизита extra data and an optional minimum quantity. The Order
 * values set the element sequence. Moving properties around in the source does not change the XML,
 * but changing an Order number does.
 */
namespace CommerceML.Version205
{
	public class Цена
	{
	    string представлениеField;
		string идТипаЦеныField;
		/// <summary>
		/// ЦенаЗаЕдиницу has no Specified partner, so it is always written, as 0 when it was never
		/// set.
		/// </summary>
		decimal ценаЗаЕдиницуField;
		string валютаField;
		string единицаField;
		string коэффициентField;
		System.Collections.Generic.List<ЗначениеРеквизита> дополнительныеДанныеField;
		decimal минКоличествоField;
		bool минКоличествоFieldSpecified;
		
		public Цена()
		{
		// The list starts empty, so extra data can be added at once. An empty list still
		// serializes as an empty ДополнительныеДанные wrapper.
		this.дополнительныеДанныеField = new System.Collections.Generic.List<ЗначениеРеквизита>();
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string Представление {
			get {
				return this.представлениеField;
			}
			set {
				this.представлениеField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string ИдТипаЦены {
			get {
				return this.идТипаЦеныField;
			}
			set {
				this.идТипаЦеныField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public decimal ЦенаЗаЕдиницу {
			get {
				return this.ценаЗаЕдиницуField;
			}
			set {
				this.ценаЗаЕдиницуField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public string Валюта {
			get {
				return this.валютаField;
			}
			set {
				this.валютаField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public string Единица {
			get {
				return this.единицаField;
			}
			set {
				this.единицаField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public string Коэффициент {
			get {
				return this.коэффициентField;
			}
			set {
				this.коэффициентField = value;
			}
		}

		/// <summary>
		/// Order=6 puts the extra data last, after the six ordered elements above.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<ЗначениеРеквизита> ДополнительныеДанные {
			get {
				return this.дополнительныеДанныеField;
			}
			set {
				this.дополнительныеДанныеField = value;
			}
		}
		
		/// <summary>
		/// Order=7 places the minimum quantity after the extra data. It is written only while
		/// МинКоличествоSpecified is true.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public decimal МинКоличество {
			get {
				return this.минКоличествоField;
			}
			set {
				this.минКоличествоField = value;
			}
		}
		
		/// <summary>
		/// Set this to true together with МинКоличество, or a nonzero minimum such as 5 is not
		/// written. Deserialization sets it to true when the element is present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool МинКоличествоSpecified {
			get {
				return this.минКоличествоFieldSpecified;
			}
			set {
				this.минКоличествоFieldSpecified = value;
			}
		}
	}
}
