using System;

namespace FIBUExport.Configuration.ProductFolder
{
	/// <summary>A card product of an acquirer (brand and card type), identified by ProductId.</summary>
	public class Product : IComparable
	{
		public Product()
		{
			AcquirerId = "";
			AcquirerName = "";
			Brand = "";
			Active = true;
		}

		public int ProductId { get; set; }

		public string AcquirerId { get; set; }

		public string AcquirerName { get; set; }

		public string Brand { get; set; }

		public int CardType { get; set; }

		public bool Active { get; set; }

		/// <summary>Days added to the transaction date to get the value date (-99..99).</summary>
		public int ValutaOffset { get; set; }

		public int CompareTo(object obj)
		{
			Product other = obj as Product;
			return other == null ? 1 : ProductId.CompareTo(other.ProductId);
		}

		public override bool Equals(object obj)
		{
			Product other = obj as Product;
			return other != null && ProductId == other.ProductId;
		}

		public override int GetHashCode()
		{
			return ProductId;
		}

		public override string ToString()
		{
			return Brand + " (" + AcquirerName + ")";
		}
	}
}
