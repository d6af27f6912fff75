/*
 * Hosts an ActiveX control inside Windows Forms by deriving from AxHost, and republishes the
 * control's dispatch interface as ordinary .NET properties, methods and events. Every property
 * accessor and method forwards to the ocx field, which AttachInterfaces fills by casting the
 * object AxHost created. Until that has happened, each call throws InvalidActiveXStateException
 * instead of touching COM. Arguments pass straight through, including ref parameters whose values
 * the control writes back into the caller's variables. In the other direction, CreateSink connects
 * an AxCommPointEventMulticaster to the control's _DCommPointEvents connection point, and the
 * internal RaiseOn methods, reachable by that multicaster, fire the eight public events only when
 * they have subscribers.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

using System.Runtime.CompilerServices;

namespace AxCOMMPOINTLib {
    /// <summary>
    /// AxHost for CommPoint Control
    /// </summary>
    [DefaultEvent("StackerEmpty")]
    [DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{d717da44-ecc4-4edd-a057-7fe2806865c4}")]
    public class AxCommPoint : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Typed reference to the hosted control's dispatch interface. It stays null until
        /// AttachInterfaces succeeds. Every public member checks it first, so calls made before the
        /// control exists, or after the cast failed, surface as InvalidActiveXStateException rather
        /// than NullReferenceException.
        /// </summary>
        private COMMPOINTLib._DCommPoint ocx;
        
        /// <summary>
        /// Sink object handed to the connection point in CreateSink. It is constructed with this
        /// host instance, which gives it access to the internal RaiseOn methods at the end of the
        /// class.
        /// </summary>
        private AxCommPointEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection handle created in CreateSink and used by DetachSink to disconnect. It stays
        /// null if CreateSink failed; the later Disconnect call then throws, and the catch around
        /// it discards the exception.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Passes the control's CLSID, the same value as the ClsidAttribute on the class, to
        /// AxHost. AxHost creates the ActiveX instance later, so ocx is still null when this
        /// constructor returns.
        /// </summary>
        public AxCommPoint() : 
                base("d717da44-ecc4-4edd-a057-7fe2806865c4") {
            // Registers AboutBox as the delegate AxHost invokes for its About box, so the
            // designer's About action reaches the control's own AboutBox. That call still throws
            // if ocx has not been attached yet.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Hidden keeps the Windows Forms designer from writing this value into generated code, so
        /// it must be assigned at run time once the control exists. DispId records the dispatch
        /// member number, here 1, that the property corresponds to on the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual string CurrencyCode {
            // Reads through the live dispatch interface on every access. The host caches nothing,
            // so each read reflects whatever the control reports at that moment.
            get {
                // ocx is null before AxHost has created and attached the ActiveX instance, or if
                // the cast in AttachInterfaces failed.
                if ((this.ocx == null)) {
                    // The exception names the member and marks the access as a PropertyGet, which
                    // tells the caller which accessor ran before the control was ready.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrencyCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrencyCode;
            }
            // The value is handed to the control unchecked. Any validation or rejection happens
            // inside the control, and a failing COM call surfaces as an exception from this
            // assignment.
            set {
                if ((this.ocx == null)) {
                    // Same guard as the getter, but the exception reports PropertySet so a failed
                    // write can be told apart from a failed read.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrencyCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrencyCode = value;
            }
        }
        
        /// <summary>
        /// DispId 2. Because of the Hidden attribute, a value entered in the Properties window at
        /// design time is not persisted, so assign it in code after the control is created.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual string CurrencyCodeList {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrencyCodeList", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The string is returned exactly as the control produces it. Any separator or
                // format inside it is defined by the control and is not parsed here.
                return this.ocx.CurrencyCodeList;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrencyCodeList", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrencyCodeList = value;
            }
        }
        
        /// <summary>
        /// DispId 3. Like the other string properties, it is a plain pass-through with no trimming,
        /// splitting or substitution of null.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual string CurrencyCashList {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrencyCashList", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrencyCashList;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrencyCashList", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Writes go directly to the control's put accessor; the host keeps no copy, so the
                // only source of truth for a later read is the control itself.
                this.ocx.CurrencyCashList = value;
            }
        }
        
        /// <summary>
        /// DispId 4. It is separate from DepositCountsATM, DepositCountsTLR and DepositCountsUNFIT
        /// further down (DispIds 16 to 18), each of which maps to its own member on the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual string DepositCounts {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DepositCounts", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DepositCounts;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DepositCounts", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DepositCounts = value;
            }
        }
        
        /// <summary>
        /// DispId 5, an int passed through unchanged. The host defines no constants or enum for it,
        /// so any meaning of particular numbers lives outside this class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual int DepositStatus {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DepositStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the control's int directly with no conversion, so negative or unexpected
                // values reach the caller as they are.
                return this.ocx.DepositStatus;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DepositStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DepositStatus = value;
            }
        }
        
        /// <summary>
        /// DispId 6. It and FullStackerNumber (DispId 7) are read in separate COM calls, so nothing
        /// in the host keeps a pair of reads consistent with each other.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual int FullStatus {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FullStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FullStatus;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FullStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FullStatus = value;
            }
        }
        
        /// <summary>
        /// Typed as string even though the name ends in Number, because the control's member is a
        /// string. A caller that wants a number must parse it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual string FullStackerNumber {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FullStackerNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FullStackerNumber;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FullStackerNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FullStackerNumber = value;
            }
        }
        
        /// <summary>
        /// DispId 8. It has a setter as well as a getter because the dispatch interface exposes a
        /// put accessor for it, like every property in this class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual int BatchStatus {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BatchStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BatchStatus;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BatchStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BatchStatus = value;
            }
        }
        
        /// <summary>
        /// DispId 9. It is string-typed, like the other properties whose names end in
        /// StackerNumber.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual string BatchStackerNumber {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BatchStackerNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BatchStackerNumber;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BatchStackerNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BatchStackerNumber = value;
            }
        }
        
        /// <summary>
        /// DispId 10, an int forwarded the same way as the other status properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual int StackerStatus {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StackerStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StackerStatus;
            }
            // Assignments reach the control only after the null check. When ocx is missing,
            // nothing is sent and the exception carries PropertySet.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StackerStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StackerStatus = value;
            }
        }
        
        /// <summary>
        /// DispId 11. It is a string despite the Number suffix and is passed through as is.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual string StackerStatusNumber {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StackerStatusNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StackerStatusNumber;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StackerStatusNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StackerStatusNumber = value;
            }
        }
        
        /// <summary>
        /// DispId 12, an int read and written through the control's own accessors. This property
        /// has no link in the host to IsHopperEmpty or the HopperOn event.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual int HopperStatus {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HopperStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HopperStatus;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HopperStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HopperStatus = value;
            }
        }
        
        /// <summary>
        /// DispId 13. Int status passed through without range checks.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual int RejectStackerStatus {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RejectStackerStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RejectStackerStatus;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RejectStackerStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RejectStackerStatus = value;
            }
        }
        
        /// <summary>
        /// DispId 14. An int on both read and write, and the host does not interpret it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual int DeviceModel {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceModel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DeviceModel;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeviceModel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DeviceModel = value;
            }
        }
        
        /// <summary>
        /// DispId 15. Despite its verb-like name, this is a property, not a method, and both
        /// reading and writing go through the dispatch get and put accessors.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual int SetEvent {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEvent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SetEvent;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEvent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SetEvent = value;
            }
        }
        
        /// <summary>
        /// DispId 16. It is read from its own dispatch member, independent of DepositCounts and of
        /// the GetCountsATM method.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual string DepositCountsATM {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DepositCountsATM", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DepositCountsATM;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DepositCountsATM", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DepositCountsATM = value;
            }
        }
        
        /// <summary>
        /// DispId 17. It is a string pass-through like DepositCountsATM, from a separate member on
        /// the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual string DepositCountsTLR {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DepositCountsTLR", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DepositCountsTLR;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DepositCountsTLR", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DepositCountsTLR = value;
            }
        }
        
        /// <summary>
        /// DispId 18. Its value comes from the control's own member; GetCountsUNFIT below is a
        /// separate method call and does not update or read this property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(18)]
        public virtual string DepositCountsUNFIT {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DepositCountsUNFIT", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DepositCountsUNFIT;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DepositCountsUNFIT", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DepositCountsUNFIT = value;
            }
        }
        
        /// <summary>
        /// DispId 19. The string is passed through without any checking of its content in the host;
        /// InitialFileRead takes its own string argument rather than reading this property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(19)]
        public virtual string FileAddress {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileAddress;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FileAddress = value;
            }
        }
        
        /// <summary>
        /// DispId 20. One of two bool properties, with SendResetInCloseDevice; interop converts
        /// between the .NET bool and the COM boolean type on each access.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(20)]
        public virtual bool SimExeSW {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SimExeSW", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SimExeSW;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SimExeSW", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SimExeSW = value;
            }
        }
        
        /// <summary>
        /// Baud, DataBit, Parity, StopBit and FlowControl (DispIds 21 to 25) are all strings, so
        /// even numeric-looking values travel as text and any parsing or rejection happens in the
        /// control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(21)]
        public virtual string Baud {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Baud", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Baud;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Baud", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Baud = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(22)]
        public virtual string DataBit {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataBit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returned as text like the other settings strings; a caller comparing it with a
                // number must convert it first.
                return this.ocx.DataBit;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataBit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DataBit = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(23)]
        public virtual string Parity {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Parity", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Parity;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Parity", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Parity = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(24)]
        public virtual string StopBit {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopBit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StopBit;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopBit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StopBit = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(25)]
        public virtual string FlowControl {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FlowControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FlowControl;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FlowControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FlowControl = value;
            }
        }
        
        /// <summary>
        /// SubBaud through SubFlowControl (DispIds 26 to 30) are separate members on the control
        /// from the five settings above. From the host's side, setting one group leaves the other
        /// untouched.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(26)]
        public virtual string SubBaud {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubBaud", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SubBaud;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubBaud", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SubBaud = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(27)]
        public virtual string SubDataBit {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubDataBit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SubDataBit;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubDataBit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged to the control's SubDataBit member; no relationship with
                // DataBit is enforced here.
                this.ocx.SubDataBit = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(28)]
        public virtual string SubParity {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubParity", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SubParity;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubParity", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SubParity = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(29)]
        public virtual string SubStopBit {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubStopBit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SubStopBit;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubStopBit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SubStopBit = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(30)]
        public virtual string SubFlowControl {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubFlowControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SubFlowControl;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubFlowControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SubFlowControl = value;
            }
        }
        
        /// <summary>
        /// DispId 31. Its type is string, so a length is read and written as text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(31)]
        public virtual string BarCodeLength {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BarCodeLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BarCodeLength;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BarCodeLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BarCodeLength = value;
            }
        }
        
        /// <summary>
        /// DispId 32. It is a string property; GetRemainStacker returns its value through a ref int
        /// instead and is a separate call.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(32)]
        public virtual string RemainStackerNumber {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemainStackerNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RemainStackerNumber;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemainStackerNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RemainStackerNumber = value;
            }
        }
        
        /// <summary>
        /// DispId 33. The control reads this, not the host: CloseDevice here forwards its call
        /// without consulting the property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(33)]
        public virtual bool SendResetInCloseDevice {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendResetInCloseDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SendResetInCloseDevice;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendResetInCloseDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SendResetInCloseDevice = value;
            }
        }
        
        /// <summary>
        /// StackerEmpty is the class's DefaultEvent, so double-clicking the control in the designer
        /// generates a handler for it. Each event has a matching internal RaiseOn method below.
        /// </summary>
        public event _DCommPointEvents_StackerEmptyEventHandler StackerEmpty;
        /// <summary>
        /// The name matches the spelling in its delegate type name and in RaiseOnStautsUpdate, so
        /// renaming it would break code that subscribes to it by name.
        /// </summary>
        public event _DCommPointEvents_StautsUpdateEventHandler StautsUpdate;
        public event _DCommPointEvents_HopperOnEventHandler HopperOn;
        public event _DCommPointEvents_CountEndEventHandler CountEnd;
        /// <summary>
        /// Uses plain System.EventHandler with EventArgs rather than a generated argument type, so
        /// handlers receive no data specific to this event.
        /// </summary>
        public event System.EventHandler DblClick;
        public event _DCommPointEvents_AlarmEventHandler Alarm;
        public event _DCommPointEvents_LogReadProgressEventHandler LogReadProgress;
        public event _DCommPointEvents_CompleteMessageEventHandler CompleteMessage;

        /// <summary>
        /// Forwards with the device handle and two ref arguments. lpsaryDnmCount is an object
        /// because the control fills it as a COM VARIANT, so the caller must cast whatever array
        /// arrives. lpMachineState receives an int written by the control, and the int result is
        /// returned unchanged.
        /// </summary>
        public virtual int GetCountsUNFIT(
                    int lHandle, 
                    ref object lpsaryDnmCount, 
                    ref int lpMachineState) {
            // Method calls check ocx the same way the properties do, but report MethodInvoke as
            // the invocation kind.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCountsUNFIT", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both arguments are passed by reference into the interop call, so the values the
            // control writes are visible in the caller's variables when this returns.
            return ocx.GetCountsUNFIT(lHandle, ref lpsaryDnmCount, ref lpMachineState);
        }
        
        /// <summary>
        /// lpsaryDnmCount, lpsaryDenomi and lpsaryBillKind are each filled by the control as a
        /// VARIANT. Their lengths and element types are set there, and nothing in the host checks
        /// that the three match.
        /// </summary>
        public virtual int GetRemainBatch(
                    int lHandle, 
                    ref object lpsaryDnmCount, 
                    ref object lpsaryDenomi, 
                    ref object lpsaryBillKind, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRemainBatch", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // All four ref arguments go through in one call, so the three arrays and the state
            // come from the same invocation of the control.
            return ocx.GetRemainBatch(lHandle, ref lpsaryDnmCount, ref lpsaryDenomi, ref lpsaryBillKind, ref lpMachineState);
        }
        
        /// <summary>
        /// Unlike the count methods, lpRemainStacker is a plain ref int, so the caller needs no
        /// cast to use it.
        /// </summary>
        public virtual int GetRemainStacker(
                    int lHandle, 
                    ref int lpRemainStacker, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRemainStacker", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetRemainStacker(lHandle, ref lpRemainStacker, ref lpMachineState);
        }
        
        /// <summary>
        /// Takes only the handle and the state out-parameter. The returned int is the control's
        /// result, passed back without interpretation.
        /// </summary>
        public virtual int ClearBatch(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearBatch", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ClearBatch(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// Runs both when called directly and through the delegate registered in the constructor.
        /// Both paths hit the same null check.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }
        
        /// <summary>
        /// logname and tevent go to the control unchanged, and lpMachineState is written back by
        /// reference.
        /// </summary>
        public virtual int StartLogRead(int lHandle, string logname, int tevent, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartLogRead", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.StartLogRead(lHandle, logname, tevent, ref lpMachineState);
        }
        
        /// <summary>
        /// Same shape as StartLogRead, but with filename and pattern strings instead of logname.
        /// The host makes no existence or format check on either string.
        /// </summary>
        public virtual int StartLogReadByFile(
                    int lHandle, 
                    string filename, 
                    string pattern, 
                    int tevent, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartLogReadByFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.StartLogReadByFile(lHandle, filename, pattern, tevent, ref lpMachineState);
        }
        
        /// <summary>
        /// Differs from the CurrencyCode property setter in taking a device handle and returning
        /// both an int and a machine state, which the setter cannot.
        /// </summary>
        public virtual int SetCurrencyCode(
                    int lHandle, 
                    string strCurrencyCode, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCurrencyCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetCurrencyCode(lHandle, strCurrencyCode, ref lpMachineState);
        }
        
        /// <summary>
        /// lCount is ref, so the count comes back in the caller's variable, while the int return
        /// value is a separate result from the control.
        /// </summary>
        public virtual int GetDataFileCounts(
                    int lHandle, 
                    int lType, 
                    ref int lCount, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDataFileCounts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetDataFileCounts(lHandle, lType, ref lCount, ref lpMachineState);
        }
        
        /// <summary>
        /// The spelling of the method name follows the member it calls on the control. strFileName
        /// and strFileDate are ref strings filled by the control for the given lType and lFileNo.
        /// </summary>
        public virtual int GetDataFileInfomation(
                    int lHandle, 
                    int lType, 
                    int lFileNo, 
                    ref string strFileName, 
                    ref string strFileDate, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDataFileInfomation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetDataFileInfomation(lHandle, lType, lFileNo, ref strFileName, ref strFileDate, ref lpMachineState);
        }
        
        /// <summary>
        /// Handle plus state, forwarded as is; StartLogRead and StartLogReadByFile are separate
        /// calls that this method does not invoke.
        /// </summary>
        public virtual int ResetLogRead(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetLogRead", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ResetLogRead(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// lType is passed through as a plain int. The host defines no values for it and shares
        /// none with GetDataFileCounts or GetDataFileInfomation.
        /// </summary>
        public virtual int StartFileSearch(int lHandle, int lType, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartFileSearch", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.StartFileSearch(lHandle, lType, ref lpMachineState);
        }
        
        /// <summary>
        /// Takes a port string instead of a device handle. The int result and the machine state the
        /// control writes are both returned to the caller unchanged.
        /// </summary>
        public virtual int OpenDevice(string bsCommPort, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.OpenDevice(bsCommPort, ref lpMachineState);
        }
        
        /// <summary>
        /// Forwards only the handle and the state reference. Whatever SendResetInCloseDevice
        /// changes happens inside the control, not in this wrapper.
        /// </summary>
        public virtual int CloseDevice(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.CloseDevice(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// Forwarded unchanged. The host keeps no transaction state, so it does not block nested or
        /// out-of-order calls to StartTransaction, EndTransaction or CancelTransaction.
        /// </summary>
        public virtual int StartTransaction(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartTransaction", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.StartTransaction(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// Takes no arguments and no handle, and its spelling follows the control's member.
        /// </summary>
        public virtual int DispPropaty() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DispPropaty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.DispPropaty();
        }
        
        /// <summary>
        /// Returns only an int and the machine state. No configuration data comes back through
        /// parameters here.
        /// </summary>
        public virtual int GetStackerConfigs(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStackerConfigs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetStackerConfigs(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// lConfigNo goes to the control as given, with no range check in the host.
        /// </summary>
        public virtual int SetStackerConfig(int lHandle, int lConfigNo, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetStackerConfig", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetStackerConfig(lHandle, lConfigNo, ref lpMachineState);
        }
        
        /// <summary>
        /// lsaryBatchNum is passed by value as object, so the caller builds the array and it
        /// reaches the control as a VARIANT. Unlike the ref object parameters of the Get methods,
        /// the caller's variable is not replaced.
        /// </summary>
        public virtual int SetBatchSize(
                    int lHandle, 
                    object lsaryBatchNum, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBatchSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetBatchSize(lHandle, lsaryBatchNum, ref lpMachineState);
        }
        
        /// <summary>
        /// Same shape as GetCountsUNFIT, GetCountsATM, GetCountsTLR and GetCountsWithCorrect. Each
        /// calls its own member on the control, and the caller casts the returned VARIANT.
        /// </summary>
        public virtual int GetCounts(
                    int lHandle, 
                    ref object lpsaryDnmCount, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCounts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCounts(lHandle, ref lpsaryDnmCount, ref lpMachineState);
        }
        
        /// <summary>
        /// Returns counts through lpsaryDnmCount within this same call. GetEndTransCounts below is
        /// a separate call to a separate member.
        /// </summary>
        public virtual int EndTransaction(
                    int lHandle, 
                    ref object lpsaryDnmCount, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EndTransaction", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EndTransaction(lHandle, ref lpsaryDnmCount, ref lpMachineState);
        }
        
        /// <summary>
        /// Takes no count array. GetCancelCounts is the separate method that returns one.
        /// </summary>
        public virtual int CancelTransaction(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CancelTransaction", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.CancelTransaction(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// Forwards to its own dispatch member; it does not replay or cache the array from
        /// EndTransaction.
        /// </summary>
        public virtual int GetEndTransCounts(
                    int lHandle, 
                    ref object lpsaryDnmCount, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEndTransCounts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetEndTransCounts(lHandle, ref lpsaryDnmCount, ref lpMachineState);
        }
        
        /// <summary>
        /// Counts come back in lpsaryDnmCount as a VARIANT, like the other Get methods.
        /// </summary>
        public virtual int GetCancelCounts(
                    int lHandle, 
                    ref object lpsaryDnmCount, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCancelCounts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCancelCounts(lHandle, ref lpsaryDnmCount, ref lpMachineState);
        }
        
        /// <summary>
        /// Handle plus state, with the control's int result passed back.
        /// </summary>
        public virtual int StopCount(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.StopCount(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// Forwarded as is. Completion is not awaited here, and the method returns when the
        /// control's call returns.
        /// </summary>
        public virtual int StartCount(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.StartCount(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// Returns int, not bool, so the caller must interpret the number; the host does not define
        /// which values mean empty.
        /// </summary>
        public virtual int IsHopperEmpty(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsHopperEmpty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.IsHopperEmpty(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// Same int-returning pattern as IsHopperEmpty, calling the control's own IsSuspectEmpty
        /// member.
        /// </summary>
        public virtual int IsSuspectEmpty(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsSuspectEmpty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.IsSuspectEmpty(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// Same pattern again, for the control's IsRejectEmpty member.
        /// </summary>
        public virtual int IsRejectEmpty(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsRejectEmpty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.IsRejectEmpty(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// The state comes back both as the return value and through lpMachineState. These are two
        /// separate values written by the control.
        /// </summary>
        public virtual int GetCountingState(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCountingState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCountingState(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// Returns void and takes no handle; it throws only through the null check or a failing COM
        /// call.
        /// </summary>
        public virtual void DoClick() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoClick", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DoClick();
        }
        
        /// <summary>
        /// Handle plus state. It does not read or write the CurrencyCode or CurrencyCodeList
        /// properties on the host side.
        /// </summary>
        public virtual int CurrencyUpdate(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrencyUpdate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.CurrencyUpdate(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// Takes a port string like OpenDevice but calls the control's separate OpenSubDevice
        /// member.
        /// </summary>
        public virtual int OpenSubDevice(string bsCommPort, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenSubDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.OpenSubDevice(bsCommPort, ref lpMachineState);
        }
        
        /// <summary>
        /// Handle plus state, forwarded to the control's CloseSubDevice member.
        /// </summary>
        public virtual int CloseSubDevice(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseSubDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.CloseSubDevice(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// Forwarded unchanged. The host holds no state that a reset would need to clear.
        /// </summary>
        public virtual int ResetDevice(int lHandle, ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ResetDevice(lHandle, ref lpMachineState);
        }
        
        /// <summary>
        /// Takes no handle. GetTicketInfo takes an index, and nothing in the host ties that index
        /// to this count.
        /// </summary>
        public virtual int GetTicketCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTicketCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetTicketCount();
        }
        
        /// <summary>
        /// Returns bool, unlike most methods here. sAvailable (a short), lSerialNumber (an int) and
        /// bstrBarCode (a string) are all ref and are filled by the control for lIndex, whose base
        /// and range are not checked by this host.
        /// </summary>
        public virtual bool GetTicketInfo(
                    int lIndex, 
                    ref short sAvailable, 
                    ref int lSerialNumber, 
                    ref string bstrBarCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTicketInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetTicketInfo(lIndex, ref sAvailable, ref lSerialNumber, ref bstrBarCode);
        }
        
        /// <summary>
        /// Takes its string directly rather than reading the FileAddress property, and returns the
        /// control's int.
        /// </summary>
        public virtual int InitialFileRead(string pstrFileAddress) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitialFileRead", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.InitialFileRead(pstrFileAddress);
        }
        
        /// <summary>
        /// Another VARIANT count array returned by reference; this one calls the control's
        /// GetCountsWithCorrect member.
        /// </summary>
        public virtual int GetCountsWithCorrect(
                    int lHandle, 
                    ref object lpsaryDnmCount, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCountsWithCorrect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCountsWithCorrect(lHandle, ref lpsaryDnmCount, ref lpMachineState);
        }
        
        /// <summary>
        /// lpsaryMachineSetting arrives as an object VARIANT whose layout is defined by the
        /// control, so the caller must cast it.
        /// </summary>
        public virtual int GetSettingData(
                    int lHandle, 
                    ref object lpsaryMachineSetting, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSettingData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSettingData(lHandle, ref lpsaryMachineSetting, ref lpMachineState);
        }
        
        /// <summary>
        /// Calls the control's GetCountsATM method; the DepositCountsATM property is a separate
        /// member and is not touched.
        /// </summary>
        public virtual int GetCountsATM(
                    int lHandle, 
                    ref object lpsaryDnmCount, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCountsATM", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCountsATM(lHandle, ref lpsaryDnmCount, ref lpMachineState);
        }
        
        /// <summary>
        /// Calls the control's GetCountsTLR method, in the same way as GetCountsATM.
        /// </summary>
        public virtual int GetCountsTLR(
                    int lHandle, 
                    ref object lpsaryDnmCount, 
                    ref int lpMachineState) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCountsTLR", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCountsTLR(lHandle, ref lpsaryDnmCount, ref lpMachineState);
        }
        
        /// <summary>
        /// The multicaster is built first because ConnectionPointCookie takes it as the sink for
        /// _DCommPointEvents. The cookie is built against this.ocx, so this step relies on
        /// AttachInterfaces having already set that field.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxCommPointEventMulticaster(this);
                // If connecting throws, the exception is discarded and cookie stays null. The
                // control's properties and methods keep working, but none of the public events
                // will be raised through this path.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(COMMPOINTLib._DCommPointEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// AxHost calls this override to stop event delivery. It undoes what CreateSink set up.
        /// </summary>
        protected override void DetachSink() {
            try {
                // When CreateSink failed, cookie is null and this call throws. The empty catch
                // absorbs that, so teardown continues.
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the ActiveX object that AxHost created. The cast to _DCommPoint throws
        /// InvalidCastException if the object lacks that interface, and because the exception is
        /// discarded, ocx then stays null and every property and method throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((COMMPOINTLib._DCommPoint)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly, such as the multicaster created in CreateSink,
        /// can fire the public event. sender and e are passed through, so handlers see whatever
        /// sender the caller supplied.
        /// </summary>
        internal void RaiseOnStackerEmpty(object sender, _DCommPointEvents_StackerEmptyEvent e) {
            // Skips the call when no handler is attached, since invoking a null delegate would
            // throw NullReferenceException.
            if ((this.StackerEmpty != null)) {
                this.StackerEmpty(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern as RaiseOnStackerEmpty. The name matches the event and delegate exactly as
        /// spelled.
        /// </summary>
        internal void RaiseOnStautsUpdate(object sender, _DCommPointEvents_StautsUpdateEvent e) {
            if ((this.StautsUpdate != null)) {
                this.StautsUpdate(sender, e);
            }
        }
        
        internal void RaiseOnHopperOn(object sender, _DCommPointEvents_HopperOnEvent e) {
            if ((this.HopperOn != null)) {
                this.HopperOn(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards sender and the CountEnd argument object unchanged to every subscriber of
        /// CountEnd.
        /// </summary>
        internal void RaiseOnCountEnd(object sender, _DCommPointEvents_CountEndEvent e) {
            if ((this.CountEnd != null)) {
                this.CountEnd(sender, e);
            }
        }
        
        /// <summary>
        /// Receives plain EventArgs, matching the EventHandler type of the DblClick event.
        /// </summary>
        internal void RaiseOnDblClick(object sender, System.EventArgs e) {
            if ((this.DblClick != null)) {
                this.DblClick(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked forwarding, for Alarm.
        /// </summary>
        internal void RaiseOnAlarm(object sender, _DCommPointEvents_AlarmEvent e) {
            if ((this.Alarm != null)) {
                this.Alarm(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked forwarding, for LogReadProgress. The host does not link it to the
        /// StartLogRead calls.
        /// </summary>
        internal void RaiseOnLogReadProgress(object sender, _DCommPointEvents_LogReadProgressEvent e) {
            if ((this.LogReadProgress != null)) {
                this.LogReadProgress(sender, e);
            }
        }
        
        /// <summary>
        /// The last of the eight raise methods, each with the same check-then-invoke shape.
        /// </summary>
        internal void RaiseOnCompleteMessage(object sender, _DCommPointEvents_CompleteMessageEvent e) {
            if ((this.CompleteMessage != null)) {
                this.CompleteMessage(sender, e);
            }
        }
    }
}
