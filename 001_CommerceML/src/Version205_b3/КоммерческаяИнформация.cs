/*
 * Top-level container holding a Классификатор, a list of untyped items, a schema version string
 * and a generation timestamp. The constructor creates an empty classifier and an empty item list,
 * so callers can fill them in directly.
 */
using System;

namespace CommerceML.Version205_b3
{
	public class КоммерческаяИнформация
	{
	    Классификатор классификаторField;
		
		/// <summary>
		/// The list is typed as object, so nothing in this class limits what it may hold.
		/// </summary>
		System.Collections.Generic.List<object> itemsField;
		
		string версияСхемыField;
		
		/// <summary>
		/// DateTime is a value type with no Specified partner, so it is always written, as the
		/// default DateTime when it was never set.
		/// </summary>
		System.DateTime датаФормированияField;
		
		public КоммерческаяИнформация()
		{
		this.itemsField = new System.Collections.Generic.List<object>();
		this.классификаторField = new Классификатор();
		}
		
		public Классификатор Классификатор {
			get {
				return this.классификаторField;
			}
			set {
				this.классификаторField = value;
			}
		}
		
		public System.Collections.Generic.List<object> Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
		
		public string ВерсияСхемы {
			get {
				return this.версияСхемыField;
			}
			set {
				this.версияСхемыField = value;
			}
		}
		
		public System.DateTime ДатаФормирования {
			get {
				return this.датаФормированияField;
			}
			set {
				this.датаФормированияField = value;
			}
		}
	}
}
