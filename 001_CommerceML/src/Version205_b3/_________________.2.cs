namespace CommerceML.Version205_b3
{
	/// <summary>
	/// A named requisite that can hold several values.
	/// </summary>
	public class ЗначениеРеквизита
	{
	    string наименованиеField;
		System.Collections.Generic.List<string> значениеField;
		
		public ЗначениеРеквизита()
		{
		this.значениеField = new System.Collections.Generic.List<string>();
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
		/// Each value is written as a repeated Значение element; an empty list writes none.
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
