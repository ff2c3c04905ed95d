/*
 * Declares the contract for a connector key page: initialising it from a Connector, showing it
 * with a validity callback, cancelling, writing into ConnectorConfigData by reference, and the
 * wizard step values.
 */
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Connectivity;

namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
    public delegate void ConnectorCreationAbortion();
    public delegate void ValidationEvent(bool isValid);

    public interface IKeyPage
    {
        void Initialize(Connector c, bool isEdit);

        void ShowPage(ValidationEvent vEvent);

        void Cancel();

        void ConfigUpdate(ref ConnectorConfigData config);

        void UpdateEncryptedConfig();

        bool IsValid { get; }

        bool ConfigChanged { get; }

    }

    public enum WizardPageStep
    {
        Start, Next, Back, Finish
    }
}
