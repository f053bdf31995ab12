/*
 * Wraps one list of ХарактеристикиТовараХарактеристикаТовара entries, created empty so items can
 * be added directly.
 */
namespace CommerceML.Version205_b2
{
	public class ХарактеристикиТовара
	{
	    System.Collections.Generic.List<ХарактеристикиТовараХарактеристикаТовара> характеристикаТовараField;
		
		public ХарактеристикиТовара()
		{
		this.характеристикаТовараField = new System.Collections.Generic.List<ХарактеристикиТовараХарактеристикаТовара>();
		}

		/// <summary>
		/// With no XML attributes, the list is serialized in the default form inside a
		/// ХарактеристикаТовара wrapper element.
		/// </summary>
		public System.Collections.Generic.List<ХарактеристикиТовараХарактеристикаТовара> ХарактеристикаТовара {
			get {
				return this.характеристикаТовараField;
			}
			set {
				this.характеристикаТовараField = value;
			}
		}
	}
}
