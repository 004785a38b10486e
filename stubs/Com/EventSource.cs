// Stand-in for the COM object behind an interop assembly's events (an xnDialogs, xnTimer or xnErrors object):
// a connection point container for the source interfaces that it is made for.
// Raise fires an event as the object does: it calls a source interface's method on each advised sink.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    public class EventSource : IConnectionPointContainer
    {
        readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();

        public EventSource(params Type[] sourceInterfaces)
        {
            foreach (Type sourceInterface in sourceInterfaces)
            {
                points[sourceInterface.GUID] = new ConnectionPoint();
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!points.TryGetValue(riid, out ConnectionPoint point))
            {
                throw new COMException("No connection point for " + riid, ConnectionPoint.CONNECT_E_NOCONNECTION);
            }
            ppCP = (IConnectionPoint)Marshal.GetObjectForIUnknown(point.Pointer);
        }

        // Calls fire on each sink advised for the source interface T; answers how many there were.
        public int Raise<T>(Action<T> fire)
        {
            object[] sinks = points[typeof(T).GUID].Sinks();
            foreach (T sink in sinks)
            {
                fire(sink);
            }
            return sinks.Length;
        }
    }
}
