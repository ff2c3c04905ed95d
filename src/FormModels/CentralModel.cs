/*
 * Wraps one CPCentral for display. Its Branches list of BranchModel rows is built once at
 * construction, while the id and endpoint read through to the business object on each access.
 */
using System.ComponentModel;
using System.Linq;

using FIBUExport.Configuration;
using FIBUExport.Configuration.OrganizationFolder;

using FIBUGUI.Classes;
using FIBUExport.Resources;

namespace FIBUGUI.FormModels
{
    public class CentralModel : Model<CPCentral>
    {
        public CentralModel(CPCentral businessObject)
            :base(businessObject)
        {
            this.Branches = new SortableBindingList<BranchModel>();

            // Branches in state Deleted are left out, so a central with only deleted branches gets
            // an empty list. Unlike BranchModel.Terminals, this list is browsable.
            foreach (CPBranch branch in businessObject.CPBranches.Where(x => x.CPState != CPState.Deleted))
            {
                this.Branches.Add(new BranchModel(branch));
            }
        }

        /// <summary>
        /// Hidden, so no icon column appears for centrals even though an image is supplied.
        /// </summary>
        [Browsable(false)]
        [DisplayName(" ")]
        public System.Drawing.Image Image
        {
            get
            {
                return Properties.Resources.office_building;
            }
        }

        [Browsable(true)]
        [ResourceNameAttribute("S1034")]
        public string Id
        {
            get
            {
                return this.BusinessObject.CentralId;
            }
        }

        [Browsable(true)]
        [ResourceNameAttribute("S1033")]
        public string EndpointPMS
        {
            get
            {
                return Resource.GetEnumString(this.BusinessObject.EndpointPMS);
            }
        }

        [Browsable(true)]
        public SortableBindingList<BranchModel> Branches { get; set; }
    }
}
