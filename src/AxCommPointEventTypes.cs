/*
 * Declares the delegate signatures and argument classes for the control's events. Each delegate
 * takes a sender plus one argument object whose class name matches the delegate's name without the
 * EventHandler suffix. Each argument class only stores its constructor's values in public fields,
 * with no checks or conversion.
 */
namespace AxCOMMPOINTLib {
    
    
    #region _DCommPointEvents Delegates
    
    /// <summary>
    /// Every delegate here has the same (sender, argument) shape, so one handler method cannot
    /// serve two events unless its second parameter is object.
    /// </summary>
    public delegate void _DCommPointEvents_StackerEmptyEventHandler(object sender, _DCommPointEvents_StackerEmptyEvent e);
    
    public delegate void _DCommPointEvents_StautsUpdateEventHandler(object sender, _DCommPointEvents_StautsUpdateEvent e);
    
    public delegate void _DCommPointEvents_HopperOnEventHandler(object sender, _DCommPointEvents_HopperOnEvent e);
    
    public delegate void _DCommPointEvents_CountEndEventHandler(object sender, _DCommPointEvents_CountEndEvent e);
    
    public delegate void _DCommPointEvents_AlarmEventHandler(object sender, _DCommPointEvents_AlarmEvent e);
    
    public delegate void _DCommPointEvents_LogReadProgressEventHandler(object sender, _DCommPointEvents_LogReadProgressEvent e);
    
    public delegate void _DCommPointEvents_CompleteMessageEventHandler(object sender, _DCommPointEvents_CompleteMessageEvent e);
    #endregion
    
    #region _DCommPointEvents EventArgs
    
    public class _DCommPointEvents_StackerEmptyEvent {
        
        /// <summary>
        /// Stored exactly as passed, with no range check. The field is public and writable, so one
        /// handler changing it changes what later handlers on the same event see.
        /// </summary>
        public short status;
        
        public _DCommPointEvents_StackerEmptyEvent(short status) {
            this.status = status;
        }
    }
    
    public class _DCommPointEvents_StautsUpdateEvent {
        
        public short status;
        
        public _DCommPointEvents_StautsUpdateEvent(short status) {
            this.status = status;
        }
    }
    
    public class _DCommPointEvents_HopperOnEvent {
        
        public short status;
        
        public _DCommPointEvents_HopperOnEvent(short status) {
            this.status = status;
        }
    }
    
    public class _DCommPointEvents_CountEndEvent {
        
        /// <summary>
        /// Unlike the neighbouring classes, this value is held in a field named state, not status.
        /// </summary>
        public short state;
        
        public _DCommPointEvents_CountEndEvent(short state) {
            this.state = state;
        }
    }
    
    public class _DCommPointEvents_AlarmEvent {
        
        public short error;
        
        public _DCommPointEvents_AlarmEvent(short error) {
            this.error = error;
        }
    }
    
    public class _DCommPointEvents_LogReadProgressEvent {
        
        /// <summary>
        /// The four counters are copied unchanged and unchecked, so a received value may exceed its
        /// total. A handler dividing lRecvCount by lTotalCount must handle a total of zero.
        /// </summary>
        public int lTotalCount;
        
        public int lRecvCount;
        
        public int lTotalSize;
        
        public int lRecvSize;
        
        public _DCommPointEvents_LogReadProgressEvent(int lTotalCount, int lRecvCount, int lTotalSize, int lRecvSize) {
            this.lTotalCount = lTotalCount;
            this.lRecvCount = lRecvCount;
            this.lTotalSize = lTotalSize;
            this.lRecvSize = lRecvSize;
        }
    }
    
    public class _DCommPointEvents_CompleteMessageEvent {
        
        /// <summary>
        /// Both values are stored as given, in the constructor's order: method ID first, then error
        /// code.
        /// </summary>
        public int lMethodID;
        
        public int lErrorCode;
        
        public _DCommPointEvents_CompleteMessageEvent(int lMethodID, int lErrorCode) {
            this.lMethodID = lMethodID;
            this.lErrorCode = lErrorCode;
        }
    }
    #endregion
}
