/*
 * One typed address field: an АдресТип kind and its text value.
 */
namespace CommerceML.Version205_b3
{
	public class АдресАдресноеПоле
	{
	    АдресТип типField;
		string значениеField;
		
		public АдресТип Тип {
			get {
				return this.типField;
			}
			set {
				this.типField = value;
			}
		}
		
		/// <summary>
		/// While this is null, no Значение element is written.
		/// </summary>
		public string Значение {
			get {
				return this.значениеField;
			}
			set {
				this.значениеField = value;
			}
		}
	}
}
