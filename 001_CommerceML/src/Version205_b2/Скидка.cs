/*
 * Describes a discount: a name, an amount, a percentage kept as text, a flag for whether the
 * discount is already counted in the total, and a comment. Only the flag is optional in the XML,
 * through its Specified partner.
 */
namespace CommerceML.Version205_b2
{
    public class Скидка
    {

        private string наименованиеField;

        private decimal суммаField;

        private string процентField;

        private bool учтеноВСуммеField;

        private bool учтеноВСуммеFieldSpecified;

        private string комментарийField;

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

        /// <summary>
        /// Always written, since a decimal with no Specified partner cannot be left out; it reads
        /// back as 0 when the element is missing.
        /// </summary>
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

        /// <summary>
        /// Kept as text, so a value like "5" or "5%" passes through unparsed.
        /// </summary>
        public string Процент
        {
            get
            {
                return this.процентField;
            }
            set
            {
                this.процентField = value;
            }
        }

        public bool УчтеноВСумме
        {
            get
            {
                return this.учтеноВСуммеField;
            }
            set
            {
                this.учтеноВСуммеField = value;
            }
        }

        /// <summary>
        /// The flag is written only while this is true, and reading the element sets this to true.
        /// With it false, a true УчтеноВСумме is dropped on output, and after a read, false and
        /// absent look the same unless this is checked.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool УчтеноВСуммеSpecified
        {
            get
            {
                return this.учтеноВСуммеFieldSpecified;
            }
            set
            {
                this.учтеноВСуммеFieldSpecified = value;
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
