/*
 * Plain serializable discount record with the same members as ДопРасход: a name, an amount, a
 * percentage as text, an optional flag and a comment.
 */
namespace CommerceML.Version205
{
	public class Скидка
	{
	    string наименованиеField;
		/// <summary>
		/// Сумма has no Specified partner, so it is always written, as 0 when it was never set.
		/// </summary>
		decimal суммаField;
		string процентField;
		bool учтеноВСуммеField;
		bool учтеноВСуммеFieldSpecified;
		string комментарийField;

		public string Наименование {
			get {
				return this.наименованиеField;
			}
			set {
				this.наименованиеField = value;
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
		
		public string Процент {
			get {
				return this.процентField;
			}
			set {
				this.процентField = value;
			}
		}
		
		public bool УчтеноВСумме {
			get {
				return this.учтеноВСуммеField;
			}
			set {
				this.учтеноВСуммеField = value;
			}
		}
		
		/// <summary>
		/// This decides whether УчтеноВСумме is emitted, so set it to true together with the flag.
		/// Reading XML sets it to true when the element is present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool УчтеноВСуммеSpecified {
			get {
				return this.учтеноВСуммеFieldSpecified;
			}
			set {
				this.учтеноВСуммеFieldSpecified = value;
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
