// Stand-in for the component's event source, which this machine lacks (no component, no COM):
// its IConnectionPointContainer and the connection point of each source interface. The
// component's own device logic is not rebuilt; its side only fires notices to the sinks.
namespace MobileDeviceLibraryLib.Stubs
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	public sealed class ComponentEventSource : IConnectionPointContainer
	{
		private readonly Dictionary<Guid, ConnectionPoint> m_ConnectionPoints = new Dictionary<Guid, ConnectionPoint>();

		/// <summary>
		/// One connection point per interface id, the same one on every call.
		/// </summary>
		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (!m_ConnectionPoints.TryGetValue(riid, out ConnectionPoint connectionPoint))
			{
				connectionPoint = new ConnectionPoint();
				m_ConnectionPoints.Add(riid, connectionPoint);
			}
			ppCP = connectionPoint;
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

		/// <summary>
		/// The component's side of a notice: calls every sink advised for TSource through that
		/// interface, in the order they were advised.
		/// </summary>
		public void Fire<TSource>(Action<TSource> notice)
		{
			foreach (object sink in ConnectionPointOf<TSource>().Sinks.Values.ToArray())
			{
				notice((TSource)sink);
			}
		}

		public int AdvisedCount<TSource>() => ConnectionPointOf<TSource>().Sinks.Count;

		private ConnectionPoint ConnectionPointOf<TSource>()
		{
			Guid iid = typeof(TSource).GUID;
			FindConnectionPoint(ref iid, out IConnectionPoint connectionPoint);
			return (ConnectionPoint)connectionPoint;
		}

		private sealed class ConnectionPoint : IConnectionPoint
		{
			private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
			internal readonly SortedDictionary<int, object> Sinks = new SortedDictionary<int, object>();
			private int m_LastCookie;

			public void Advise(object pUnkSink, out int pdwCookie)
			{
				pdwCookie = ++m_LastCookie;
				Sinks.Add(pdwCookie, pUnkSink);
			}

			public void Unadvise(int dwCookie)
			{
				if (!Sinks.Remove(dwCookie))
				{
					throw new COMException("No sink is advised under this cookie.", CONNECT_E_NOCONNECTION);
				}
			}

			public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();

			public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();

			public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
		}
	}
}
