namespace WelraVan
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("44D51DD7-FBC8-41FA-91E2-001DDBC5AFE5")]
    public enum EShowHelpWindowPos
    {
        SW_HIDE = 0,
        SW_MAXIMIZE = 3,
        SW_MINIMIZE = 6,
        SW_SHOW = 5,
        SW_SHOWMAXIMIZED = 3,
        SW_SHOWMINIMIZED = 2,
        SW_SHOWMINNOACTIVE = 7,
        SW_SHOWNA = 8,
        SW_SHOWNOACTIVATE = 4,
        SW_SHOWNORMAL = 1
    }

    [Guid("7BDA8707-6F20-4476-81E9-13A7F497E2BC")]
    public enum EShowHelpCommands
    {
        HELP_COMMAND = 0x102,
        HELP_CONTENTS = 3,
        HELP_CONTEXT = 1,
        HELP_CONTEXTPOPUP = 8,
        HELP_FINDER = 11,
        HELP_FORCEFILE = 9,
        HELP_HELPONHELP = 4,
        HELP_INDEX = 3,
        HELP_KEY = 0x101,
        HELP_MULTIKEY = 0x201,
        HELP_PARTIALKEY = 0x105,
        HELP_QUIT = 2,
        HELP_SETCONTENTS = 5,
        HELP_SETINDEX = 5,
        HELP_SETWINPOS = 0x203
    }

    [Guid("3DB7A656-9CDC-4A37-9466-7B50DED73F81")]
    public enum EncodeFolding
    {
        efCrLf,
        efLf,
        efNoFolding
    }

    [Guid("379DA713-257A-40C8-B951-D69467DD7261")]
    public enum EncDecFormat
    {
        edfBase64,
        edfHex,
        edfHexAscii,
        edfHexAddr,
        edfHexAsciiAddr,
        edfHexRaw
    }

    [Guid("CD14E502-4654-4F1F-AAD2-48ABBE7373A1"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface __xnDialogs
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void WMCommand([In] int hDlg, [In, Out] ref int wParam, [In, Out] ref int lParam);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void InitDialog([In] int hDlg);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void FileChange([In] int hDlg);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void FolderChange([In] int hDlg);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void DialogOK([In, Out] ref bool bCancel);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void TypeChange([In] int hDlg);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        void DialogClose();
    }

    [ComVisible(false)]
    public delegate void __xnDialogs_DialogCloseEventHandler();

    [ComVisible(false)]
    public delegate void __xnDialogs_DialogOKEventHandler([In, Out] ref bool bCancel);

    [ComVisible(false)]
    public delegate void __xnDialogs_FileChangeEventHandler([In] int hDlg);

    [ComVisible(false)]
    public delegate void __xnDialogs_FolderChangeEventHandler([In] int hDlg);

    [ComVisible(false)]
    public delegate void __xnDialogs_InitDialogEventHandler([In] int hDlg);

    [ComVisible(false)]
    public delegate void __xnDialogs_TypeChangeEventHandler([In] int hDlg);

    [ComVisible(false)]
    public delegate void __xnDialogs_WMCommandEventHandler([In] int hDlg, [In, Out] ref int wParam, [In, Out] ref int lParam);

    [Guid("8726E2A1-91FD-46C2-B4B7-AEDB98ACC418"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface __xnTimer
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void OnTimer();
    }

    [ComVisible(false)]
    public delegate void __xnTimer_OnTimerEventHandler();

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __xnDialogs_SinkHelper : __xnDialogs
    {
        public int m_dwCookie;
        public WelraVan.__xnDialogs_DialogCloseEventHandler m_DialogCloseDelegate;
        public WelraVan.__xnDialogs_DialogOKEventHandler m_DialogOKDelegate;
        public WelraVan.__xnDialogs_FileChangeEventHandler m_FileChangeDelegate;
        public WelraVan.__xnDialogs_FolderChangeEventHandler m_FolderChangeDelegate;
        public WelraVan.__xnDialogs_InitDialogEventHandler m_InitDialogDelegate;
        public WelraVan.__xnDialogs_TypeChangeEventHandler m_TypeChangeDelegate;
        public WelraVan.__xnDialogs_WMCommandEventHandler m_WMCommandDelegate;

        internal __xnDialogs_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_WMCommandDelegate = null;
            this.m_InitDialogDelegate = null;
            this.m_FileChangeDelegate = null;
            this.m_FolderChangeDelegate = null;
            this.m_DialogOKDelegate = null;
            this.m_TypeChangeDelegate = null;
            this.m_DialogCloseDelegate = null;
        }

        public void DialogClose()
        {
            if (this.m_DialogCloseDelegate != null)
            {
                this.m_DialogCloseDelegate();
            }
        }

        public void DialogOK(ref bool bCancel)
        {
            if (this.m_DialogOKDelegate != null)
            {
                this.m_DialogOKDelegate(ref bCancel);
            }
        }

        public void FileChange(int hDlg)
        {
            if (this.m_FileChangeDelegate != null)
            {
                this.m_FileChangeDelegate(hDlg);
            }
        }

        public void FolderChange(int hDlg)
        {
            if (this.m_FolderChangeDelegate != null)
            {
                this.m_FolderChangeDelegate(hDlg);
            }
        }

        public void InitDialog(int hDlg)
        {
            if (this.m_InitDialogDelegate != null)
            {
                this.m_InitDialogDelegate(hDlg);
            }
        }

        public void TypeChange(int hDlg)
        {
            if (this.m_TypeChangeDelegate != null)
            {
                this.m_TypeChangeDelegate(hDlg);
            }
        }

        public void WMCommand(int hDlg, ref int wParam, ref int lParam)
        {
            if (this.m_WMCommandDelegate != null)
            {
                this.m_WMCommandDelegate(hDlg, ref wParam, ref lParam);
            }
        }
    }

    internal sealed partial class __xnDialogs_EventProvider : __xnDialogs_Event, IDisposable
    {
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        public __xnDialogs_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
        }

        public void add_DialogClose(WelraVan.__xnDialogs_DialogCloseEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __xnDialogs_SinkHelper item = new __xnDialogs_SinkHelper();
                this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                item.m_DialogCloseDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(item);
            }
        }

        public void add_DialogOK(WelraVan.__xnDialogs_DialogOKEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __xnDialogs_SinkHelper item = new __xnDialogs_SinkHelper();
                this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                item.m_DialogOKDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(item);
            }
        }

        public void add_FileChange(WelraVan.__xnDialogs_FileChangeEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __xnDialogs_SinkHelper item = new __xnDialogs_SinkHelper();
                this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                item.m_FileChangeDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(item);
            }
        }

        public void add_FolderChange(WelraVan.__xnDialogs_FolderChangeEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __xnDialogs_SinkHelper item = new __xnDialogs_SinkHelper();
                this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                item.m_FolderChangeDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(item);
            }
        }

        public void add_InitDialog(WelraVan.__xnDialogs_InitDialogEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __xnDialogs_SinkHelper item = new __xnDialogs_SinkHelper();
                this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                item.m_InitDialogDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(item);
            }
        }

        public void add_TypeChange(WelraVan.__xnDialogs_TypeChangeEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __xnDialogs_SinkHelper item = new __xnDialogs_SinkHelper();
                this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                item.m_TypeChangeDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(item);
            }
        }

        public void add_WMCommand(WelraVan.__xnDialogs_WMCommandEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __xnDialogs_SinkHelper item = new __xnDialogs_SinkHelper();
                this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                item.m_WMCommandDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(item);
            }
        }

        private void Init()
        {
            System.Guid riid = typeof(__xnDialogs).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void remove_DialogClose(WelraVan.__xnDialogs_DialogCloseEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_DialogCloseDelegate != null) && helper.m_DialogCloseDelegate.Equals(eventHandler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        public void remove_DialogOK(WelraVan.__xnDialogs_DialogOKEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_DialogOKDelegate != null) && helper.m_DialogOKDelegate.Equals(eventHandler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        public void remove_FileChange(WelraVan.__xnDialogs_FileChangeEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_FileChangeDelegate != null) && helper.m_FileChangeDelegate.Equals(eventHandler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        public void remove_FolderChange(WelraVan.__xnDialogs_FolderChangeEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_FolderChangeDelegate != null) && helper.m_FolderChangeDelegate.Equals(eventHandler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        public void remove_InitDialog(WelraVan.__xnDialogs_InitDialogEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_InitDialogDelegate != null) && helper.m_InitDialogDelegate.Equals(eventHandler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        public void remove_TypeChange(WelraVan.__xnDialogs_TypeChangeEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_TypeChangeDelegate != null) && helper.m_TypeChangeDelegate.Equals(eventHandler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        public void remove_WMCommand(WelraVan.__xnDialogs_WMCommandEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_WMCommandDelegate != null) && helper.m_WMCommandDelegate.Equals(eventHandler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __xnTimer_SinkHelper : __xnTimer
    {
        public int m_dwCookie;
        public WelraVan.__xnTimer_OnTimerEventHandler m_OnTimerDelegate;

        internal __xnTimer_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnTimerDelegate = null;
        }

        public void OnTimer()
        {
            if (this.m_OnTimerDelegate != null)
            {
                this.m_OnTimerDelegate();
            }
        }
    }

    internal sealed partial class __xnTimer_EventProvider : __xnTimer_Event, IDisposable
    {
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        public __xnTimer_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
        }

        public void add_OnTimer(WelraVan.__xnTimer_OnTimerEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __xnTimer_SinkHelper item = new __xnTimer_SinkHelper();
                this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                item.m_OnTimerDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(item);
            }
        }

        private void Init()
        {
            System.Guid riid = typeof(__xnTimer).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void remove_OnTimer(WelraVan.__xnTimer_OnTimerEventHandler eventHandler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __xnTimer_SinkHelper helper = (__xnTimer_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnTimerDelegate != null) && helper.m_OnTimerDelegate.Equals(eventHandler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
