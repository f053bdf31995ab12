/*
 * An address with display text, a comment and a list of АдресАдресноеПоле typed fields. The field
 * list starts empty.
 */
namespace CommerceML.Version205_b3
{
	public class Адрес
	{
	    string представлениеField;
		string комментарийField;
		System.Collections.Generic.List<АдресАдресноеПоле> адресноеПолеField;
		
		public Адрес()
		{
		this.адресноеПолеField = new System.Collections.Generic.List<АдресАдресноеПоле>();
		}
		
		public string Представление {
			get {
				return this.представлениеField;
			}
			set {
				this.представлениеField = value;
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
		
		/// <summary>
		/// The list is flattened: each field becomes a sibling АдресноеПоле element with no
		/// wrapper. Two fields give two АдресноеПоле elements, and an empty list gives none.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("АдресноеПоле")]
		public System.Collections.Generic.List<АдресАдресноеПоле> АдресноеПоле {
			get {
				return this.адресноеПолеField;
			}
			set {
				this.адресноеПолеField = value;
			}
		}
	}
}
