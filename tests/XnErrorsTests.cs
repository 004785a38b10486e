using System;
using System.Runtime.InteropServices;
using NorvoRa;
using Stubs;
using VBA;
using Xunit;

namespace Tests
{
    public class XnErrorsTests
    {
        [Fact]
        public void NewXnErrorsMonitorsAnErrorThroughItsServer()
        {
            var server = new XnErrorsServer { Action = eErrorsManagement.iErrAbort };
            ComClasses.Register(typeof(xnErrorsClass), () => server);
            xnErrors errors = new xnErrors();
            Assert.True(Marshal.IsComObject(errors));
            object[] received = null;
            ComEvents.Of<__xnErrors_Event>(errors).OnError += (number, description, source, helpFile, helpContext, lastDllError) =>
                received = new object[] { number, description, source, helpFile, helpContext, lastDllError };
            var error = new Err { Number = 11, Description = "Division by zero", Source = "Calc", HelpFile = "calc.chm", HelpContext = 42, LastDllError = 5 };

            Assert.Equal(eErrorsManagement.iErrAbort, errors.Monitoring(error, null, "modMath", "Divide"));
            Assert.Equal(new object[] { 11, "Division by zero", "Calc", "calc.chm", 42, 5 }, received);
            Assert.Equal(("modMath", "Divide"), (server.ModuleName, server.FunctionName));
            errors.ClearError();
            Assert.Equal(0, error.Number);
            Assert.Equal(AppDomain.CurrentDomain.FriendlyName, errors.WhoCreatedMe());

            error.Number = 11;
            errors.Finalize();
            errors.ClearError();
            Assert.Equal(11, error.Number);
            Assert.Equal(0, Marshal.ReleaseComObject(errors));
        }
    }
}
