/*
 * Pairs a name in Наименование with one or more text values in Значение.
 */
namespace CommerceML.Version205_b2
{
    public class ЗначениеРеквизита
    {

        private string наименованиеField;

        private System.Collections.Generic.List<string> значениеField;

        /// <summary>
        /// The value list starts empty. With no XmlElement attribute on it, the serializer writes
        /// it as a Значение wrapper holding one child element per string, named after the item
        /// type.
        /// </summary>
        public ЗначениеРеквизита()
        {
            this.значениеField = new System.Collections.Generic.List<string>();
        }

        public string Наименование
        {
            get
            {
                return this.наименованиеField;
            }
            set
            {
                this.наименованиеField = value;
            }
        }

        public System.Collections.Generic.List<string> Значение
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
