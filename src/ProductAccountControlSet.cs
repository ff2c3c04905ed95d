/*
 * Holds a Product together with the account and description text boxes shown for it, so form code
 * can find the product that a pair of boxes belongs to, or the boxes for a product.
 */
using System.Windows.Forms;
using FIBUExport.Configuration.ProductFolder;
using FIBUExport.Configuration.OrganizationFolder;

namespace FIBUGUI
{
    /// <summary>
    /// Description of ProductAccountControlSet.
    /// </summary>
    public class ProductAccountControlSet
    {
    	private Product product;
    	private TextBox accountTextBox, descriptionTextBox;
    	
        /// <summary>
        /// Stores the references as given without checks; the getters return these same controls.
        /// </summary>
        public ProductAccountControlSet(Product product, TextBox accountTextBox, TextBox descriptionTextBox)
        {
        	this.product = product;
        	this.accountTextBox = accountTextBox;
        	this.descriptionTextBox = descriptionTextBox;
        }
        
        public TextBox AccountTextBox
        {
        	get { return this.accountTextBox; }
        }
        
        public TextBox DescriptionTextBox
        {
        	get { return this.descriptionTextBox; }
        }
        
        public Product Product
        {
        	get { return this.product; }
        }        
    }
}
