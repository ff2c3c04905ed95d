using System;
using System.Windows.Forms;
using FIBUExport.Connectivity;
using FIBUExport.Resources;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Common;

namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
    /// <summary>
    /// Creates the key entry page for a bankware by reflection, from the class name in
    /// bankware.IKeyPage, which must be in this namespace.
    /// </summary>
    public class KeyPageHelper
    {
        public static IKeyPage GetKeyPage(Bankware bankware)
        {
            if (bankware == null)
            {
                throw new NullReferenceException("Bankware can't be null in KeyPageHelper.GetKeyPage");
            }

            // Yields null if the type does not implement IKeyPage.
            return Activator.CreateInstance(Type.GetType("FIBUGUI.GUI.Configuration.ConnectivityManagement." + bankware.IKeyPage)) as IKeyPage;
        }
    }
}
