using System.Runtime.InteropServices;

namespace NorvoRa
{
    [ComEventInterface(typeof(__xnErrors), typeof(__xnErrors_EventProvider))]
    public interface __xnErrors_Event
    {
        event __xnErrors_OnErrorEventHandler OnError;
    }

    internal sealed partial class __xnErrors_EventProvider
    {
        event __xnErrors_OnErrorEventHandler __xnErrors_Event.OnError
        {
            add { add_OnError(value); }
            remove { remove_OnError(value); }
        }
    }
}
