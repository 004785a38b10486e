// Stand-in for the NorvoRa VB6 server behind xnErrorsClass: a managed _xnErrors that is also the event source
// of __xnErrors. Monitoring raises OnError with the error that it is given and answers the action that its caller
// set on it (iErrResume until then); ClearError clears that error; Finalize lets go of it.
using System;
using NorvoRa;
using VBA;

namespace Stubs
{
    public class XnErrorsServer : EventSource, _xnErrors
    {
        readonly string creator = AppDomain.CurrentDomain.FriendlyName;
        ErrObject error;

        public XnErrorsServer()
            : base(typeof(__xnErrors))
        {
        }

        public eErrorsManagement Action { get; set; }

        public string ModuleName { get; private set; }

        public string FunctionName { get; private set; }

        public string WhoCreatedMe()
        {
            return creator;
        }

        public eErrorsManagement Monitoring(ErrObject objError, object objApp, string sModuleName, string sFunctionName, bool bCustom = false)
        {
            error = objError;
            ModuleName = sModuleName;
            FunctionName = sFunctionName;
            Raise<__xnErrors>(sink => sink.OnError(objError.Number, objError.Description, objError.Source, objError.HelpFile, objError.HelpContext, objError.LastDllError));
            return Action;
        }

        public void ClearError()
        {
            if (error != null)
            {
                error.Clear();
            }
        }

        void _xnErrors.Finalize()
        {
            error = null;
        }
    }
}
