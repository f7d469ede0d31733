/*
 * Hosts a COM ActiveX control in Windows Forms and forwards each call to the control's
 * ICPyramidHelper interface. AxHost creates the control, AttachInterfaces stores its interface in
 * ocx, and CreateSink then connects an event multicaster to the control's event connection point;
 * DetachSink later disconnects it. Every public member first checks ocx and throws
 * InvalidActiveXStateException while it is null, then passes its arguments through unchanged.
 * Methods with out parameters set them to null and hand them to the control by ref.
 */
#pragma warning disable 1591

namespace AxPYRAMIDMODULELib {
    
    
    /// <summary>
    /// The CLSID here matches the string the constructor passes to AxHost, which uses it to create
    /// the control.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{1346382b-77c0-4912-98c8-6ba803f69443}")]
    public class AxCPyramidHelper : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Stays null until AttachInterfaces succeeds, and a failed cast also leaves it null, so
        /// every member below then throws instead of calling the control.
        /// </summary>
        private PYRAMIDMODULELib.ICPyramidHelper ocx;
        
        /// <summary>
        /// Receives the control's events through the connection point set up in CreateSink and
        /// keeps a reference back to this host.
        /// </summary>
        private AxCPyramidHelperEventMulticaster eventMulticaster;

        /// <summary>
        /// Set only when CreateSink succeeds; if it fails, this stays null, and the resulting
        /// exception in DetachSink is caught there.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The CLSID is passed without braces; AxHost instantiates the control from it.
        /// </summary>
        public AxCPyramidHelper() : 
                base("1346382b-77c0-4912-98c8-6ba803f69443") {
        }
        
        /// <summary>
        /// Hidden from designer serialization because the value comes from the live control, so it
        /// cannot be stored in form code; the property has no setter.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual object m_IsModemConnected {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("m_IsModemConnected", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value is returned as the control supplies it, with no conversion, so callers
                // must cast it themselves.
                return this.ocx.m_IsModemConnected;
            }
        }
        
        public virtual object SetPtrOnCommPort(object pCommPort) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPtrOnCommPort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetPtrOnCommPort(pCommPort);
        }
        
        public virtual object GetPtrOnCommPort(out object pCommPort) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPtrOnCommPort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The out argument must be assigned before it can be passed by ref, so null goes in
            // and the control's value comes back.
            pCommPort = null;
            return this.ocx.GetPtrOnCommPort(ref pCommPort);
        }

        public virtual object InterruptProcess() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InterruptProcess", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.InterruptProcess();
        }
        
        public virtual object WriteItem(object vId, object vService1, object vService2, object vValue) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WriteItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WriteItem(vId, vService1, vService2, vValue);
        }
        
        /// <summary>
        /// The result comes back in three out values while the return value carries the call's own
        /// outcome; all three start as null.
        /// </summary>
        public virtual object ReadItem(object vId, out object pvService1, out object pvService2, out object pvValue) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            pvService1 = null;
            pvService2 = null;
            pvValue = null;
            return this.ocx.ReadItem(vId, ref pvService1, ref pvService2, ref pvValue);
        }
        
        public virtual object GetDeviceVersion(out object pPyramidVersion, out object pDeviceVersion) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDeviceVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            pPyramidVersion = null;
            pDeviceVersion = null;
            return this.ocx.GetDeviceVersion(ref pPyramidVersion, ref pDeviceVersion);
        }
        
        public virtual object LoadBinDescript(object vPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadBinDescript", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LoadBinDescript(vPath);
        }
        
        public virtual object Disconnect() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Disconnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Disconnect();
        }
        
        /// <summary>
        /// All nine arguments, including the two reserved ones, are forwarded without any checks,
        /// so their meaning and any validation belong to the control.
        /// </summary>
        public virtual object GetHardwareConnect(object vConnectType, object vPortNum, object vBaudRate, object vInitStr, object vPhone, object vDialMode, object vOperationTout, object vReserved1, object vReserved2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHardwareConnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetHardwareConnect(vConnectType, vPortNum, vBaudRate, vInitStr, vPhone, vDialMode, vOperationTout, vReserved1, vReserved2);
        }
        
        public virtual object SetExchangeParams(object vPassword, object vNetAddress, object vRepeatTout, object vTryCnt) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetExchangeParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetExchangeParams(vPassword, vNetAddress, vRepeatTout, vTryCnt);
        }
        
        public virtual object LoadLibraries(object vTransportPath, object vPyramidPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadLibraries", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LoadLibraries(vTransportPath, vPyramidPath);
        }
        
        public virtual object GetLastError() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLastError", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLastError();
        }
        
        /// <summary>
        /// Any failure while connecting is swallowed, so the control still works for calls but
        /// raises no events.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxCPyramidHelperEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PYRAMIDMODULELib._ICPyramidHelperEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// A control that does not implement ICPyramidHelper leaves ocx null here and the exception
        /// is swallowed, so the error only appears later as InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((PYRAMIDMODULELib.ICPyramidHelper)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
    
    /// <summary>
    /// Implements the control's event interface and holds the host it was created for; it declares
    /// no members beyond its constructor.
    /// </summary>
    public class AxCPyramidHelperEventMulticaster : PYRAMIDMODULELib._ICPyramidHelperEvents {
        
        private AxCPyramidHelper parent;
        
        public AxCPyramidHelperEventMulticaster(AxCPyramidHelper parent) {
            this.parent = parent;
        }
    }
}
#pragma warning restore 1591
