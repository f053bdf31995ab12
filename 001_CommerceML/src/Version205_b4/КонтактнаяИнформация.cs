/*
 * Wraps a list of КонтактнаяИнформацияКонтакт entries. With no XmlElement attribute, the
 * serializer writes it as a Контакт wrapper holding one child per entry, named after the item
 * type.
 */
namespace CommerceML.Version205_b4
{
    public class КонтактнаяИнформация
    {
        private System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> контактField;

        /// <summary>
        /// The list starts empty, so entries can be added without a null check.
        /// </summary>
        public КонтактнаяИнформация()
        {
            this.контактField = new System.Collections.Generic.List<КонтактнаяИнформацияКонтакт>();
        }

        public System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> Контакт
        {
            get
            {
                return this.контактField;
            }
            set
            {
                this.контактField = value;
            }
        }
    }
}
