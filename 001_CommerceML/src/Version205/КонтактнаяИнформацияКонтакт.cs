/*
 * One contact entry for XML serialization: a КонтактТип kind, its value text and a comment.
 */
namespace CommerceML.Version205
{
	public class КонтактнаяИнформацияКонтакт
	{
	    КонтактТип типField;
		string значениеField;
		string комментарийField;
		
		public КонтактТип Тип {
			get {
				return this.типField;
			}
			set {
				this.типField = value;
			}
		}
		
		/// <summary>
		/// While Значение or Комментарий is null, the serializer writes no element for it.
		/// </summary>
		public string Значение {
			get {
				return this.значениеField;
			}
			set {
				this.значениеField = value;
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
	}
}
