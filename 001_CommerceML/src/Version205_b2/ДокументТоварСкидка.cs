/*
 * Derives from Скидка and adds no members of its own. It gives document-item discounts their own
 * type.
 */
namespace CommerceML.Version205_b2
{
	public class ДокументТоварСкидка : Скидка
	{
	}
}
