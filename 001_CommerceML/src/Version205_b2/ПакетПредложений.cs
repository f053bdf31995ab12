/*
 * Maps an offer package to XML for XmlSerializer. Each element member is unqualified and carries
 * an Order, so the output sequence runs from Ид (0) to Предложения (10). The validity dates and
 * the changes-only attribute are value types, so each is paired with a Specified flag that
 * XmlSerializer reads when writing and sets when reading. The constructor fills the collection and
 * nested-object fields, so a new package can be filled in place without null checks.
 */
using System;

namespace CommerceML.Version205_b2
{
	/// <summary>
	/// Offer package: prices and quantities for goods of the catalog named by ИдКаталога.
	/// </summary>
	public class ПакетПредложений
	{
	    /// <summary>
	    /// Plain backing storage: each field is read and written only through the one property of
	    /// the same name.
	    /// </summary>
	    string идField;
		string наименованиеField;
		string идКаталогаField;
		string идКлассификатораField;
		System.DateTime действительноСField;
		bool действительноСFieldSpecified;
		System.DateTime действительноДоField;
		bool действительноДоFieldSpecified;
		string описаниеField;
		Контрагент владелецField;
		ПакетПредложенийТипыЦен типыЦенField;
		System.Collections.Generic.List<ЗначенияСвойства> значенияСвойствField;
		System.Collections.Generic.List<ПакетПредложенийПредложение> предложенияField;
		bool содержитТолькоИзмененияField;
		bool содержитТолькоИзмененияFieldSpecified;
		
		public ПакетПредложений()
		{
		// A non-null empty list is still written as an empty wrapper element; set the property to
		// null to leave the wrapper out.
		this.предложенияField = new System.Collections.Generic.List<ПакетПредложенийПредложение>();
		this.значенияСвойствField = new System.Collections.Generic.List<ЗначенияСвойства>();
		// ТипыЦен and Владелец start as empty objects, so they are written as elements unless they
		// are set to null.
		this.типыЦенField = new ПакетПредложенийТипыЦен();
		this.владелецField = new Контрагент();
		}
		
		/// <summary>
		/// Once any element member uses Order, XmlSerializer requires Order on every element
		/// member, so a new element property needs its own unique Order value or serialization
		/// setup throws.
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
		public string ИдКаталога {
			get {
				return this.идКаталогаField;
			}
			set {
				this.идКаталогаField = value;
			}
		}
		
		/// <summary>
		/// Serialized fourth, between ИдКаталога and the validity dates, because of Order=3.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
		public string ИдКлассификатора {
			get {
				return this.идКлассификатораField;
			}
			set {
				this.идКлассификатораField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
		public System.DateTime ДействительноС {
			get {
				return this.действительноСField;
			}
			set {
				// Assigning a date does not set ДействительноСSpecified, so a caller must set both
				// or the date is dropped on export.
				this.действительноСField = value;
			}
		}
		
		/// <summary>
		/// DateTime is a value type; this flag decides whether ДействительноС is written at all,
		/// otherwise DateTime.MinValue could go out as a real date.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool ДействительноСSpecified {
			get {
				return this.действительноСFieldSpecified;
			}
			set {
				this.действительноСFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
		public System.DateTime ДействительноДо {
			get {
				return this.действительноДоField;
			}
			set {
				// As with ДействительноС, the value alone is not enough; ДействительноДоSpecified
				// must also be set.
				this.действительноДоField = value;
			}
		}
		
		/// <summary>
		/// Same rule as ДействительноСSpecified, applied to the end of the validity period.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool ДействительноДоSpecified {
			get {
				return this.действительноДоFieldSpecified;
			}
			set {
				this.действительноДоFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
		public string Описание {
			get {
				return this.описаниеField;
			}
			set {
				this.описаниеField = value;
			}
		}
		
		/// <summary>
		/// The owner is a full Контрагент, so its own ordered children (Ид, Наименование, Адрес and
		/// so on) are nested inside this element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
		public Контрагент Владелец {
			get {
				return this.владелецField;
			}
			set {
				this.владелецField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
		public ПакетПредложенийТипыЦен ТипыЦен {
			get {
				return this.типыЦенField;
			}
			set {
				this.типыЦенField = value;
			}
		}
		
		/// <summary>
		/// No item name is given, so each entry is written under its type name, ЗначенияСвойства.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<ЗначенияСвойства> ЗначенияСвойств {
			get {
				return this.значенияСвойствField;
			}
			set {
				this.значенияСвойствField = value;
			}
		}
		
		/// <summary>
		/// Each offer is written as a "Предложение" element inside the Предложения wrapper.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
		[System.Xml.Serialization.XmlArrayItemAttribute("Предложение", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
		public System.Collections.Generic.List<ПакетПредложенийПредложение> Предложения {
			get {
				return this.предложенияField;
			}
			set {
				this.предложенияField = value;
			}
		}
		
		/// <summary>
		/// An XML attribute on the package element itself, so Order does not apply and it is
		/// written on the opening tag.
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
		
		/// <summary>
		/// Must be true for the changes-only marker to be written on export.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool СодержитТолькоИзмененияSpecified {
			// When reading, XmlSerializer sets this flag to true only if the attribute is present,
			// which tells an absent attribute apart from an explicit false.
			get {
				return this.содержитТолькоИзмененияFieldSpecified;
			}
			set {
				this.содержитТолькоИзмененияFieldSpecified = value;
			}
		}
	}
}
