/*
 * Links a Product to the check box that shows whether it is chosen, so a checked box can be traced
 * back to its product.
 */
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.ProductFolder;

namespace FIBUGUI
{
    /// <summary>
    /// Description of ProductControlSet.
    /// </summary>
    public class ProductControlSet
    {
    	private Product product;
    	private CheckBox productCheckBox;
    	
        /// <summary>
        /// Neither argument is checked for null.
        /// </summary>
        public ProductControlSet(Product product, CheckBox productCheckBox)
        {
        	this.product = product;
        	this.productCheckBox = productCheckBox;
        }
        
        public CheckBox ProductCheckBox
        {
        	get { return this.productCheckBox; }
        }
        
        public Product Product
        {
        	get { return this.product; }
        }
    }
}
