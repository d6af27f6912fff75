// Stands in for Interop.COMMPOINTLib.dll, the interop assembly that Windows generates from the
// CommPoint ActiveX control's type library. It holds the control's two interfaces with exactly the
// members that AxCommPoint and AxCommPointEventMulticaster use.
namespace COMMPOINTLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The control's dispatch interface, which AxCommPoint forwards every property and method to.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DCommPoint {
        
        [DispId(1)]
        string CurrencyCode { get; set; }
        [DispId(2)]
        string CurrencyCodeList { get; set; }
        [DispId(3)]
        string CurrencyCashList { get; set; }
        [DispId(4)]
        string DepositCounts { get; set; }
        [DispId(5)]
        int DepositStatus { get; set; }
        [DispId(6)]
        int FullStatus { get; set; }
        [DispId(7)]
        string FullStackerNumber { get; set; }
        [DispId(8)]
        int BatchStatus { get; set; }
        [DispId(9)]
        string BatchStackerNumber { get; set; }
        [DispId(10)]
        int StackerStatus { get; set; }
        [DispId(11)]
        string StackerStatusNumber { get; set; }
        [DispId(12)]
        int HopperStatus { get; set; }
        [DispId(13)]
        int RejectStackerStatus { get; set; }
        [DispId(14)]
        int DeviceModel { get; set; }
        [DispId(15)]
        int SetEvent { get; set; }
        [DispId(16)]
        string DepositCountsATM { get; set; }
        [DispId(17)]
        string DepositCountsTLR { get; set; }
        [DispId(18)]
        string DepositCountsUNFIT { get; set; }
        [DispId(19)]
        string FileAddress { get; set; }
        [DispId(20)]
        bool SimExeSW { get; set; }
        [DispId(21)]
        string Baud { get; set; }
        [DispId(22)]
        string DataBit { get; set; }
        [DispId(23)]
        string Parity { get; set; }
        [DispId(24)]
        string StopBit { get; set; }
        [DispId(25)]
        string FlowControl { get; set; }
        [DispId(26)]
        string SubBaud { get; set; }
        [DispId(27)]
        string SubDataBit { get; set; }
        [DispId(28)]
        string SubParity { get; set; }
        [DispId(29)]
        string SubStopBit { get; set; }
        [DispId(30)]
        string SubFlowControl { get; set; }
        [DispId(31)]
        string BarCodeLength { get; set; }
        [DispId(32)]
        string RemainStackerNumber { get; set; }
        [DispId(33)]
        bool SendResetInCloseDevice { get; set; }
        /// <summary>
        /// The methods carry no DispId attribute, unlike an interface generated by the type library
        /// importer, where every dispinterface member has one; the interfaces here also lack the
        /// Guid that the importer puts on each.
        /// </summary>
        int GetCountsUNFIT(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState);
        int GetRemainBatch(int lHandle, ref object lpsaryDnmCount, ref object lpsaryDenomi, ref object lpsaryBillKind, ref int lpMachineState);
        int GetRemainStacker(int lHandle, ref int lpRemainStacker, ref int lpMachineState);
        int ClearBatch(int lHandle, ref int lpMachineState);
        void AboutBox();
        int StartLogRead(int lHandle, string logname, int tevent, ref int lpMachineState);
        int StartLogReadByFile(int lHandle, string filename, string pattern, int tevent, ref int lpMachineState);
        int SetCurrencyCode(int lHandle, string strCurrencyCode, ref int lpMachineState);
        int GetDataFileCounts(int lHandle, int lType, ref int lCount, ref int lpMachineState);
        int GetDataFileInfomation(int lHandle, int lType, int lFileNo, ref string strFileName, ref string strFileDate, ref int lpMachineState);
        int ResetLogRead(int lHandle, ref int lpMachineState);
        int StartFileSearch(int lHandle, int lType, ref int lpMachineState);
        int OpenDevice(string bsCommPort, ref int lpMachineState);
        int CloseDevice(int lHandle, ref int lpMachineState);
        int StartTransaction(int lHandle, ref int lpMachineState);
        int DispPropaty();
        int GetStackerConfigs(int lHandle, ref int lpMachineState);
        int SetStackerConfig(int lHandle, int lConfigNo, ref int lpMachineState);
        int SetBatchSize(int lHandle, object lsaryBatchNum, ref int lpMachineState);
        int GetCounts(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState);
        int EndTransaction(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState);
        int CancelTransaction(int lHandle, ref int lpMachineState);
        int GetEndTransCounts(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState);
        int GetCancelCounts(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState);
        int StopCount(int lHandle, ref int lpMachineState);
        int StartCount(int lHandle, ref int lpMachineState);
        int IsHopperEmpty(int lHandle, ref int lpMachineState);
        int IsSuspectEmpty(int lHandle, ref int lpMachineState);
        int IsRejectEmpty(int lHandle, ref int lpMachineState);
        int GetCountingState(int lHandle, ref int lpMachineState);
        void DoClick();
        int CurrencyUpdate(int lHandle, ref int lpMachineState);
        int OpenSubDevice(string bsCommPort, ref int lpMachineState);
        int CloseSubDevice(int lHandle, ref int lpMachineState);
        int ResetDevice(int lHandle, ref int lpMachineState);
        int GetTicketCount();
        bool GetTicketInfo(int lIndex, ref short sAvailable, ref int lSerialNumber, ref string bstrBarCode);
        int InitialFileRead(string pstrFileAddress);
        int GetCountsWithCorrect(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState);
        int GetSettingData(int lHandle, ref object lpsaryMachineSetting, ref int lpMachineState);
        int GetCountsATM(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState);
        int GetCountsTLR(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState);
    }
    
    /// <summary>
    /// The control's event interface, implemented by AxCommPointEventMulticaster.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DCommPointEvents {
        
        /// <summary>
        /// As with the methods of _DCommPoint, these event members have no DispId, while the
        /// importer gives one to each member of the source dispinterface.
        /// </summary>
        void StackerEmpty(short status);
        void StautsUpdate(short status);
        void HopperOn(short status);
        void CountEnd(short state);
        void DblClick();
        void Alarm(short error);
        void LogReadProgress(int lTotalCount, int lRecvCount, int lTotalSize, int lRecvSize);
        void CompleteMessage(int lMethodID, int lErrorCode);
    }
}
