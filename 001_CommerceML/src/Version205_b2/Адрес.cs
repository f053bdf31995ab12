/*
 * Holds an address as a display string, a comment and a list of typed address parts. The
 * XmlSerializer maps each property to a child element.
 */
namespace CommerceML.Version205_b2
{
    public class Адрес
    {

        private string представлениеField;

        private string комментарийField;

        private System.Collections.Generic.List<АдресАдресноеПоле> адресноеПолеField;

        /// <summary>
        /// The parts list starts empty, so callers can add to АдресноеПоле without a null check. An
        /// empty list writes no АдресноеПоле element at all, since the list has no wrapper.
        /// </summary>
        public Адрес()
        {
            this.адресноеПолеField = new System.Collections.Generic.List<АдресАдресноеПоле>();
        }

        public string Представление
        {
            get
            {
                return this.представлениеField;
            }
            set
            {
                this.представлениеField = value;
            }
        }

        public string Комментарий
        {
            get
            {
                return this.комментарийField;
            }
            set
            {
                this.комментарийField = value;
            }
        }

        /// <summary>
        /// Each field is written as its own "АдресноеПоле" element, with no wrapper. Nothing
        /// checks for duplicate field types.
        /// </summary>
        [System.Xml.Serialization.XmlElement("АдресноеПоле")]
        public System.Collections.Generic.List<АдресАдресноеПоле> АдресноеПоле
        {
            get
            {
                return this.адресноеПолеField;
            }
            set
            {
                this.адресноеПолеField = value;
            }
        }
    }
}
