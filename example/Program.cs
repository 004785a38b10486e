// The library's example: a caller hooks xnDialogs, xnTimer and xnErrors events and calls an xnErrors object.
// It runs on the stand-ins in stubs/: EventSource objects raise the xnDialogs and xnTimer events, XnErrorsServer
// is registered as the server of xnErrorsClass, and ComEvents does the host's part of hooking events.
using System;
using NorvoRa;
using Stubs;
using VBA;
using WelraVan;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            var dialogs = new EventSource(typeof(__xnDialogs));
            var dialogEvents = ComEvents.Of<__xnDialogs_Event>(dialogs);
            __xnDialogs_InitDialogEventHandler initDialog = hDlg => Console.WriteLine("InitDialog: hDlg " + hDlg);
            __xnDialogs_DialogOKEventHandler dialogOK = (ref bool bCancel) => bCancel = true;
            dialogEvents.InitDialog += initDialog;
            dialogEvents.DialogOK += dialogOK;
            bool cancel = false;
            dialogs.Raise<__xnDialogs>(sink => sink.InitDialog(1001));
            dialogs.Raise<__xnDialogs>(sink => sink.DialogOK(ref cancel));
            Console.WriteLine("DialogOK: bCancel came back " + cancel);

            var timer = new EventSource(typeof(__xnTimer));
            var timerEvents = ComEvents.Of<__xnTimer_Event>(timer);
            __xnTimer_OnTimerEventHandler onTimer = () => Console.WriteLine("OnTimer");
            timerEvents.OnTimer += onTimer;
            timer.Raise<__xnTimer>(sink => sink.OnTimer());

            ComClasses.Register(typeof(xnErrorsClass), () => new XnErrorsServer());
            xnErrors errors = new xnErrors();
            var errorEvents = ComEvents.Of<__xnErrors_Event>(errors);
            __xnErrors_OnErrorEventHandler onError = (number, description, source, helpFile, helpContext, lastDllError) =>
                Console.WriteLine($"OnError: {number} \"{description}\" from {source}");
            errorEvents.OnError += onError;
            Console.WriteLine("WhoCreatedMe: " + errors.WhoCreatedMe());
            var error = new Err { Number = 53, Description = "File not found", Source = "Example" };
            Console.WriteLine("Monitoring: " + errors.Monitoring(error, null, "Program", "Main"));

            dialogEvents.InitDialog -= initDialog;
            dialogEvents.DialogOK -= dialogOK;
            timerEvents.OnTimer -= onTimer;
            errorEvents.OnError -= onError;
        }
    }
}
