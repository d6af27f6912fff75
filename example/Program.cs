// Counts banknotes through AxCommPoint, with the CommPoint stand-in of stubs/ as the control and
// its note counter, and prints the counts by denomination and each event of the control.
// Usage: CommPointExample.exe PORT NOTE...   where NOTE is DENOMINATION or DENOMINATION:GRADE
// (GRADE: ATM, TLR or UNFIT; ATM when left out), e.g. CommPointExample.exe COM1 1000 5000:TLR
namespace CommPointExample {
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using AxCOMMPOINTLib;
    using COMMPOINTLib;
    
    
    public static class Program {
        
        public static int Main(string[] args) {
            if (args.Length == 0) {
                Console.WriteLine("Usage: CommPointExample.exe PORT NOTE...");
                return 2;
            }
            AxCommPoint control = new AxCommPoint();
            try {
                Console.WriteLine("Currency: " + control.CurrencyCode);
            }
            catch (AxHost.InvalidActiveXStateException e) {
                Console.WriteLine("Read before the control is attached: InvalidActiveXStateException " + e);
            }
            // Mono's AxHost never creates the ActiveX object, so this does the container's part: it
            // hands the stand-in to the control as AttachInterfaces does with GetOcx on Windows, and
            // connects the multicaster to it as CreateSink does through the control's connection point.
            CommPoint device = new CommPoint();
            typeof(AxCommPoint).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, device);
            device.Advise(new AxCommPointEventMulticaster(control));
            
            control.StackerEmpty += (sender, e) => Console.WriteLine("Event StackerEmpty: " + e.status);
            control.StautsUpdate += (sender, e) => Console.WriteLine("Event StautsUpdate: " + e.status);
            control.HopperOn += (sender, e) => Console.WriteLine("Event HopperOn: " + e.status);
            control.CountEnd += (sender, e) => Console.WriteLine("Event CountEnd: " + e.state);
            control.DblClick += (sender, e) => Console.WriteLine("Event DblClick");
            control.Alarm += (sender, e) => Console.WriteLine("Event Alarm: " + e.error);
            control.LogReadProgress += (sender, e) => Console.WriteLine("Event LogReadProgress: " + e.lRecvCount + "/" + e.lTotalCount);
            control.CompleteMessage += (sender, e) => Console.WriteLine("Event CompleteMessage: " + e.lMethodID + " " + e.lErrorCode);
            
            control.Baud = "9600";
            control.DataBit = "8";
            control.Parity = "N";
            control.StopBit = "1";
            control.FlowControl = "NONE";
            control.CurrencyCashList = "1000,2000,5000,10000";
            int state = 0;
            int handle = control.OpenDevice(args[0], ref state);
            Console.WriteLine("OpenDevice(" + args[0] + "): handle " + handle);
            control.StartTransaction(handle, ref state);
            foreach (string note in args.Skip(1)) {
                string[] parts = note.Split(':');
                device.FeedNote(int.Parse(parts[0]), parts.Length > 1 ? (NoteGrade)Enum.Parse(typeof(NoteGrade), parts[1], true) : NoteGrade.ATM);
            }
            Console.WriteLine("StartCount: " + control.StartCount(handle, ref state));
            object counts = null;
            control.GetCounts(handle, ref counts, ref state);
            string[] denominations = control.CurrencyCashList.Split(',');
            for (int i = 0; i < denominations.Length; i++) {
                Console.WriteLine("Count of " + denominations[i] + ": " + ((int[])counts)[i]);
            }
            Console.WriteLine("EndTransaction: " + control.EndTransaction(handle, ref counts, ref state));
            Console.WriteLine("CloseDevice: " + control.CloseDevice(handle, ref state));
            return 0;
        }
    }
}
