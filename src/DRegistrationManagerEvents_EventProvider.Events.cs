namespace Interop.OasisCom
{
	internal sealed partial class DRegistrationManagerEvents_EventProvider
	{
		/// <summary>
		/// Subscribing through DRegistrationManagerEvents_Event calls this class's add and remove
		/// methods.
		/// </summary>
		event DRegistrationManagerEvents_SafeToCloseEventHandler DRegistrationManagerEvents_Event.SafeToClose
		{
			add { add_SafeToClose(value); }
			remove { remove_SafeToClose(value); }
		}
	}
}
