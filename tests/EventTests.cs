using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorvoRa;
using Stubs;
using WelraVan;
using Xunit;

namespace Tests
{
    public class EventTests
    {
        [Fact]
        public void DialogsEventsReachTheirHandlersAndGiveBackWhatTheySet()
        {
            var dialogs = new EventSource(typeof(__xnDialogs));
            var events = ComEvents.Of<__xnDialogs_Event>(dialogs);
            var seen = new List<string>();
            __xnDialogs_WMCommandEventHandler wmCommand = (int hDlg, ref int wParam, ref int lParam) =>
            {
                seen.Add($"WMCommand {hDlg} {wParam} {lParam}");
                wParam = 7;
                lParam = 8;
            };
            __xnDialogs_InitDialogEventHandler initDialog = hDlg => seen.Add("InitDialog " + hDlg);
            __xnDialogs_FileChangeEventHandler fileChange = hDlg => seen.Add("FileChange " + hDlg);
            __xnDialogs_FolderChangeEventHandler folderChange = hDlg => seen.Add("FolderChange " + hDlg);
            __xnDialogs_DialogOKEventHandler dialogOK = (ref bool bCancel) =>
            {
                seen.Add("DialogOK " + bCancel);
                bCancel = true;
            };
            __xnDialogs_TypeChangeEventHandler typeChange = hDlg => seen.Add("TypeChange " + hDlg);
            __xnDialogs_DialogCloseEventHandler dialogClose = () => seen.Add("DialogClose");
            events.WMCommand += wmCommand;
            events.InitDialog += initDialog;
            events.FileChange += fileChange;
            events.FolderChange += folderChange;
            events.DialogOK += dialogOK;
            events.TypeChange += typeChange;
            events.DialogClose += dialogClose;

            int wordParam = 1, longParam = 2;
            bool cancel = false;
            dialogs.Raise<__xnDialogs>(sink => sink.WMCommand(10, ref wordParam, ref longParam));
            dialogs.Raise<__xnDialogs>(sink => sink.InitDialog(11));
            dialogs.Raise<__xnDialogs>(sink => sink.FileChange(12));
            dialogs.Raise<__xnDialogs>(sink => sink.FolderChange(13));
            dialogs.Raise<__xnDialogs>(sink => sink.DialogOK(ref cancel));
            dialogs.Raise<__xnDialogs>(sink => sink.TypeChange(14));
            dialogs.Raise<__xnDialogs>(sink => sink.DialogClose());

            Assert.Equal(new[] { "WMCommand 10 1 2", "InitDialog 11", "FileChange 12", "FolderChange 13", "DialogOK False", "TypeChange 14", "DialogClose" }, seen);
            Assert.Equal((7, 8, true), (wordParam, longParam, cancel));

            events.WMCommand -= wmCommand;
            events.InitDialog -= initDialog;
            events.FileChange -= fileChange;
            events.FolderChange -= folderChange;
            events.DialogOK -= dialogOK;
            events.TypeChange -= typeChange;
            events.DialogClose -= dialogClose;
            Assert.Equal(0, dialogs.Raise<__xnDialogs>(sink => sink.DialogClose()));
        }

        [Fact]
        public void TimerStopsCallingAnUnhookedHandlerAndReconnectsAfterTheLastOneGoes()
        {
            var timer = new EventSource(typeof(__xnTimer));
            var events = ComEvents.Of<__xnTimer_Event>(timer);
            int first = 0, second = 0;
            __xnTimer_OnTimerEventHandler one = () => first++;
            __xnTimer_OnTimerEventHandler two = () => second++;
            events.OnTimer += one;
            events.OnTimer += two;
            timer.Raise<__xnTimer>(sink => sink.OnTimer());
            events.OnTimer -= one;
            timer.Raise<__xnTimer>(sink => sink.OnTimer());
            Assert.Equal((1, 2), (first, second));

            events.OnTimer -= two;
            events.OnTimer += one;
            timer.Raise<__xnTimer>(sink => sink.OnTimer());
            Assert.Equal((2, 2), (first, second));
        }

        [Fact]
        public void OnErrorDeliversItsSixArgumentsUntilUnhooked()
        {
            var errors = new EventSource(typeof(__xnErrors));
            var events = ComEvents.Of<__xnErrors_Event>(errors);
            object[] received = null;
            __xnErrors_OnErrorEventHandler onError = (number, description, source, helpFile, helpContext, lastDllError) =>
                received = new object[] { number, description, source, helpFile, helpContext, lastDllError };
            events.OnError += onError;
            errors.Raise<__xnErrors>(sink => sink.OnError(5, "Invalid procedure call", "Module1", "app.chm", 1000, 87));
            Assert.Equal(new object[] { 5, "Invalid procedure call", "Module1", "app.chm", 1000, 87 }, received);

            events.OnError -= onError;
            Assert.Equal(0, errors.Raise<__xnErrors>(sink => sink.OnError(0, "", "", "", 0, 0)));
        }

        [Fact]
        public void UnhookingAHandlerNeverHookedLeavesTheOthersHooked()
        {
            var timer = new EventSource(typeof(__xnTimer));
            var events = ComEvents.Of<__xnTimer_Event>(timer);
            int ticks = 0;
            events.OnTimer += () => ticks++;
            events.OnTimer -= () => { };
            Assert.Equal(1, timer.Raise<__xnTimer>(sink => sink.OnTimer()));
            Assert.Equal(1, ticks);
        }

        [Fact]
        public void HookingOnASourceWithoutThatConnectionPointFails()
        {
            var timer = new EventSource(typeof(__xnTimer));
            var failure = Assert.Throws<COMException>(() => ComEvents.Of<__xnDialogs_Event>(timer).DialogClose += () => { });
            Assert.Equal(ConnectionPoint.CONNECT_E_NOCONNECTION, failure.ErrorCode);
        }
    }
}
