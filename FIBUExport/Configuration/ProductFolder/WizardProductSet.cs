namespace FIBUExport.Configuration.ProductFolder
{
	/// <summary>An answer of the EFT configuration wizard: the account and text chosen for one product.</summary>
	public class WizardProductSet
	{
		public WizardProductSet()
		{
		}

		public WizardProductSet(Product product, string accountNo, string description)
		{
			Product = product;
			AccountNo = accountNo;
			Description = description;
		}

		public Product Product { get; set; }

		public string AccountNo { get; set; }

		public string Description { get; set; }
	}
}
