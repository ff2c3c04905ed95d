using System.Collections.Generic;

namespace FIBUExport.Configuration.ProductFolder
{
	/// <summary>The card products (products.xml), one per ProductId.</summary>
	public class ProductPool
	{
		public ProductPool()
		{
			Products = new List<Product>();
		}

		public List<Product> Products { get; set; }

		public List<Product> ActiveProducts
		{
			get { return Products.FindAll(p => p.Active); }
		}

		/// <summary>Stores the product; another entry with the same ProductId is replaced by it.</summary>
		public void addProduct(Product product)
		{
			if (product == null)
				return;
			Products.RemoveAll(p => !ReferenceEquals(p, product) && p.ProductId == product.ProductId);
			if (!Products.Exists(p => ReferenceEquals(p, product)))
				Products.Add(product);
		}

		public void removeProduct(Product product)
		{
			Products.RemoveAll(p => ReferenceEquals(p, product));
		}

		public Product getProductById(int productId)
		{
			return Products.Find(p => p.ProductId == productId);
		}
	}
}
