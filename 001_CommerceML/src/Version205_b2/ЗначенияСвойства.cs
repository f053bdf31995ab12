/*
 * Holds an identifier, a name and a list of text values, each mapped by the XmlSerializer to a
 * child element.
 */
namespace CommerceML.Version205_b2
{
    public class ЗначенияСвойства
    {

        private string идField;

        private string наименованиеField;

        private System.Collections.Generic.List<string> значениеField;

        /// <summary>
        /// Starting with an empty list keeps Значение non-null for callers that add to it. An empty
        /// list still serializes as an empty Значение wrapper, while a list set to null is left
        /// out.
        /// </summary>
        public ЗначенияСвойства()
        {
            this.значениеField = new System.Collections.Generic.List<string>();
        }

        /// <summary>
        /// Ид is a plain string, and nothing here checks its format or uniqueness.
        /// </summary>
        public string Ид
        {
            get
            {
                return this.идField;
            }
            set
            {
                this.идField = value;
            }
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
