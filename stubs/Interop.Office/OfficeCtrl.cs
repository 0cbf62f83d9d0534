// Stand-in for the office control's interop assembly (Interop.Office), which can't be had here.
// It holds only the type that Interop.OasisCom names; no caller uses a member of it.
namespace Interop.Office
{
    /// <summary>
    /// The office control's interface, as returned by IRegistrationManager.CreateOfficeInstance.
    /// </summary>
    public interface OfficeCtrl
    {
    }
}
