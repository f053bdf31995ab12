/*
 * Adds a decimal amount and a rate kept as text to Налог, for a tax line on a document item.
 */
namespace CommerceML.Version205_b2
{
	public class ДокументТоварНалог : Налог
	{
	    
		/// <summary>
		/// Сумма has no Specified partner, so it is always written, as 0 when it was never set.
		/// </summary>
		decimal суммаField;
		
		string ставкаField;
		
		public decimal Сумма {
			get {
				return this.суммаField;
			}
			set {
				this.суммаField = value;
			}
		}
		
		public string Ставка {
			get {
				return this.ставкаField;
			}
			set {
				this.ставкаField = value;
			}
		}
	}
}
