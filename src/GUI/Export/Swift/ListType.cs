/*
 * Distinguishes the two Swift list kinds: bookings and payments.
 */
namespace FIBUGUI.GUI.Export.Swift
{
    public enum ListType
    {
        Bookings, Payments
    }
}
