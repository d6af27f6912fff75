/*
 * Runs each library job through AxCommPoint against a CommPoint object written straight into the
 * control's private ocx field. An AxCommPointEventMulticaster is advised on that device so that
 * its callbacks come back as control events. xUnit builds a new instance per test, so every test
 * gets its own device, control, event log and temporary folder. Tests feed notes and tickets to
 * the device, then check return codes (0 where a call is expected to succeed, non-zero where it is
 * refused), the state out-parameter, count arrays and the exact sequence of logged events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using AxCOMMPOINTLib;
using COMMPOINTLib;
using Xunit;

/// <summary>
/// Each job of the library through AxCommPoint, with the CommPoint stand-in attached as the example
/// attaches it.
/// </summary>
public class CommPointJobTests : IDisposable {
    
    private readonly CommPoint device = new CommPoint();
    private readonly AxCommPoint control = new AxCommPoint();
    private readonly List<string> events = new List<string>();
    /// <summary>
    /// A new GUID-named folder per test instance keeps tests from sharing files.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    private int state;
    
    public CommPointJobTests() {
        // Setting the private field by reflection makes the control call into this device, so
        // members do not throw as they do on the unattached control in AxCommPointTests.
        typeof(AxCommPoint).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, device);
        // Registers the multicaster with the device so its callbacks reach the handlers subscribed
        // below and land in events.
        device.Advise(new AxCommPointEventMulticaster(control));
        control.StackerEmpty += (s, e) => events.Add("StackerEmpty " + e.status);
        control.StautsUpdate += (s, e) => events.Add("StautsUpdate " + e.status);
        control.CountEnd += (s, e) => events.Add("CountEnd " + e.state);
        control.Alarm += (s, e) => events.Add("Alarm " + e.error);
        control.LogReadProgress += (s, e) => events.Add("LogReadProgress " + e.lTotalCount + " " + e.lRecvCount + " " + e.lTotalSize + " " + e.lRecvSize);
        control.CompleteMessage += (s, e) => events.Add("CompleteMessage " + e.lMethodID + " " + e.lErrorCode);
        Directory.CreateDirectory(folder);
    }
    
    public void Dispose() {
        // The recursive delete also removes every file a test wrote into the folder.
        Directory.Delete(folder, true);
    }
    
    [Fact]
    public void PropertiesKeepWhatIsSet() {
        control.Baud = "19200";
        control.SubParity = "E";
        control.SimExeSW = true;
        control.DeviceModel = 3;
        Assert.Equal("19200", control.Baud);
        Assert.Equal("E", control.SubParity);
        Assert.True(control.SimExeSW);
        Assert.Equal(3, control.DeviceModel);
        Assert.Equal(33, control.DispPropaty());
    }
    
    [Fact]
    public void DeviceOpensOnANamedPortAndRefusesAHandleThatIsNotOpen() {
        // An empty port name yields handle 0. Named ports yield non-zero handles, and the main
        // device and the sub device get different handles.
        Assert.Equal(0, control.OpenDevice("", ref state));
        int handle = control.OpenDevice("COM1", ref state);
        int sub = control.OpenSubDevice("COM2", ref state);
        Assert.NotEqual(0, handle);
        Assert.NotEqual(handle, sub);
        Assert.Equal(0, control.StartTransaction(handle, ref state));
        Assert.Equal(CommPoint.StateTransaction, state);
        Assert.Equal(0, control.ResetDevice(handle, ref state));
        Assert.Equal(CommPoint.StateIdle, state);
        Assert.Equal(0, control.CloseSubDevice(sub, ref state));
        Assert.Equal(0, control.CloseDevice(handle, ref state));
        // Once CloseDevice has run, the handle is refused, including by a second close.
        Assert.NotEqual(0, control.StartTransaction(handle, ref state));
        Assert.NotEqual(0, control.CloseDevice(handle, ref state));
        // Across the whole sequence only two StautsUpdate events are logged, 2 then 0; opening,
        // closing and the refused calls add none.
        Assert.Equal(new[] { "StautsUpdate 2", "StautsUpdate 0" }, events);
    }
    
    [Fact]
    public void TransactionCountsNotesByGradeAndIsEndedOrCancelled() {
        // The order of this list fixes the index order of every count array: index 0 holds 1000
        // and index 1 holds 5000.
        control.CurrencyCashList = "1000,5000";
        int handle = control.OpenDevice("COM1", ref state);
        control.StartTransaction(handle, ref state);
        // Counting with nothing fed fails, and its last logged event is the hopper-empty alarm.
        Assert.NotEqual(0, control.StartCount(handle, ref state));
        Assert.Equal("Alarm " + CommPoint.AlarmHopperEmpty, events[events.Count - 1]);
        device.FeedNote(1000, NoteGrade.ATM);
        device.FeedNote(1000, NoteGrade.TLR);
        device.FeedNote(5000, NoteGrade.UNFIT);
        // The 2000 note is not in the cash list and appears in none of the count arrays below.
        device.FeedNote(2000, NoteGrade.ATM);
        Assert.Equal(1, control.IsHopperEmpty(handle, ref state));
        Assert.Equal(0, control.IsRejectEmpty(handle, ref state));
        Assert.Equal(0, control.StartCount(handle, ref state));
        // A successful count ends with StautsUpdate 1, StautsUpdate 2 and CountEnd 2 as its last
        // three events.
        Assert.Equal(new[] { "StautsUpdate 1", "StautsUpdate 2", "CountEnd 2" }, events.GetRange(events.Count - 3, 3));
        Assert.Equal(0, control.IsHopperEmpty(handle, ref state));
        Assert.Equal(1, control.IsRejectEmpty(handle, ref state));
        Assert.Equal(1, control.IsSuspectEmpty(handle, ref state));
        // Trace: ATM {1,0} from one 1000 note, TLR {1,0}, UNFIT {0,1} from the 5000 note, all
        // {2,1}. WithCorrect {2,0} equals ATM plus TLR, with the UNFIT note left out.
        object all = null, atm = null, tlr = null, unfit = null, correct = null, ended = null, kept = null;
        control.GetCounts(handle, ref all, ref state);
        control.GetCountsATM(handle, ref atm, ref state);
        control.GetCountsTLR(handle, ref tlr, ref state);
        control.GetCountsUNFIT(handle, ref unfit, ref state);
        control.GetCountsWithCorrect(handle, ref correct, ref state);
        Assert.Equal(new[] { 2, 1 }, (int[])all);
        Assert.Equal(new[] { 1, 0 }, (int[])atm);
        Assert.Equal(new[] { 1, 0 }, (int[])tlr);
        Assert.Equal(new[] { 0, 1 }, (int[])unfit);
        Assert.Equal(new[] { 2, 0 }, (int[])correct);
        // EndTransaction returns the totals {2,1} through ended and sets state to StateIdle.
        // GetEndTransCounts afterwards reports the same totals.
        Assert.Equal(0, control.EndTransaction(handle, ref ended, ref state));
        Assert.Equal(CommPoint.StateIdle, state);
        control.GetEndTransCounts(handle, ref kept, ref state);
        Assert.Equal(new[] { 2, 1 }, (int[])ended);
        Assert.Equal(new[] { 2, 1 }, (int[])kept);
        
        // In the second transaction one 5000 ATM note is counted and then cancelled. A second
        // cancel is refused, GetCancelCounts reports {0,1}, and the current counts return to
        // {0,0}.
        control.StartTransaction(handle, ref state);
        device.FeedNote(5000, NoteGrade.ATM);
        control.StartCount(handle, ref state);
        Assert.Equal(0, control.CancelTransaction(handle, ref state));
        Assert.NotEqual(0, control.CancelTransaction(handle, ref state));
        object dropped = null;
        control.GetCancelCounts(handle, ref dropped, ref state);
        control.GetCounts(handle, ref all, ref state);
        Assert.Equal(new[] { 0, 1 }, (int[])dropped);
        Assert.Equal(new[] { 0, 0 }, (int[])all);
    }
    
    [Fact]
    public void CountingStopsAtAFullBatchUntilTheStackersAreCleared() {
        control.CurrencyCashList = "1000,5000";
        int handle = control.OpenDevice("COM1", ref state);
        // Batch sizes are given per denomination index: 2 for 1000 and 0 for 5000.
        Assert.Equal(0, control.SetBatchSize(handle, new[] { 2, 0 }, ref state));
        for (int i = 0; i < 3; i++) {
            device.FeedNote(1000, NoteGrade.ATM);
        }
        device.FeedNote(5000, NoteGrade.ATM);
        // Trace: three 1000 notes and one 5000 note are fed, but counting stops at {2,0}. The 5000
        // note is not counted either, and the remaining batch for 1000 is 0.
        control.StartCount(handle, ref state);
        object counts = null, denominations = null, kinds = null;
        control.GetCounts(handle, ref counts, ref state);
        Assert.Equal(new[] { 2, 0 }, (int[])counts);
        control.GetRemainBatch(handle, ref counts, ref denominations, ref kinds, ref state);
        Assert.Equal(new[] { 0 }, (int[])counts);
        Assert.Equal(new[] { 1000 }, (int[])denominations);
        int remain = -1;
        control.GetRemainStacker(handle, ref remain, ref state);
        Assert.Equal(0, remain);
        
        // ClearBatch logs StackerEmpty 1. The next count continues from the earlier totals,
        // reaching {3,1} with 1 remaining in the stacker.
        Assert.Equal(0, control.ClearBatch(handle, ref state));
        Assert.Equal("StackerEmpty 1", events[events.Count - 1]);
        control.StartCount(handle, ref state);
        control.GetCounts(handle, ref counts, ref state);
        Assert.Equal(new[] { 3, 1 }, (int[])counts);
        control.GetRemainStacker(handle, ref remain, ref state);
        Assert.Equal(1, remain);
        
        // Two stacker configs are reported; config 2 is refused and config 1 is accepted. After
        // that, the remaining batch lists two entries, counts {1,2}, with kinds ATM and TLR.
        Assert.Equal(2, control.GetStackerConfigs(handle, ref state));
        Assert.NotEqual(0, control.SetStackerConfig(handle, 2, ref state));
        Assert.Equal(0, control.SetStackerConfig(handle, 1, ref state));
        control.GetRemainBatch(handle, ref counts, ref denominations, ref kinds, ref state);
        Assert.Equal(new[] { 1, 2 }, (int[])counts);
        Assert.Equal(new[] { (int)NoteGrade.ATM, (int)NoteGrade.TLR }, (int[])kinds);
    }
    
    [Fact]
    public void CurrencyIsSetOnlyFromTheListedCodes() {
        // A currency code is accepted only if it is in this list. CurrencyUpdate is refused until
        // a code has been set.
        control.CurrencyCodeList = "JPY,USD";
        int handle = control.OpenDevice("COM1", ref state);
        Assert.NotEqual(0, control.CurrencyUpdate(handle, ref state));
        Assert.NotEqual(0, control.SetCurrencyCode(handle, "EUR", ref state));
        // The rejected EUR leaves CurrencyCode null instead of storing it.
        Assert.Null(control.CurrencyCode);
        Assert.Equal(0, control.SetCurrencyCode(handle, "USD", ref state));
        Assert.Equal("USD", control.CurrencyCode);
        Assert.Equal(0, control.CurrencyUpdate(handle, ref state));
    }
    
    [Fact]
    public void DataFilesAreListedAndALogIsReadWithProgressEvents() {
        // Line byte counts are 8, 7 and 8, a total of 23. The first read therefore reports
        // received sizes 8, 15 and 23 for counts 1 to 3.
        File.WriteAllLines(Path.Combine(folder, "a.log"), new[] { "OK start", "ERR jam", "ERR full" });
        File.WriteAllText(Path.Combine(folder, "b.dat"), "");
        control.FileAddress = folder;
        int handle = control.OpenDevice("COM1", ref state);
        Assert.Equal(0, control.StartFileSearch(handle, 0, ref state));
        int count = 0;
        string name = null, date = null;
        control.GetDataFileCounts(handle, 0, ref count, ref state);
        Assert.Equal(2, count);
        // With two files found, index 1 names b.dat and index 2 is past the end, so it is refused.
        Assert.Equal(0, control.GetDataFileInfomation(handle, 0, 1, ref name, ref date, ref state));
        Assert.Equal("b.dat", name);
        Assert.NotEqual(0, control.GetDataFileInfomation(handle, 0, 2, ref name, ref date, ref state));
        
        Assert.Equal(0, control.StartLogRead(handle, "a.log", 0, ref state));
        // Repeating the read of the same file logs only CompleteMessage 1 0, with no progress
        // events. ResetLogRead logs nothing.
        control.StartLogRead(handle, "a.log", 0, ref state);
        control.ResetLogRead(handle, ref state);
        // Given a full path and the pattern ^ERR, only the two ERR lines are read, 7 + 8 = 15
        // bytes. The CompleteMessage method id is 2 here, against 1 for StartLogRead.
        control.StartLogReadByFile(handle, Path.Combine(folder, "a.log"), "^ERR", 0, ref state);
        // The missing file is refused and adds nothing to the log.
        Assert.NotEqual(0, control.StartLogRead(handle, "missing.log", 0, ref state));
        Assert.Equal(new[] {
            "LogReadProgress 3 1 23 8", "LogReadProgress 3 2 23 15", "LogReadProgress 3 3 23 23", "CompleteMessage 1 0",
            "CompleteMessage 1 0",
            "LogReadProgress 2 1 15 7", "LogReadProgress 2 2 15 15", "CompleteMessage 2 0" }, events);
    }
    
    [Fact]
    public void TicketsAreCountedWithTheNotesAndUsableByBarCodeLength() {
        control.CurrencyCashList = "1000";
        // Ticket usability follows this length: "123456" has 6 characters and gets available 1,
        // while "12345" has 5 and gets 0.
        control.BarCodeLength = "6";
        int handle = control.OpenDevice("COM1", ref state);
        device.FeedTicket("123456");
        device.FeedNote(1000, NoteGrade.ATM);
        device.FeedTicket("12345");
        control.StartCount(handle, ref state);
        Assert.Equal(2, control.GetTicketCount());
        short available = -1;
        int serial = 0;
        string barCode = null;
        Assert.True(control.GetTicketInfo(0, ref available, ref serial, ref barCode));
        Assert.Equal(new object[] { (short)1, 1, "123456" }, new object[] { available, serial, barCode });
        Assert.True(control.GetTicketInfo(1, ref available, ref serial, ref barCode));
        // Serials follow the order tickets are fed, 1 then 2; the note fed between them takes no
        // serial. The notes' count {1} includes only the note.
        Assert.Equal(new object[] { (short)0, 2, "12345" }, new object[] { available, serial, barCode });
        Assert.False(control.GetTicketInfo(2, ref available, ref serial, ref barCode));
        object counts = null;
        control.GetCounts(handle, ref counts, ref state);
        Assert.Equal(new[] { 1 }, (int[])counts);
    }
    
    [Fact]
    public void SettingsFileIsReadIntoTheProperties() {
        string file = Path.Combine(folder, "settings.ini");
        // A missing file is refused. After the file is written, each key=value line sets the
        // matching property, and GetSettingData returns the raw lines.
        Assert.NotEqual(0, control.InitialFileRead(file));
        File.WriteAllLines(file, new[] { "Baud=38400", "SimExeSW=True", "DeviceModel=7" });
        Assert.Equal(0, control.InitialFileRead(file));
        Assert.Equal("38400", control.Baud);
        Assert.True(control.SimExeSW);
        Assert.Equal(7, control.DeviceModel);
        int handle = control.OpenDevice("COM1", ref state);
        object read = null;
        control.GetSettingData(handle, ref read, ref state);
        Assert.Equal(new[] { "Baud=38400", "SimExeSW=True", "DeviceModel=7" }, (string[])read);
        File.WriteAllLines(file, new[] { "Speed=1" });
        // A file whose only key, Speed, is not a known property is refused.
        Assert.NotEqual(0, control.InitialFileRead(file));
    }
}
