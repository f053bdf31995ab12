/*
 * Holds an identifier, a name and a list of string values for XML serialization. The list starts
 * empty rather than null.
 */
namespace CommerceML.Version205
{
	public class ЗначенияСвойства
	{
	    string идField;
		string наименованиеField;
		
		System.Collections.Generic.List<string> значениеField;
		
		public ЗначенияСвойства()
		{
		this.значениеField = new System.Collections.Generic.List<string>();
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
		/// With no XML attributes, the serializer uses its default list form: a Значение wrapper
		/// element with one child per string.
		/// </summary>
		public System.Collections.Generic.List<string> Значение {
			get {
				return this.значениеField;
			}
			set {
				this.значениеField = value;
			}
		}
	}
}
