/*
 * One contact entry: a КонтактТип in Тип, the contact text in Значение and an optional comment.
 * Контрагент and Склад write lists of these as Контакт items.
 */
namespace CommerceML.Version205_b2
{
    public class КонтактнаяИнформацияКонтакт
    {

        private КонтактТип типField;

        private string значениеField;

        private string комментарийField;

        public КонтактТип Тип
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

        /// <summary>
        /// Free text, not checked against Тип here.
        /// </summary>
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
    }
}
