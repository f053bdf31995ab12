/*
 * One typed part of an address: Тип, an АдресТип, says which part it is, and Значение holds its
 * text. Адрес writes a list of these as repeated АдресноеПоле elements.
 */
namespace CommerceML.Version205_b2
{
    public class АдресАдресноеПоле
    {

        private АдресТип типField;

        private string значениеField;

        public АдресТип Тип
        {
            get
            {
                return this.типField;
            }
            set
            {
                this.типField = value;
            }
        }

        public string Значение
        {
            get
            {
                return this.значениеField;
            }
            set
            {
                this.значениеField = value;
            }
        }
    }
}
