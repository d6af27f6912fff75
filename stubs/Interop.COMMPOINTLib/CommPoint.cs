// Stands in for the CommPoint ActiveX control and the banknote counter that it drives over a serial
// port; neither is on this machine. It answers every _DCommPoint call from what it was given:
// values set, handles it handed out, notes and tickets fed, files it reads. Beside the interface it
// has only Advise, which connects an event sink as the control's connection point does, and
// FeedNote and FeedTicket, which put into the hopper what a person puts there at the machine.
namespace COMMPOINTLib {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    
    
    /// <summary>
    /// A note's grade: fit for an ATM, fit for a teller only, or unfit.
    /// </summary>
    public enum NoteGrade {
        ATM = 1,
        TLR = 2,
        UNFIT = 3,
    }
    
    /// <summary>
    /// Results are 0 for success and Failure otherwise, except for the members that give a handle
    /// or a number. Counts come in arrays that follow the denominations listed in CurrencyCashList.
    /// </summary>
    public class CommPoint : _DCommPoint {
        
        public const int Failure = -1;
        
        public const int StateIdle = 0;
        
        public const int StateCounting = 1;
        
        public const int StateTransaction = 2;
        
        /// <summary>
        /// The Alarm error raised by StartCount when the hopper is empty.
        /// </summary>
        public const short AlarmHopperEmpty = 1;
        
        /// <summary>
        /// The lMethodID of CompleteMessage for each method that reports its end with it.
        /// </summary>
        public const int MethodStartLogRead = 1;
        
        public const int MethodStartLogReadByFile = 2;
        
        /// <summary>
        /// Stacker configuration 0 stacks fit notes by denomination (batch kind 0); configuration 1
        /// stacks them by denomination and grade (batch kind ATM or TLR).
        /// </summary>
        private const int StackerConfigCount = 2;
        
        private class Item {
            public int Denomination;
            public NoteGrade Grade;
            public string BarCode;
            public int SerialNumber;
        }
        
        private _DCommPointEvents sink;
        private readonly HashSet<int> handles = new HashSet<int>();
        private int lastHandle;
        private int state = StateIdle;
        private int countingFrom;
        private readonly Queue<Item> hopper = new Queue<Item>();
        private readonly List<Item> counted = new List<Item>();
        private readonly List<Item> stacked = new List<Item>();
        private int lastTicketSerial;
        private int[] endCounts = new int[0];
        private int[] cancelCounts = new int[0];
        private int[] batchSizes = new int[0];
        private int stackerConfig;
        private string[] dataFiles = new string[0];
        private readonly Dictionary<string, int> logPositions = new Dictionary<string, int>();
        private readonly List<string> settings = new List<string>();
        
        public string CurrencyCode { get; set; }
        public string CurrencyCodeList { get; set; }
        public string CurrencyCashList { get; set; }
        public string DepositCounts { get; set; }
        public int DepositStatus { get; set; }
        public int FullStatus { get; set; }
        public string FullStackerNumber { get; set; }
        public int BatchStatus { get; set; }
        public string BatchStackerNumber { get; set; }
        public int StackerStatus { get; set; }
        public string StackerStatusNumber { get; set; }
        public int HopperStatus { get; set; }
        public int RejectStackerStatus { get; set; }
        public int DeviceModel { get; set; }
        public int SetEvent { get; set; }
        public string DepositCountsATM { get; set; }
        public string DepositCountsTLR { get; set; }
        public string DepositCountsUNFIT { get; set; }
        public string FileAddress { get; set; }
        public bool SimExeSW { get; set; }
        public string Baud { get; set; }
        public string DataBit { get; set; }
        public string Parity { get; set; }
        public string StopBit { get; set; }
        public string FlowControl { get; set; }
        public string SubBaud { get; set; }
        public string SubDataBit { get; set; }
        public string SubParity { get; set; }
        public string SubStopBit { get; set; }
        public string SubFlowControl { get; set; }
        public string BarCodeLength { get; set; }
        public string RemainStackerNumber { get; set; }
        public bool SendResetInCloseDevice { get; set; }
        
        /// <summary>
        /// Connects the sink that receives the control's events.
        /// </summary>
        public void Advise(_DCommPointEvents sink) {
            // Only one sink is kept, and a second Advise replaces the first with no cookie
            // returned, whereas IConnectionPoint.Advise keeps each advised sink and returns a
            // cookie for Unadvise.
            this.sink = sink;
        }
        
        public void FeedNote(int denomination, NoteGrade grade) {
            Feed(new Item { Denomination = denomination, Grade = grade });
        }
        
        public void FeedTicket(string barCode) {
            Feed(new Item { BarCode = barCode });
        }
        
        private void Feed(Item item) {
            hopper.Enqueue(item);
            Fire(s => s.HopperOn((short)hopper.Count));
        }
        
        private void Fire(Action<_DCommPointEvents> raise) {
            if (sink != null) {
                raise(sink);
            }
        }
        
        private void SetState(int value) {
            if (state != value) {
                state = value;
                Fire(s => s.StautsUpdate((short)value));
            }
        }
        
        /// <summary>
        /// Sets lpMachineState to the machine's state and tells whether lHandle is not open.
        /// </summary>
        private bool NotOpen(int lHandle, ref int lpMachineState) {
            lpMachineState = state;
            return !handles.Contains(lHandle);
        }
        
        private static string[] List(string commaSeparated) {
            return (commaSeparated ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
        }
        
        private int[] Denominations() {
            return List(CurrencyCashList).Select(int.Parse).ToArray();
        }
        
        private int Count(Func<Item, bool> which, ref object lpsaryDnmCount) {
            lpsaryDnmCount = CountsBy(which);
            return 0;
        }
        
        private int[] CountsBy(Func<Item, bool> which) {
            return Denominations().Select(d => counted.Count(i => i.BarCode == null && i.Denomination == d && which(i))).ToArray();
        }
        
        private int Kind(Item item) {
            return stackerConfig == 0 ? 0 : (int)item.Grade;
        }
        
        /// <summary>
        /// Each batch with a size: what is left to fill it, its denomination and its kind.
        /// </summary>
        private IEnumerable<int[]> Batches() {
            int[] denominations = Denominations();
            int[] kinds = stackerConfig == 0 ? new[] { 0 } : new[] { (int)NoteGrade.ATM, (int)NoteGrade.TLR };
            for (int d = 0; d < denominations.Length && d < batchSizes.Length; d++) {
                if (batchSizes[d] > 0) {
                    foreach (int kind in kinds) {
                        yield return new[] { batchSizes[d] - stacked.Count(i => i.Denomination == denominations[d] && Kind(i) == kind), denominations[d], kind };
                    }
                }
            }
        }
        
        public int OpenDevice(string bsCommPort, ref int lpMachineState) {
            lpMachineState = state;
            if (string.IsNullOrEmpty(bsCommPort)) {
                return 0;
            }
            handles.Add(++lastHandle);
            return lastHandle;
        }
        
        public int OpenSubDevice(string bsCommPort, ref int lpMachineState) {
            return OpenDevice(bsCommPort, ref lpMachineState);
        }
        
        public int CloseDevice(int lHandle, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            handles.Remove(lHandle);
            SetState(StateIdle);
            lpMachineState = state;
            return 0;
        }
        
        public int CloseSubDevice(int lHandle, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            handles.Remove(lHandle);
            return 0;
        }
        
        public int ResetDevice(int lHandle, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            SetState(StateIdle);
            lpMachineState = state;
            return 0;
        }
        
        public int StartTransaction(int lHandle, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            counted.Clear();
            SetState(StateTransaction);
            lpMachineState = state;
            return 0;
        }
        
        public int EndTransaction(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState) || state != StateTransaction) {
                return Failure;
            }
            endCounts = CountsBy(i => true);
            lpsaryDnmCount = endCounts;
            SetState(StateIdle);
            lpMachineState = state;
            return 0;
        }
        
        public int CancelTransaction(int lHandle, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState) || state != StateTransaction) {
                return Failure;
            }
            cancelCounts = CountsBy(i => true);
            counted.Clear();
            SetState(StateIdle);
            lpMachineState = state;
            return 0;
        }
        
        public int GetEndTransCounts(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            lpsaryDnmCount = endCounts;
            return 0;
        }
        
        public int GetCancelCounts(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            lpsaryDnmCount = cancelCounts;
            return 0;
        }
        
        /// <summary>
        /// Counts the hopper in order until it is empty or the next note's batch is full. Fit notes
        /// of a listed denomination go to its batch; unfit ones to the reject stacker; notes of a
        /// denomination not listed to the suspect stacker.
        /// </summary>
        public int StartCount(int lHandle, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            if (hopper.Count == 0) {
                Fire(s => s.Alarm(AlarmHopperEmpty));
                return Failure;
            }
            countingFrom = state;
            SetState(StateCounting);
            int[] denominations = Denominations();
            while (hopper.Count > 0 && state == StateCounting) {
                Item item = hopper.Peek();
                bool stacks = item.BarCode == null && item.Grade != NoteGrade.UNFIT && denominations.Contains(item.Denomination);
                if (stacks && Batches().Any(b => b[0] <= 0 && b[1] == item.Denomination && b[2] == Kind(item))) {
                    break;
                }
                hopper.Dequeue();
                counted.Add(item);
                if (item.BarCode != null) {
                    item.SerialNumber = ++lastTicketSerial;
                }
                if (stacks) {
                    stacked.Add(item);
                }
            }
            if (state == StateCounting) {
                SetState(countingFrom);
            }
            lpMachineState = state;
            Fire(s => s.CountEnd((short)state));
            return 0;
        }
        
        public int StopCount(int lHandle, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState) || state != StateCounting) {
                return Failure;
            }
            SetState(countingFrom);
            lpMachineState = state;
            return 0;
        }
        
        public int GetCountingState(int lHandle, ref int lpMachineState) {
            return NotOpen(lHandle, ref lpMachineState) ? Failure : 0;
        }
        
        /// <summary>
        /// The Is*Empty calls give 0 when empty and 1 when not.
        /// </summary>
        public int IsHopperEmpty(int lHandle, ref int lpMachineState) {
            return NotOpen(lHandle, ref lpMachineState) ? Failure : hopper.Count == 0 ? 0 : 1;
        }
        
        public int IsRejectEmpty(int lHandle, ref int lpMachineState) {
            return NotOpen(lHandle, ref lpMachineState) ? Failure : counted.Any(i => i.BarCode == null && i.Grade == NoteGrade.UNFIT) ? 1 : 0;
        }
        
        public int IsSuspectEmpty(int lHandle, ref int lpMachineState) {
            int[] denominations = Denominations();
            return NotOpen(lHandle, ref lpMachineState) ? Failure : counted.Any(i => i.BarCode == null && !denominations.Contains(i.Denomination)) ? 1 : 0;
        }
        
        public int GetCounts(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) {
            return NotOpen(lHandle, ref lpMachineState) ? Failure : Count(i => true, ref lpsaryDnmCount);
        }
        
        public int GetCountsATM(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) {
            return NotOpen(lHandle, ref lpMachineState) ? Failure : Count(i => i.Grade == NoteGrade.ATM, ref lpsaryDnmCount);
        }
        
        public int GetCountsTLR(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) {
            return NotOpen(lHandle, ref lpMachineState) ? Failure : Count(i => i.Grade == NoteGrade.TLR, ref lpsaryDnmCount);
        }
        
        public int GetCountsUNFIT(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) {
            return NotOpen(lHandle, ref lpMachineState) ? Failure : Count(i => i.Grade == NoteGrade.UNFIT, ref lpsaryDnmCount);
        }
        
        /// <summary>
        /// The counts corrected for the notes that were rejected: fit notes only.
        /// </summary>
        public int GetCountsWithCorrect(int lHandle, ref object lpsaryDnmCount, ref int lpMachineState) {
            return NotOpen(lHandle, ref lpMachineState) ? Failure : Count(i => i.Grade != NoteGrade.UNFIT, ref lpsaryDnmCount);
        }
        
        /// <summary>
        /// Takes an int array of batch sizes, one for each denomination in CurrencyCashList; 0 sets
        /// no batch.
        /// </summary>
        public int SetBatchSize(int lHandle, object lsaryBatchNum, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState) || !(lsaryBatchNum is int[])) {
                return Failure;
            }
            batchSizes = (int[])lsaryBatchNum;
            return 0;
        }
        
        public int GetRemainBatch(int lHandle, ref object lpsaryDnmCount, ref object lpsaryDenomi, ref object lpsaryBillKind, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            int[][] batches = Batches().ToArray();
            lpsaryDnmCount = batches.Select(b => b[0]).ToArray();
            lpsaryDenomi = batches.Select(b => b[1]).ToArray();
            lpsaryBillKind = batches.Select(b => b[2]).ToArray();
            return 0;
        }
        
        public int GetRemainStacker(int lHandle, ref int lpRemainStacker, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            lpRemainStacker = Batches().Count(b => b[0] > 0);
            return 0;
        }
        
        /// <summary>
        /// Empties the stackers; StackerEmpty gives how many held notes.
        /// </summary>
        public int ClearBatch(int lHandle, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            int emptied = stacked.Select(i => i.Denomination + "/" + Kind(i)).Distinct().Count();
            stacked.Clear();
            Fire(s => s.StackerEmpty((short)emptied));
            return 0;
        }
        
        public int GetStackerConfigs(int lHandle, ref int lpMachineState) {
            return NotOpen(lHandle, ref lpMachineState) ? Failure : StackerConfigCount;
        }
        
        public int SetStackerConfig(int lHandle, int lConfigNo, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState) || lConfigNo < 0 || lConfigNo >= StackerConfigCount) {
                return Failure;
            }
            stackerConfig = lConfigNo;
            return 0;
        }
        
        public int SetCurrencyCode(int lHandle, string strCurrencyCode, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState) || !List(CurrencyCodeList).Contains(strCurrencyCode)) {
                return Failure;
            }
            CurrencyCode = strCurrencyCode;
            return 0;
        }
        
        public int CurrencyUpdate(int lHandle, ref int lpMachineState) {
            return NotOpen(lHandle, ref lpMachineState) || !List(CurrencyCodeList).Contains(CurrencyCode) ? Failure : 0;
        }
        
        /// <summary>
        /// Lists the files in the folder FileAddress names. The stand-in keeps no file types, so
        /// lType is not used here nor in the calls that read the list.
        /// </summary>
        public int StartFileSearch(int lHandle, int lType, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState) || !Directory.Exists(FileAddress)) {
                return Failure;
            }
            dataFiles = Directory.GetFiles(FileAddress).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            return 0;
        }
        
        public int GetDataFileCounts(int lHandle, int lType, ref int lCount, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            lCount = dataFiles.Length;
            return 0;
        }
        
        public int GetDataFileInfomation(int lHandle, int lType, int lFileNo, ref string strFileName, ref string strFileDate, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState) || lFileNo < 0 || lFileNo >= dataFiles.Length) {
                return Failure;
            }
            strFileName = Path.GetFileName(dataFiles[lFileNo]);
            strFileDate = File.GetLastWriteTime(dataFiles[lFileNo]).ToString("yyyy-MM-dd HH:mm:ss");
            return 0;
        }
        
        /// <summary>
        /// Reads a file in the FileAddress folder line by line from where the last read of it
        /// stopped. tevent is not used by the stand-in.
        /// </summary>
        public int StartLogRead(int lHandle, string logname, int tevent, ref int lpMachineState) {
            return NotOpen(lHandle, ref lpMachineState) ? Failure : ReadLog(logname, null, MethodStartLogRead);
        }
        
        public int StartLogReadByFile(int lHandle, string filename, string pattern, int tevent, ref int lpMachineState) {
            return NotOpen(lHandle, ref lpMachineState) ? Failure : ReadLog(filename, pattern, MethodStartLogReadByFile);
        }
        
        private int ReadLog(string filename, string pattern, int methodId) {
            string path = Path.Combine(FileAddress ?? "", filename);
            if (!File.Exists(path)) {
                return Failure;
            }
            int[] sizes = File.ReadAllLines(path).Where(l => pattern == null || Regex.IsMatch(l, pattern)).Select(l => Encoding.UTF8.GetByteCount(l)).ToArray();
            string key = path + "\n" + pattern;
            int position;
            logPositions.TryGetValue(key, out position);
            int received = sizes.Take(position).Sum();
            for (int record = position; record < sizes.Length; record++) {
                received += sizes[record];
                Fire(s => s.LogReadProgress(sizes.Length, record + 1, sizes.Sum(), received));
            }
            logPositions[key] = sizes.Length;
            Fire(s => s.CompleteMessage(methodId, 0));
            return 0;
        }
        
        public int ResetLogRead(int lHandle, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            logPositions.Clear();
            return 0;
        }
        
        public int GetTicketCount() {
            return counted.Count(i => i.BarCode != null);
        }
        
        /// <summary>
        /// A ticket is usable when its barcode's length is BarCodeLength.
        /// </summary>
        public bool GetTicketInfo(int lIndex, ref short sAvailable, ref int lSerialNumber, ref string bstrBarCode) {
            Item[] tickets = counted.Where(i => i.BarCode != null).ToArray();
            if (lIndex < 0 || lIndex >= tickets.Length) {
                return false;
            }
            sAvailable = (short)(tickets[lIndex].BarCode.Length.ToString() == BarCodeLength ? 1 : 0);
            lSerialNumber = tickets[lIndex].SerialNumber;
            bstrBarCode = tickets[lIndex].BarCode;
            return true;
        }
        
        /// <summary>
        /// Reads name=value lines into the properties of those names; a name that is no property
        /// fails the read there.
        /// </summary>
        public int InitialFileRead(string pstrFileAddress) {
            if (!File.Exists(pstrFileAddress)) {
                return Failure;
            }
            settings.Clear();
            foreach (string line in File.ReadAllLines(pstrFileAddress).Where(l => l.Contains("="))) {
                string name = line.Substring(0, line.IndexOf('=')).Trim();
                string value = line.Substring(line.IndexOf('=') + 1).Trim();
                System.Reflection.PropertyInfo property = typeof(_DCommPoint).GetProperty(name);
                if (property == null) {
                    return Failure;
                }
                property.SetValue(this, Convert.ChangeType(value, property.PropertyType));
                settings.Add(name + "=" + value);
            }
            return 0;
        }
        
        public int GetSettingData(int lHandle, ref object lpsaryMachineSetting, ref int lpMachineState) {
            if (NotOpen(lHandle, ref lpMachineState)) {
                return Failure;
            }
            lpsaryMachineSetting = settings.ToArray();
            return 0;
        }
        
        public int DispPropaty() {
            System.Reflection.PropertyInfo[] properties = typeof(_DCommPoint).GetProperties();
            foreach (System.Reflection.PropertyInfo property in properties) {
                Console.WriteLine(property.Name + "=" + property.GetValue(this));
            }
            return properties.Length;
        }
        
        /// <summary>
        /// Writes a console line where an MFC-style ActiveX control's AboutBox shows a modal about
        /// dialog.
        /// </summary>
        public void AboutBox() {
            Console.WriteLine("CommPoint stand-in: AboutBox asked to show the control's about box");
        }
        
        public void DoClick() {
            Console.WriteLine("CommPoint stand-in: DoClick asked to click the control");
        }
    }
}
