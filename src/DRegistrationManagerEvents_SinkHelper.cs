/*
 * Forwards the SafeToClose callback from COM to the handler set by the event provider. Both
 * arguments are passed by reference, so values the handler writes go back to the COM caller; with
 * no handler they stay as received.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace Interop.OasisCom
{
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DRegistrationManagerEvents_SinkHelper : DRegistrationManagerEvents
	{
		public DRegistrationManagerEvents_SafeToCloseEventHandler m_SafeToCloseDelegate;
		public int m_dwCookie;
		public void SafeToClose(ref short result, ref short UserInformed)
		{
			DRegistrationManagerEvents_SafeToCloseEventHandler safeToCloseDelegate = this.m_SafeToCloseDelegate;
			if (safeToCloseDelegate != null)
			{
				safeToCloseDelegate(ref result, ref UserInformed);
				return;
			}
		}
		internal DRegistrationManagerEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_SafeToCloseDelegate = null;
		}
	}
}
