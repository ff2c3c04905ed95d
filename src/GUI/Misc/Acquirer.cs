using System.Linq;

namespace FIBUGUI.GUI.Misc
{
    /// <summary>
    /// Names of the card acquirers known to the GUI. Members are used by name, so renaming one
    /// changes what the GUI works with.
    /// </summary>
    public enum Acquirer
    {
        SIX,
        Aduno,
        Concardis,
        BSCardService,
        GEMonayBank,
        Migros,
        SwisscardAECS,
        Postfinance,
        Elavon,
        Accarda,
        MFGroup
    }

    /// <summary>
    /// Acquirer, whose configurations are transferred from
    /// </summary>
    public enum AcquirerFrom
    {
        /// <summary>
        /// The only source acquirer offered for transferring configurations.
        /// </summary>
        Aduno
    }

    /// <summary>
    /// Acquirer, whose configuration is transferred to
    /// </summary>
    public enum AcquirerTo
    {
        /// <summary>
        /// The only target acquirer offered for transferring configurations.
        /// </summary>
        Concardis
    }
}
