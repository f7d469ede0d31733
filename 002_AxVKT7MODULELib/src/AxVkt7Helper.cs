/*
 * Hosts a COM ActiveX control in Windows Forms and exposes its interface as ordinary .NET members.
 * The AxHost base creates the control from the class ID passed to the constructor.
 * AttachInterfaces then casts the live object to IVkt7Helper and stores it in ocx, which every
 * property and method forwards to, throwing InvalidActiveXStateException while ocx is null.
 * CreateSink subscribes a sink object to the control's _IVkt7HelperEvents connection point, and
 * DetachSink drops that subscription through the stored cookie. RaiseOnCommEvent hands a type and
 * count pair, wrapped in _IVkt7HelperEvents_CommEventEvent, to every CommEvent subscriber.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using System.ComponentModel;
namespace AxVKT7MODULELib
{
    /// <summary>
    /// The class ID here must match the string passed to the base constructor. DefaultEvent makes
    /// CommEvent the handler the designer creates when the control is double-clicked.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{81332768-82be-4fb1-8316-2b472c39b09f}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEventAttribute("CommEvent")]
    public class AxVkt7Helper : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed view of the running control, assigned only in AttachInterfaces. It stays null
        /// before the control is created or if the cast fails, which is why every forwarding member
        /// checks it first.
        /// </summary>
        private VKT7MODULELib.IVkt7Helper ocx;
        /// <summary>
        /// Sink object registered with the control's connection point; holding it in a field keeps
        /// it reachable while the subscription is open.
        /// </summary>
        private AxVKT7MODULELib.AxVkt7HelperEventMulticaster eventMulticaster;
        /// <summary>
        /// Identifies the connection-point subscription made in CreateSink, and DetachSink uses it
        /// to unsubscribe. It stays unassigned if CreateSink threw before the assignment.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegate for CommEvent; null while nobody is subscribed.
        /// </summary>
        private _IVkt7HelperEvents_CommEventEventHandler CommEventEvent;
        /// <summary>
        /// AxHost uses this class ID string to create the COM control, so it has to agree with the
        /// ClsidAttribute above.
        /// </summary>
        public AxVkt7Helper()
            : base("81332768-82be-4fb1-8316-2b472c39b09f")
        {
        }
        /// <summary>
        /// Hidden keeps the designer from writing this runtime-only value into generated form code.
        /// DispId binds the property to dispatch ID 17 of the COM interface.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(17)]
        public virtual int m_IsModemConnected
        {
            get
            {
                // Before the control exists, or when AttachInterfaces could not cast it, reading
                // the property throws rather than returning a default value.
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("m_IsModemConnected", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.m_IsModemConnected;
            }
        }
        /// <summary>
        /// Same pattern as m_IsModemConnected, bound to dispatch ID 26. Both properties are
        /// get-only, so no setter is exposed on the .NET side.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(26)]
        public virtual int m_IsCommPortOpened
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("m_IsCommPortOpened", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.m_IsCommPortOpened;
            }
        }
        /// <summary>
        /// Custom accessors store handlers in CommEventEvent. Synchronized locks on this instance,
        /// so add and remove calls from different threads cannot interleave and lose a handler.
        /// </summary>
        public  event _IVkt7HelperEvents_CommEventEventHandler CommEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                CommEventEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                CommEventEvent -= value;
            }
        }
        /// <summary>
        /// Every object parameter is marshalled to COM as a VARIANT. pRecord is passed by reference
        /// so the control can write a result into it, and the return value is whatever the control
        /// reports.
        /// </summary>
        public virtual object GetItogiFlashRecord(object recNo, ref object pRecord, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetItogiFlashRecord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetItogiFlashRecord(recNo, ref pRecord, timeout);
        }
        public virtual object SetTunes(ref object pTunes, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTunes", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetTunes(ref pTunes, timeout);
        }
        /// <summary>
        /// Hands a port object to the control by reference; GetCommPortPtr below reads one back the
        /// same way.
        /// </summary>
        public virtual void SetCommPortPtr(ref object pCommPort)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCommPortPtr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetCommPortPtr(ref pCommPort);
        }
        public virtual void GetCommPortPtr(ref object pCommPort)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCommPortPtr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetCommPortPtr(ref pCommPort);
        }
        public virtual object WritePartOfReportHeader(object partNo, object srcString, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WritePartOfReportHeader", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.WritePartOfReportHeader(partNo, srcString, timeout);
        }
        /// <summary>
        /// pResultStr is an out parameter, so callers need not initialise it before the call.
        /// </summary>
        public virtual object ReadPartOfReportHeader(object partNo, out object pResultStr, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadPartOfReportHeader", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ReadPartOfReportHeader(partNo, out pResultStr, timeout);
        }
        public virtual object RestorePrintGroup(object printGroupNo, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RestorePrintGroup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.RestorePrintGroup(printGroupNo, timeout);
        }
        public virtual object GetStrModemMessage()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStrModemMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetStrModemMessage();
        }
        public virtual object SendEvent(object password, object type, object count)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendEvent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SendEvent(password, type, count);
        }
        /// <summary>
        /// Takes no arguments and returns nothing. Any event raised afterwards reaches .NET
        /// handlers only if CreateSink managed to connect the sink.
        /// </summary>
        public virtual void EnableCommEvents()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableCommEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.EnableCommEvents();
        }
        public virtual object InitRemoteModem(object commNum, object baudRate, object initStr, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitRemoteModem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.InitRemoteModem(commNum, baudRate, initStr, timeout);
        }
        /// <summary>
        /// All ten arguments are forwarded unchanged and in the same order, so each one's position
        /// matters; nothing is validated at this level.
        /// </summary>
        public virtual object Connect(object connectType, object commNum, object baudRate, object initStr, object phoneNumber, object dialMode, object timeout, object numOfTry, object errTimeout, object hardwareTout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Connect(connectType, commNum, baudRate, initStr, phoneNumber, dialMode, timeout, numOfTry, errTimeout, hardwareTout);
        }
        public virtual object InterruptProcess()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InterruptProcess", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.InterruptProcess();
        }
        public virtual object Disconnect()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Disconnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Disconnect();
        }
        /// <summary>
        /// Counterpart of SetTunes; pTunes is passed by reference here too, so the control can fill
        /// it.
        /// </summary>
        public virtual object GetTunes(ref object pTunes, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTunes", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetTunes(ref pTunes, timeout);
        }
        /// <summary>
        /// type and data are passed by value, and only pArchRecord is passed by reference, so it is
        /// the only argument the control can write back.
        /// </summary>
        public virtual object GetArchive(object type, object data, ref object pArchRecord, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetArchive", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetArchive(type, data, ref pArchRecord, timeout);
        }
        public virtual object GetStrDateInterval()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStrDateInterval", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetStrDateInterval();
        }
        public virtual object GetDateInterval(ref object pStrDateInterval, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDateInterval", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetDateInterval(ref pStrDateInterval, timeout);
        }
        public virtual object GetStrDataRecord()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStrDataRecord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetStrDataRecord();
        }
        public virtual object GetStrServiceInfo()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStrServiceInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetStrServiceInfo();
        }
        public virtual object SetActiveElements(object actElements, object elementsType, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetActiveElements", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetActiveElements(actElements, elementsType, timeout);
        }
        public virtual object GetActiveElements(ref object pActElements, object elementsType, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetActiveElements", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetActiveElements(ref pActElements, elementsType, timeout);
        }
        public virtual object GetCurrent(ref object pCurrentRecord, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCurrent(ref pCurrentRecord, timeout);
        }
        public virtual object GetServiceInfo(ref object pServiceInfo, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetServiceInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetServiceInfo(ref pServiceInfo, timeout);
        }
        public virtual object GetLastError()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLastError", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLastError();
        }
        /// <summary>
        /// Like Connect, this forwards its arguments positionally without checking them.
        /// </summary>
        public virtual object GetVkt7Connect(object deviceNum, object adapterNum, object connectType, object timeout)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVkt7Connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetVkt7Connect(deviceNum, adapterNum, connectType, timeout);
        }
        /// <summary>
        /// AxHost calls this to hook up events, and it uses ocx, so it depends on AttachInterfaces
        /// having run first. Any exception is swallowed, for example when the control offers no
        /// _IVkt7HelperEvents connection point. In that case the control runs without event
        /// delivery and cookie stays unset.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxVkt7HelperEventMulticaster(this);
                // Registers the sink for the _IVkt7HelperEvents interface on the control. The
                // returned cookie identifies this subscription for DetachSink.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(VKT7MODULELib._IVkt7HelperEvents));
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// If CreateSink never set cookie, calling Disconnect throws. That exception is caught here
        /// like any other, so detaching is silent either way.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// AxHost calls this after creating the control. GetOcx returns the underlying COM object,
        /// and the cast fails if that object does not implement IVkt7Helper. The caught exception
        /// leaves ocx null, so later calls surface as InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = ((VKT7MODULELib.IVkt7Helper)GetOcx());
            }
            catch (Exception )
            {

            }
        }
        /// <summary>
        /// Internal, so only code in this assembly can raise CommEvent. It does nothing without
        /// subscribers; otherwise it invokes each handler in subscription order, passing the sender
        /// and arguments unchanged.
        /// </summary>
        internal void RaiseOnCommEvent(object sender, _IVkt7HelperEvents_CommEventEvent e)
        {
            if ((CommEventEvent != null))
            {
                CommEventEvent(sender, e);
            }
        }
    }
    /// <summary>
    /// Event data for CommEvent, held in public mutable fields. The same instance goes to every
    /// handler, so if one handler changes type or count, handlers called after it see the new
    /// values.
    /// </summary>
    public class _IVkt7HelperEvents_CommEventEvent
    {
        public int type;
        public int count;
        public _IVkt7HelperEvents_CommEventEvent(int type, int count)
        {
            this.type = type;
            this.count = count;
        }
    }
    /// <summary>
    /// Signature that every CommEvent handler must match.
    /// </summary>
    public delegate void _IVkt7HelperEvents_CommEventEventHandler(object sender, _IVkt7HelperEvents_CommEventEvent e);
}
