/*
 * Adds no members to Скидка; it serves as the item type of ДокументТовар.Скидки.
 */
namespace CommerceML.Version205_b4
{
    public class ДокументТоварСкидка : Скидка
    {
    }
}
