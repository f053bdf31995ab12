/*
 * Wraps a list of КонтактнаяИнформацияКонтакт entries, which the constructor creates empty.
 */
namespace CommerceML.Version205_b2
{
	public class КонтактнаяИнформация
	{
	    System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> контактField;
		public КонтактнаяИнформация()
		{
		this.контактField = new System.Collections.Generic.List<КонтактнаяИнформацияКонтакт>();
		}

		/// <summary>
		/// With no XML attributes, the list uses the default form: a Контакт wrapper with one child
		/// per entry.
		/// </summary>
		public System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> Контакт {
			get {
				return this.контактField;
			}
			set {
				this.контактField = value;
			}
		}
	}
}
