// Stand-in for the connection point of a COM event source: a native COM object made by hand
// (a block whose first word points at a vtable of IUnknown and IConnectionPoint methods),
// since Mono unwraps a managed one and Marshal.ReleaseComObject then refuses it.
// Advise keeps the sink under a new cookie, Unadvise drops it; the members that nothing calls answer E_NOTIMPL.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    public sealed class ConnectionPoint
    {
        public const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        const int E_NOINTERFACE = unchecked((int)0x80004002);
        const int E_NOTIMPL = unchecked((int)0x80004001);
        static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int QueryInterfaceMethod(IntPtr self, ref Guid iid, out IntPtr ppv);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int CountMethod(IntPtr self);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int NotImplementedMethod(IntPtr self, IntPtr arg);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int AdviseMethod(IntPtr self, IntPtr sink, out int cookie);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int UnadviseMethod(IntPtr self, int cookie);

        // The vtable's methods, in IUnknown's and then IConnectionPoint's order, kept alive for native callers.
        static readonly Delegate[] methods =
        {
            new QueryInterfaceMethod(QueryInterface),
            new CountMethod(self => Of(self).Count(+1)),
            new CountMethod(self => Of(self).Count(-1)),
            new NotImplementedMethod((self, iid) => E_NOTIMPL),
            new NotImplementedMethod((self, container) => E_NOTIMPL),
            new AdviseMethod(Advise),
            new UnadviseMethod((self, cookie) => Of(self).Unadvise(cookie)),
            new NotImplementedMethod((self, connections) => E_NOTIMPL),
        };
        static readonly IntPtr vtable = MakeVtable();
        static readonly Dictionary<IntPtr, ConnectionPoint> live = new Dictionary<IntPtr, ConnectionPoint>();

        readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        int references = 1;
        int lastCookie;

        // Made with one reference, the event source's own.
        public ConnectionPoint()
        {
            Pointer = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(Pointer, vtable);
            lock (live)
            {
                live[Pointer] = this;
            }
        }

        public IntPtr Pointer { get; }

        public object[] Sinks()
        {
            lock (sinks)
            {
                return sinks.Values.ToArray();
            }
        }

        static IntPtr MakeVtable()
        {
            IntPtr table = Marshal.AllocHGlobal(IntPtr.Size * methods.Length);
            for (int i = 0; i < methods.Length; i++)
            {
                Marshal.WriteIntPtr(table, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(methods[i]));
            }
            return table;
        }

        static ConnectionPoint Of(IntPtr self)
        {
            lock (live)
            {
                return live[self];
            }
        }

        static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
        {
            if (iid != IID_IUnknown && iid != typeof(IConnectionPoint).GUID)
            {
                ppv = IntPtr.Zero;
                return E_NOINTERFACE;
            }
            Of(self).Count(+1);
            ppv = self;
            return 0;
        }

        static int Advise(IntPtr self, IntPtr sink, out int cookie)
        {
            ConnectionPoint point = Of(self);
            lock (point.sinks)
            {
                cookie = ++point.lastCookie;
                point.sinks[cookie] = Marshal.GetObjectForIUnknown(sink);
            }
            return 0;
        }

        int Count(int change)
        {
            lock (sinks)
            {
                return references += change;
            }
        }

        int Unadvise(int cookie)
        {
            lock (sinks)
            {
                return sinks.Remove(cookie) ? 0 : CONNECT_E_NOCONNECTION;
            }
        }
    }
}
