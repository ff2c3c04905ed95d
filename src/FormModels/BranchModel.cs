/*
 * Wraps one CPBranch as a read-only grid row. Each property reads straight through to the business
 * object, so its values stay current, while Terminals is a snapshot built once in the constructor.
 * Browsable decides which properties appear as columns, and ResourceNameAttribute or DisplayName
 * supplies the header. CentralModel creates a BranchModel for each of its branches that is not
 * deleted.
 */
using System.ComponentModel;
using System.Windows.Forms;

using FIBUGUI.Classes;

using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Resources;

namespace FIBUGUI.FormModels
{
    public class BranchModel : Model<CPBranch>
    {
        public BranchModel(CPBranch businessObject)
            : base(businessObject)
        {
            // Every terminal is wrapped here, deleted ones included, and TerminalModel gives those
            // a different icon. Terminals added to the business object later appear only in a
            // newly built BranchModel.
            this.Terminals = new SortableBindingList<TerminalModel>();
            foreach (CPTerminal terminal in businessObject.Terminals)
            {
                this.Terminals.Add(new TerminalModel(terminal));
            }
        }

        [Browsable(true)]
        [DisplayName(" ")]
        public System.Drawing.Image Image
        {
            get
            {
                return Properties.Resources.home;
            }
        }

        [Browsable(true)]
        [ResourceNameAttribute("S1034")]
        public string BranchId
        {
            get
            {
                return this.BusinessObject.BranchId;
            }
        }

        [Browsable(true)]
        [ResourceNameAttribute("S130")]
        public string CommonName
        {
            get
            {
                return this.BusinessObject.Caption;
            }
        }

        [Browsable(true)]
        [ResourceNameAttribute("S235")]
        public string Street
        {
            get
            {
                return this.BusinessObject.Street;
            }
        }

        [Browsable(true)]
        [ResourceNameAttribute("S114")]
        public string PostalCode
        {
            get
            {
                return this.BusinessObject.PostalCode;
            }
        }

        [Browsable(true)]
        [ResourceNameAttribute("S237")]
        public string City
        {
            get
            {
                return this.BusinessObject.City;
            }
        }

        [Browsable(true)]
        [ResourceNameAttribute("S111")]
        public long BranchNumber
        {
            get
            {
                return this.BusinessObject.FilialNummer;
            }
        }

        [Browsable(true)]
        [ResourceNameAttribute("S1032")]
        public string CentralId
        {
            get
            {
                // Reads through CPCentral, so for a branch whose CPCentral is null this getter and
                // EndpointPMS throw a NullReferenceException.
                return this.BusinessObject.CPCentral.CentralId;
            }
        }

        [Browsable(true)]
        [ResourceNameAttribute("S1033")]
        public string EndpointPMS
        {
            get
            {
                // The enum is shown as the string that Resource.GetEnumString returns for it.
                return Resource.GetEnumString(this.BusinessObject.CPCentral.EndpointPMS);
            }
        }

        /// <summary>
        /// Hidden from the grid, yet it still carries a resource header key and can be read from
        /// code.
        /// </summary>
        [Browsable(false)]
        [ResourceNameAttribute("S1037")]
        public string State
        {
            get
            {
                return Resource.GetEnumString(this.BusinessObject.CPState);
            }
        }

        [Browsable(false)]
        public SortableBindingList<TerminalModel> Terminals { get; set; }
    }
}
