/*
 * Lists three Swift data exchange kinds: download, upload and status update.
 */
namespace FIBUGUI.GUI.Export.Swift
{
    public enum DataExchangeType
    {
        Download,
        Upload,
        StatusUpdate
    }
}
