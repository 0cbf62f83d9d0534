// Stand-in for the server behind RegistrationManagerClass: one of its connection points, keeping
// the advised sinks of one source interface in memory.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace RegistrationServer
{
    /// <summary>
    /// Keeps the sinks advised for one source interface, each under its own non-zero cookie.
    /// </summary>
    internal sealed class ConnectionPoint : IConnectionPoint
    {
        /// <summary>
        /// CONNECT_E_NOCONNECTION: no such connection point, or no such cookie.
        /// </summary>
        internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly List<KeyValuePair<int, object>> m_Sinks = new List<KeyValuePair<int, object>>();
        private int m_LastCookie;

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++m_LastCookie;
            m_Sinks.Add(new KeyValuePair<int, object>(pdwCookie, pUnkSink));
        }

        public void Unadvise(int dwCookie)
        {
            int index = m_Sinks.FindIndex(sink => sink.Key == dwCookie);
            if (index < 0)
            {
                throw new COMException("No connection for this cookie.", CONNECT_E_NOCONNECTION);
            }
            m_Sinks.RemoveAt(index);
        }

        /// <summary>
        /// A copy of the advised sinks in Advise order, cast to the source interface, so that a
        /// handler may advise or unadvise while an event is being raised.
        /// </summary>
        internal List<T> Sinks<T>()
        {
            return m_Sinks.ConvertAll(sink => (T)sink.Value);
        }

        public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();

        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
    }
}
