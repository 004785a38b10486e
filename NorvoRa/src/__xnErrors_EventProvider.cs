/*
 * Declares a managed view of a COM error-handling object and connects its OnError source events to
 * .NET delegates. Calls on xnErrorsClass and its interfaces go straight to the COM object through
 * extern, DispId-tagged members, with strings marshalled as BSTRs. For events,
 * __xnErrors_EventProvider holds the object's connection point container. On the first handler
 * added it finds the connection point for the __xnErrors source interface, and it advises one
 * __xnErrors_SinkHelper per handler. Removing the last handler unadvises and releases the
 * connection point, so a later add looks it up again. Add and remove both lock on the provider
 * instance, so the handler list and the connection point change under one lock.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace NorvoRa
{
    /// <summary>
    /// The parameter list matches __xnErrors.OnError one for one, so a sink helper can pass the
    /// callback's arguments on unchanged; ComVisible(false) keeps this delegate type out of COM
    /// exposure.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnErrors_OnErrorEventHandler([In] int ErrNumber, [In][MarshalAs(UnmanagedType.BStr)] string ErrDescription, [In][MarshalAs(UnmanagedType.BStr)] string ErrSource, [In][MarshalAs(UnmanagedType.BStr)] string ErrHelpFile, [In] int ErrHelpContext, [In] int LastDllError);
    /// <summary>
    /// Its extern members have no managed body; each call is routed to the COM object by the DispId
    /// shown, and ComSourceInterfaces names __xnErrors, in a NUL-terminated list, as the interface
    /// the object raises events on.
    /// </summary>
    [ComImport]
    [Guid("870F597B-A997-4652-98CF-B81266D0E99F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("NorvoRa.__xnErrors\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class xnErrorsClass : _xnErrors, xnErrors, __xnErrors_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string WhoCreatedMe();

        /// <summary>
        /// Takes a VBA ErrObject, the host application as IDispatch and the module and function
        /// names, and answers with an eErrorsManagement value; bCustom is false when a caller omits
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        public extern virtual eErrorsManagement Monitoring([In][MarshalAs(UnmanagedType.Interface)] VBA.ErrObject objError, [In][MarshalAs(UnmanagedType.IDispatch)] object objApp, [In][MarshalAs(UnmanagedType.BStr)] string sModuleName, [In][MarshalAs(UnmanagedType.BStr)] string sFunctionName, [In] bool bCustom = false);

        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void ClearError();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        public extern virtual void Finalize();

        public extern virtual event __xnErrors_OnErrorEventHandler OnError;
    }

    /// <summary>
    /// Members take the default values 0 to 3 in declaration order, so iErrResume is 0 and iErrAsk
    /// is 3; Monitoring and the Action property pass these values as integers across COM, so
    /// reordering the members changes what the other side receives.
    /// </summary>
    [Guid("FD4B6618-7CB9-4AD5-B5F2-015EB313DB5E")]
    public enum eErrorsManagement
    {
        iErrResume,
        iErrResumeNext,
        iErrAbort,
        iErrAsk
    }

    /// <summary>
    /// Numbered 0 to 3 in declaration order, iErrAutomatic being 0 and iErrOther 3, so reordering
    /// changes the value each name carries.
    /// </summary>
    [Guid("56D36863-1C99-4410-B071-3DAF95D62D57")]
    public enum eErrorsManager
    {
        iErrAutomatic,
        iErrUser,
        iErrCritical,
        iErrOther
    }

    /// <summary>
    /// Hidden interface with the full member set: the three methods, Finalize and sixteen
    /// read-write properties. Each property's getter and setter carry the same DispId as the
    /// property, so both resolve to one dispatch member and differ only as get or put. The method
    /// DispIds equal those on xnErrorsClass and _xnErrors.
    /// </summary>
    [ComImport]
    [Guid("BC623D0E-C08D-41B2-9067-8463919AA62B")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface xnErrors___v0
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string WhoCreatedMe();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        eErrorsManagement Monitoring([In][MarshalAs(UnmanagedType.Interface)] VBA.ErrObject objError, [In][MarshalAs(UnmanagedType.IDispatch)] object objApp, [In][MarshalAs(UnmanagedType.BStr)] string sModuleName, [In][MarshalAs(UnmanagedType.BStr)] string sFunctionName, [In] bool bCustom = false);

        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearError();

        /// <summary>
        /// Property DispIds fall by one per property from here down to NeverAsk; a duplicated id
        /// would make two properties resolve to the same dispatch member.
        /// </summary>
        [DispId(1745027087)]
        string StepName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027086)]
        bool ShowDetails
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            [param: In]
            set;
        }
        [DispId(1745027085)]
        string LogFile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027084)]
        string ExternalTag
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027083)]
        string CustomText
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027082)]
        eErrorsManagement Action
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In]
            set;
        }
        [DispId(1745027081)]
        int ErrsCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In]
            set;
        }
        [DispId(1745027080)]
        int MaxLogLength
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [param: In]
            set;
        }
        [DispId(1745027079)]
        string ErrDescription
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027078)]
        string ErrHelpFile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027077)]
        string ErrSource
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027076)]
        int ErrHelpContext
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In]
            set;
        }
        [DispId(1745027075)]
        int ErrLastDllError
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In]
            set;
        }
        [DispId(1745027074)]
        int ErrNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In]
            set;
        }
        [DispId(1745027073)]
        int ErrLine
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In]
            set;
        }
        [DispId(1745027072)]
        bool NeverAsk
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In]
            set;
        }

        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Finalize();
    }

    /// <summary>
    /// Dual, dispatchable and non-extensible, so callers can bind through the vtable or by DispId;
    /// its DispIds match xnErrorsClass, so both paths reach the same member.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("07CD981C-3309-4FFA-B465-1121DE914EB7")]
    public interface _xnErrors
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string WhoCreatedMe();

        [DispId(1610809361)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        eErrorsManagement Monitoring([In][MarshalAs(UnmanagedType.Interface)] VBA.ErrObject objError, [In][MarshalAs(UnmanagedType.IDispatch)] object objApp, [In][MarshalAs(UnmanagedType.BStr)] string sModuleName, [In][MarshalAs(UnmanagedType.BStr)] string sFunctionName, [In] bool bCustom = false);

        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearError();

        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Finalize();
    }
    internal sealed partial class __xnErrors_EventProvider : __xnErrors_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor; Init needs it to look up the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler; null before the first add and again after the last
        /// remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and after the last handler is removed; add_OnError tests it to
        /// decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            // The IID of the __xnErrors source interface selects which connection point the
            // container returns.
            Guid iid = typeof(__xnErrors).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            // A fresh empty list each time Init runs, so nothing from before a full teardown
            // carries over.
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnError(__xnErrors_OnErrorEventHandler handler)
        {
            // Locks on the provider, so the lazy Init and the list update cannot interleave with a
            // concurrent add or remove.
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __xnErrors_SinkHelper item = new __xnErrors_SinkHelper();
                // Advise registers the helper as a sink and writes the cookie straight into its
                // field; remove_OnError needs that cookie to Unadvise.
                m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                // The delegate is assigned after Advise; a callback arriving in between finds it
                // null, and the helper's null check skips the call.
                item.m_OnErrorDelegate = handler;
                // Adding the same handler twice creates two helpers and two advises, so it fires
                // twice until it is removed twice.
                m_aEventSinkHelpers.Add(item);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public void remove_OnError(__xnErrors_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // With no handlers ever added, or after teardown, the list is null and the call
                // does nothing; a handler that is not found likewise changes nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // count is read before any removal, so count == 1 below means the list held
                    // only the helper now being removed.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __xnErrors_SinkHelper helper = (__xnErrors_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so an equal delegate made
                        // separately still matches; only the first match is removed before the
                        // loop breaks.
                        if (helper.m_OnErrorDelegate != null && helper.m_OnErrorDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Last handler gone: release the connection point and drop the list,
                            // leaving both null so the next add_OnError runs Init again.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        public __xnErrors_EventProvider(object RCWObject)
        {
            // The cast throws InvalidCastException if RCWObject is not a connection point
            // container; no COM call happens until the first handler is added.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)RCWObject;
        }
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

    }
    /// <summary>
    /// IDispatch-only source interface the COM object calls back on; OnError is reached by DispId
    /// 1, and __xnErrors_SinkHelper implements it to receive those calls.
    /// </summary>
    [ComImport]
    [Guid("B52273A0-3B3C-4BBF-9B6E-6F4F470CDBA3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface __xnErrors
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnError([In] int ErrNumber, [In][MarshalAs(UnmanagedType.BStr)] string ErrDescription, [In][MarshalAs(UnmanagedType.BStr)] string ErrSource, [In][MarshalAs(UnmanagedType.BStr)] string ErrHelpFile, [In] int ErrHelpContext, [In] int LastDllError);
    }
}
