// Stand-in for the host's part of COM events that Mono lacks: on Windows the CLR creates the event provider
// that an event interface's ComEventInterfaceAttribute names, with the COM object, when a caller casts the object
// to that interface, and keeps it with the object. Of<T> does the same, so that callers here hook events through
// __xnDialogs_Event, __xnTimer_Event and __xnErrors_Event as they would on Windows.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Stubs
{
    public static class ComEvents
    {
        static readonly ConditionalWeakTable<object, Dictionary<Type, object>> providers = new ConditionalWeakTable<object, Dictionary<Type, object>>();

        public static T Of<T>(object comObject)
        {
            Dictionary<Type, object> byInterface = providers.GetOrCreateValue(comObject);
            lock (byInterface)
            {
                if (!byInterface.TryGetValue(typeof(T), out object provider))
                {
                    var events = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
                    byInterface[typeof(T)] = provider = Activator.CreateInstance(events.EventProvider, comObject);
                }
                return (T)provider;
            }
        }
    }
}
