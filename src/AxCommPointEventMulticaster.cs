namespace AxCOMMPOINTLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    ///Event multicaster for AxCommPoint.  Notifies AxCommPoint of events from the hosted ActiveX control.
    ///</summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class AxCommPointEventMulticaster : COMMPOINTLib._DCommPointEvents {
        
        private AxCommPoint parent;
        
        /// <summary>
        ///Initializes a new instance of the AxCommPointEventMulticaster class.
        ///</summary>
        public AxCommPointEventMulticaster(AxCommPoint parent) {
            // No null check is made here; with a null parent, every forwarded event fails with
            // NullReferenceException.
            this.parent = parent;
        }
        
        /// <summary>
        ///Delegates the StackerEmpty event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void StackerEmpty(short status) {
            // Each callback builds its own event data from the raw control arguments, so handlers
            // never share an instance.
            // The wrapper itself is passed as sender, so handlers attached to AxCommPoint see that
            // control rather than this multicaster.
            parent.RaiseOnStackerEmpty(parent, new _DCommPointEvents_StackerEmptyEvent(status));
        }
        
        /// <summary>
        ///Delegates the StautsUpdate event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void StautsUpdate(short status) {
            // StautsUpdate must keep this spelling. These public methods implement the
            // _DCommPointEvents members, and a rename would stop it matching the interface.
            parent.RaiseOnStautsUpdate(parent, new _DCommPointEvents_StautsUpdateEvent(status));
        }
        
        /// <summary>
        ///Delegates the HopperOn event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void HopperOn(short status) {
            parent.RaiseOnHopperOn(parent, new _DCommPointEvents_HopperOnEvent(status));
        }
        
        /// <summary>
        ///Delegates the CountEnd event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void CountEnd(short state) {
            parent.RaiseOnCountEnd(parent, new _DCommPointEvents_CountEndEvent(state));
        }
        
        /// <summary>
        ///Delegates the DblClick event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void DblClick() {
            // DblClick carries no data, so a fresh empty EventArgs is passed on each call.
            parent.RaiseOnDblClick(parent, new System.EventArgs());
        }
        
        /// <summary>
        ///Delegates the Alarm event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void Alarm(short error) {
            parent.RaiseOnAlarm(parent, new _DCommPointEvents_AlarmEvent(error));
        }
        
        /// <summary>
        ///Delegates the LogReadProgress event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void LogReadProgress(int lTotalCount, int lRecvCount, int lTotalSize, int lRecvSize) {
            // All four values go through unchanged and in the order received. No percentage or
            // total is computed here.
            parent.RaiseOnLogReadProgress(parent, new _DCommPointEvents_LogReadProgressEvent(lTotalCount, lRecvCount, lTotalSize, lRecvSize));
        }
        
        /// <summary>
        ///Delegates the CompleteMessage event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void CompleteMessage(int lMethodID, int lErrorCode) {
            parent.RaiseOnCompleteMessage(parent, new _DCommPointEvents_CompleteMessageEvent(lMethodID, lErrorCode));
        }
    }
}
