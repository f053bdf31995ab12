/*
 * Holds a classifier id and a list of ТипЦены entries; the list is created empty.
 */
namespace CommerceML.Version205_b2
{
	public class ПакетПредложенийТипыЦен
	{
	    string идКлассификатораField;
		
		System.Collections.Generic.List<ТипЦены> типЦеныField;
		
		public ПакетПредложенийТипыЦен()
		{
		this.типЦеныField = new System.Collections.Generic.List<ТипЦены>();
		}
		
		public string ИдКлассификатора {
			get {
				return this.идКлассификатораField;
			}
			set {
				this.идКлассификатораField = value;
			}
		}
		
		/// <summary>
		/// With no XML attributes, the list is serialized in the default wrapper form under a
		/// ТипЦены element.
		/// </summary>
		public System.Collections.Generic.List<ТипЦены> ТипЦены {
			get {
				return this.типЦеныField;
			}
			set {
				this.типЦеныField = value;
			}
		}
	}
}
