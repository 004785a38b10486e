// Stand-in for a COM class's registration, which installing its server does on Windows. Under Mono, `new` of a
// [ComImport] class first asks ExtensibleClassFactory for a creation delegate kept under the class's Type, and
// only without one calls CoCreateInstance in ole32.dll, which is not here. Register puts that delegate there.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Stubs
{
    public static class ComClasses
    {
        public static void Register(Type comClass, Func<object> createServer)
        {
            var delegates = (Hashtable)typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            lock (delegates)
            {
                delegates[comClass] = new ObjectCreationDelegate(aggregator => Marshal.GetIUnknownForObject(createServer()));
            }
        }
    }
}
