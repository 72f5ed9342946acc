// A stand-in for the native controls, which are a Windows COM server that these machines lack.
// It sources the event interfaces whose identifiers it is built with: it keeps the sinks advised on
// each one's connection point and raises events into them. It also does the runtime's part of a
// COM event subscription, creating the provider that an _Event interface names over this control,
// since .NET has no COM outside Windows.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
	public sealed class StandInControl : IConnectionPointContainer
	{
		private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

		private readonly Dictionary<Guid, ConnectionPoint> m_ConnectionPoints = new Dictionary<Guid, ConnectionPoint>();

		public StandInControl(params Guid[] eventInterfaces)
		{
			foreach (Guid iid in eventInterfaces)
			{
				m_ConnectionPoints[iid] = new ConnectionPoint();
			}
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			ConnectionPoint connectionPoint;
			if (!m_ConnectionPoints.TryGetValue(riid, out connectionPoint))
			{
				throw new COMException("The control sources no such event interface.", CONNECT_E_NOCONNECTION);
			}
			ppCP = connectionPoint;
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Raises an event: calls every sink advised for the sink interface TSink, in advise order.
		/// </summary>
		public void Raise<TSink>(Action<TSink> call)
		{
			foreach (object sink in m_ConnectionPoints[typeof(TSink).GUID].Sinks())
			{
				call((TSink)sink);
			}
		}

		/// <summary>
		/// The runtime's part: creates the provider that TEvents' ComEventInterfaceAttribute names.
		/// </summary>
		public TEvents Events<TEvents>()
		{
			ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvents), typeof(ComEventInterfaceAttribute));
			return (TEvents)Activator.CreateInstance(attribute.EventProvider, this);
		}

		private sealed class ConnectionPoint : IConnectionPoint
		{
			private readonly SortedDictionary<int, object> m_Sinks = new SortedDictionary<int, object>();

			private int m_LastCookie;

			public void Advise(object pUnkSink, out int pdwCookie)
			{
				lock (this)
				{
					pdwCookie = ++m_LastCookie;
					m_Sinks.Add(pdwCookie, pUnkSink);
				}
			}

			public void Unadvise(int dwCookie)
			{
				lock (this)
				{
					if (!m_Sinks.Remove(dwCookie))
					{
						throw new COMException("No sink is advised under this cookie.", CONNECT_E_NOCONNECTION);
					}
				}
			}

			public List<object> Sinks()
			{
				lock (this)
				{
					return new List<object>(m_Sinks.Values);
				}
			}

			public void GetConnectionInterface(out Guid pIID)
			{
				throw new NotImplementedException();
			}

			public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
			{
				throw new NotImplementedException();
			}

			public void EnumConnections(out IEnumConnections ppEnum)
			{
				throw new NotImplementedException();
			}
		}
	}
}
