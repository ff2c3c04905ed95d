/*
 * Binds one CPBranch to the three text boxes that show its account, description and cost center,
 * so form code can move between the branch and its controls through one holder object.
 */
using System.Windows.Forms; 
using FIBUExport.Configuration.OrganizationFolder;

namespace FIBUGUI
{
    /// <summary>
    /// Description of BranchControlSet.
    /// </summary>
    public class BranchControlSet
    {      
    	/// <summary>
    	/// Set only in the constructor and exposed read-only, so an instance keeps pairing the same
    	/// branch with the same three boxes for its whole life.
    	/// </summary>
    	private CPBranch branch;
    	private TextBox accountTextBox, descriptionTextBox, costCenterTextBox;
    	
        public BranchControlSet(CPBranch branch, TextBox accountTextBox, TextBox descriptionTextBox, TextBox costCenterTextBox)
        {
        	this.branch = branch;
        	this.accountTextBox = accountTextBox;
        	this.descriptionTextBox = descriptionTextBox;
        	this.costCenterTextBox = costCenterTextBox;
        }
        
        public TextBox AccountTextBox
        {
        	get { return this.accountTextBox; }
        }
        
        public TextBox DescriptionTextBox
        {
        	get { return this.descriptionTextBox; }
        }
        
        public TextBox CostCenterTextBox
        {
        	get { return this.costCenterTextBox; }
        }
        
        public CPBranch Branch
        {
        	get { return this.branch; }
        }        
    }
}
