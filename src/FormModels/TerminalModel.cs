/*
 * Wraps a CPTerminal as a grid row with a state icon, its id and its state as resource text.
 * Nothing is cached, so each read reflects the terminal's current state.
 */
using System.ComponentModel;

using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Resources;

namespace FIBUGUI.FormModels
{
    public class TerminalModel : Model<CPTerminal>
    {
        public TerminalModel(CPTerminal businessObject)
            : base(businessObject)
        {
        }

        [Browsable(true)]
        [DisplayName(" ")]
        public System.Drawing.Image Image
        {
            get
            {
                // Every state except Deleted gets the normal terminal icon, and Deleted gets
                // terminal_inexistent. This lets the deleted terminals that BranchModel lists
                // stand out.
                if (this.BusinessObject.CPState != FIBUExport.Configuration.CPState.Deleted)
                {
                    return Properties.Resources.terminal;
                }
                else
                {
                    return Properties.Resources.terminal_inexistent;
                }
            }
        }

        [Browsable(true)]
        [ResourceNameAttribute("S1034")]
        public string Id
        {
            get
            {
                return this.BusinessObject.TerminalId;
            }
        }

        [Browsable(true)]
        [ResourceNameAttribute("S1037")]
        public string State
        {
            get
            {
                return Resource.GetEnumString(this.BusinessObject.CPState);
            }
        }
    }
}
