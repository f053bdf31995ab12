/*
 * Pairs a name with zero or more string values for XML serialization.
 */
namespace CommerceML.Version205
{
	public class ЗначениеРеквизита
	{
	    string наименованиеField;
		string[] значениеField;
		
		public ЗначениеРеквизита()
		{
		this.значениеField = new string[0];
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
		/// The array is flattened, so {"a","b"} becomes two sibling Значение elements with no
		/// wrapper. The empty array from the constructor writes none.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Значение")]
		public string[] Значение {
			get {
				return this.значениеField;
			}
			set {
				this.значениеField = value;
			}
		}
	}
}
