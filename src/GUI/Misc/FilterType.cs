/*
 * Names four filter kinds: acquirer name, Maestro, Visa and MasterCard.
 */
namespace FIBUGUI.GUI.Misc
{
    public enum FilterType
    {
        AcquirerName,
        Maestro,
        Visa,
        MasterCard
    }
}
