/*
 * Extends Товар with the data for one goods line in a document: catalog and classifier ids, unit
 * price, quantity, amount, unit, coefficient, country of origin, ГТД, and lists of taxes,
 * discounts, extra costs and extra data. Each of the three decimal values has a Specified partner,
 * so it appears in the XML only when that flag is set. The constructor creates all five lists, so
 * callers can fill them without null checks.
 */
namespace CommerceML.Version205_b2
{
	public class ДокументТовар : Товар
	{
	    string идКаталогаField;
		string идКлассификатораField;
		/// <summary>
		/// ЦенаЗаЕдиницу, Количество and Сумма each pair with the bool field that follows them. A
		/// value reaches the XML only when its bool is true.
		/// </summary>
		decimal ценаЗаЕдиницуField;
		bool ценаЗаЕдиницуFieldSpecified;
		decimal количествоField;
		bool количествоFieldSpecified;
		decimal суммаField;
		bool суммаFieldSpecified;
		string единицаField;
		string коэффициентField;
		System.Collections.Generic.List<ЗначениеРеквизита> дополнительныеДанныеField;
		string странаПроисхожденияField;
		string гТДField;
		System.Collections.Generic.List<ДокументТоварНалог> налогиField;
		System.Collections.Generic.List<ДокументТоварСкидка> скидкиField;
		System.Collections.Generic.List<ДопРасход> допРасходыField;
		System.Collections.Generic.List<ЗначениеРеквизита> дополнительныеЗначенияРеквизитовField;
		
		public ДокументТовар()
		{
		// Every list is created here, so an empty list serializes as an empty wrapper element
		// instead of being left out. Assign null to a list to omit it.
		this.дополнительныеЗначенияРеквизитовField = new System.Collections.Generic.List<ЗначениеРеквизита>();
		this.допРасходыField = new System.Collections.Generic.List<ДопРасход>();
		this.скидкиField = new System.Collections.Generic.List<ДокументТоварСкидка>();
		this.налогиField = new System.Collections.Generic.List<ДокументТоварНалог>();
		this.дополнительныеДанныеField = new System.Collections.Generic.List<ЗначениеРеквизита>();
		}
		
		public string ИдКаталога {
			get {
				return this.идКаталогаField;
			}
			set {
				this.идКаталогаField = value;
			}
		}
		
		public string ИдКлассификатора {
			get {
				return this.идКлассификатораField;
			}
			set {
				this.идКлассификатораField = value;
			}
		}
		
		public decimal ЦенаЗаЕдиницу {
			get {
				return this.ценаЗаЕдиницуField;
			}
			set {
				this.ценаЗаЕдиницуField = value;
			}
		}
		
		/// <summary>
		/// XmlSerializer reads this flag to decide whether to write ЦенаЗаЕдиницу, and sets it to
		/// true when that element is read. The ЦенаЗаЕдиницу setter never changes it.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool ЦенаЗаЕдиницуSpecified {
			get {
				return this.ценаЗаЕдиницуFieldSpecified;
			}
			set {
				this.ценаЗаЕдиницуFieldSpecified = value;
			}
		}
		
		public decimal Количество {
			get {
				return this.количествоField;
			}
			set {
				this.количествоField = value;
			}
		}
		
		/// <summary>
		/// The same rule applies to Количество. For example, setting Количество to 5 without
		/// setting this flag writes no Количество element.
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
		
		public decimal Сумма {
			get {
				return this.суммаField;
			}
			set {
				this.суммаField = value;
			}
		}
		
		/// <summary>
		/// The same rule applies to Сумма: it is written only while this flag is true.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool СуммаSpecified {
			get {
				return this.суммаFieldSpecified;
			}
			set {
				this.суммаFieldSpecified = value;
			}
		}
		
		public string Единица {
			get {
				return this.единицаField;
			}
			set {
				this.единицаField = value;
			}
		}
		
		public string Коэффициент {
			get {
				return this.коэффициентField;
			}
			set {
				this.коэффициентField = value;
			}
		}
		
		/// <summary>
		/// Written as a ДополнительныеДанные wrapper with one unqualified item per entry, at
		/// position 7 among the ordered members.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<ЗначениеРеквизита> ДополнительныеДанные {
			get {
				return this.дополнительныеДанныеField;
			}
			set {
				this.дополнительныеДанныеField = value;
			}
		}
		
		public string СтранаПроисхождения {
			get {
				return this.странаПроисхожденияField;
			}
			set {
				this.странаПроисхожденияField = value;
			}
		}
		
		public string ГТД {
			get {
				return this.гТДField;
			}
			set {
				this.гТДField = value;
			}
		}
		
		/// <summary>
		/// Налоги wrapper with one unqualified Налог element per ДокументТоварНалог entry. Null
		/// entries get no xsi:nil element.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
		[System.Xml.Serialization.XmlArrayItemAttribute("Налог", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<ДокументТоварНалог> Налоги {
			get {
				return this.налогиField;
			}
			set {
				this.налогиField = value;
			}
		}
		
		/// <summary>
		/// Each ДокументТоварСкидка is written as a Скидка element inside the Скидки wrapper.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
		[System.Xml.Serialization.XmlArrayItemAttribute("Скидка", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<ДокументТоварСкидка> Скидки {
			get {
				return this.скидкиField;
			}
			set {
				this.скидкиField = value;
			}
		}
		
		/// <summary>
		/// Extra costs go in a ДопРасходы wrapper, with one unqualified item per entry.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<ДопРасход> ДопРасходы {
			get {
				return this.допРасходыField;
			}
			set {
				this.допРасходыField = value;
			}
		}
		
		/// <summary>
		/// A second ЗначениеРеквизита list, kept apart from ДополнительныеДанные and placed last at
		/// Order=13.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<ЗначениеРеквизита> ДополнительныеЗначенияРеквизитов {
			get {
				return this.дополнительныеЗначенияРеквизитовField;
			}
			set {
				this.дополнительныеЗначенияРеквизитовField = value;
			}
		}
	}
}
