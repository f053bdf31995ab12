/*
 * Carries a Классификатор, a list of items typed only as object, a schema version string and a
 * DateTime, each mapped to a child element by the XmlSerializer.
 */
namespace CommerceML.Version205_b2
{

    public class КоммерческаяИнформация
    {

        private Классификатор классификаторField;

        private System.Collections.Generic.List<object> itemsField;

        private string версияСхемыField;

        private System.DateTime датаФормированияField;

        /// <summary>
        /// Both members are created up front, so a new instance already has a non-null
        /// Классификатор and an empty Items list. The classifier element is written unless the
        /// caller sets it to null.
        /// </summary>
        public КоммерческаяИнформация()
        {
            this.itemsField = new System.Collections.Generic.List<object>();
            this.классификаторField = new Классификатор();
        }

        public Классификатор Классификатор
        {
            get
            {
                return this.классификаторField;
            }
            set
            {
                this.классификаторField = value;
            }
        }

        public System.Collections.Generic.List<object> Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// Plain text that is neither checked nor filled in here; it stays null, and is left out,
        /// unless set.
        /// </summary>
        public string ВерсияСхемы
        {
            get
            {
                return this.версияСхемыField;
            }
            set
            {
                this.версияСхемыField = value;
            }
        }

        /// <summary>
        /// DateTime is a value type with no Specified partner, so this element is always written,
        /// as DateTime.MinValue when never set.
        /// </summary>
        public System.DateTime ДатаФормирования
        {
            get
            {
                return this.датаФормированияField;
            }
            set
            {
                this.датаФормированияField = value;
            }
        }
    }
}
