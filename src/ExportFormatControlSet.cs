/*
 * Pairs one Export with the radio button that selects it, so form code can map a checked button
 * back to the export it stands for.
 */
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Common;
using FIBUExport.Transformation.Export;

namespace FIBUGUI
{
    /// <summary>
    /// Description of ExportFormatControlSet.
    /// </summary>
    public class ExportFormatControlSet
    {
    	private Export export;
    	private RadioButton radioButton;
    	
        /// <summary>
        /// Both references are stored as given, with no null check.
        /// </summary>
        public ExportFormatControlSet(Export export, RadioButton radioButton)
        {
        	this.export = export;
        	this.radioButton = radioButton;
        }
        
        public RadioButton RadioButton
        {
        	get { return this.radioButton; }
        }
        
        public Export Export
        {
        	get { return this.export; }
        }        
    }
}
