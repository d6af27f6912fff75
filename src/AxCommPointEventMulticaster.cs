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
            _DCommPointEvents_StackerEmptyEvent e = new _DCommPointEvents_StackerEmptyEvent(status);
            // The wrapper itself is passed as sender, so handlers attached to AxCommPoint see that
            // control rather than this multicaster.
            parent.RaiseOnStackerEmpty(parent, e);
        }
        
        /// <summary>
        ///Delegates the StautsUpdate event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void StautsUpdate(short status) {
            // StautsUpdate must keep this spelling. These public methods implement the
            // _DCommPointEvents members, and a rename would stop it matching the interface.
            _DCommPointEvents_StautsUpdateEvent e = new _DCommPointEvents_StautsUpdateEvent(status);
            parent.RaiseOnStautsUpdate(parent, e);
        }
        
        /// <summary>
        ///Delegates the HopperOn event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void HopperOn(short status) {
            _DCommPointEvents_HopperOnEvent e = new _DCommPointEvents_HopperOnEvent(status);
            parent.RaiseOnHopperOn(parent, e);
        }
        
        /// <summary>
        ///Delegates the CountEnd event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void CountEnd(short state) {
            _DCommPointEvents_CountEndEvent e = new _DCommPointEvents_CountEndEvent(state);
            parent.RaiseOnCountEnd(parent, e);
        }
        
        /// <summary>
        ///Delegates the DblClick event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void DblClick() {
            // DblClick carries no data, so a fresh empty EventArgs is passed on each call.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnDblClick(parent, e);
        }
        
        /// <summary>
        ///Delegates the Alarm event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void Alarm(short error) {
            _DCommPointEvents_AlarmEvent e = new _DCommPointEvents_AlarmEvent(error);
            parent.RaiseOnAlarm(parent, e);
        }
        
        /// <summary>
        ///Delegates the LogReadProgress event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void LogReadProgress(int lTotalCount, int lRecvCount, int lTotalSize, int lRecvSize) {
            // All four values go through unchanged and in the order received. No percentage or
            // total is computed here.
            _DCommPointEvents_LogReadProgressEvent e = new _DCommPointEvents_LogReadProgressEvent(lTotalCount, lRecvCount, lTotalSize, lRecvSize);
            parent.RaiseOnLogReadProgress(parent, e);
        }
        
        /// <summary>
        ///Delegates the CompleteMessage event from the hosted control to AxCommPoint.
        ///</summary>
        public virtual void CompleteMessage(int lMethodID, int lErrorCode) {
            _DCommPointEvents_CompleteMessageEvent e = new _DCommPointEvents_CompleteMessageEvent(lMethodID, lErrorCode);
            parent.RaiseOnCompleteMessage(parent, e);
        }
    }
}
