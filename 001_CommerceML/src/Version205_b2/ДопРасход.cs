/*
 * Describes an extra charge: a name, an amount, a percentage kept as text, a flag for whether the
 * charge is already counted in the total, and a comment. The flag uses the serializer's Specified
 * pattern, so whether it is written is kept apart from its value.
 */
namespace CommerceML.Version205_b2
{
    public class ДопРасход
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
        /// Сумма is a plain decimal with no Specified partner, so it is always written, as 0 when
        /// never set.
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
        /// The percentage is a string, so no numeric format or range is checked here.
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
        /// The serializer writes УчтеноВСумме only while this is true, and sets it to true when it
        /// reads that element. Setting УчтеноВСумме = true alone still leaves the element out.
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
