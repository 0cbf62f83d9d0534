// Stand-in for the server behind RegistrationManagerClass: the office instance it creates.
using Interop.Office;

namespace RegistrationServer
{
    /// <summary>
    /// One office instance, as returned by CreateOfficeInstance.
    /// </summary>
    internal sealed class OfficeControl : OfficeCtrl
    {
    }
}
