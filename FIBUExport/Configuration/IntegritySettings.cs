using System.Collections;
using FIBUExport.Configuration.ProductFolder;
using System.Xml.Serialization;

namespace FIBUExport.Configuration
{
	/// <summary>Which checks the integrity test of the EFT configuration makes.</summary>
	public class IntegritySettings
	{
		public IntegritySettings()
		{
			RequiredProducts = new ArrayList();
		}

		/// <summary>Every branch must be booked by an EFT rule.</summary>
		public bool TestBranches { get; set; }

		public bool TestSettlements { get; set; }

		/// <summary>An EFT rule for this amount source must exist.</summary>
		public bool RequiresGrossAmountRule { get; set; }
		public bool RequiresNetAmountRule { get; set; }
		public bool RequiresCommissionAmountRule { get; set; }
		public bool RequiresRoundingDifferenceRule { get; set; }
		public bool RequiresOriginalAmountRule { get; set; }

		/// <summary>Products (Product) that an EFT rule must book.</summary>
		[XmlArrayItem(typeof(Product))]
		public ArrayList RequiredProducts { get; set; }

		public bool requiresProduct(int productId)
		{
			foreach (Product product in RequiredProducts)
			{
				if (product != null && product.ProductId == productId)
					return true;
			}
			return false;
		}
	}
}
