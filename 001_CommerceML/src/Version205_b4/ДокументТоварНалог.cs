/*
 * Extends Налог with an amount as a decimal and a rate kept as text, which is not parsed.
 * ДокументТовар.Налоги holds these as its items.
 */
namespace CommerceML.Version205_b4
{
    public class ДокументТоварНалог : Налог
    {

        private decimal суммаField;

        private string ставкаField;

        public decimal Сумма
        {
            get
            {
                return this.суммаField;
            }
            set
            {
                this.суммаField = value;
            }
        }

        public string Ставка
        {
            get
            {
                return this.ставкаField;
            }
            set
            {
                this.ставкаField = value;
            }
        }
    }
}
