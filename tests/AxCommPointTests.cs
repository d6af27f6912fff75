/*
 * Checks how AxCommPoint behaves while no ActiveX control is attached. Each member then throws
 * AxHost.InvalidActiveXStateException, whose text names the member and whose non-public field
 * records whether it was a property get, a property set or a method call. A nested subclass
 * exposes the protected AttachInterfaces and DetachSink so a test can call them on a control that
 * was never created.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxCOMMPOINTLib;
using Xunit;

public class AxCommPointTests {
    
    /// <summary>
    /// Opens the host's own calls to the control for the tests, as a form's host would make them.
    /// </summary>
    private class HostedAxCommPoint : AxCommPoint {
        public void CallAttachInterfaces() { AttachInterfaces(); }
        public void CallDetachSink() { DetachSink(); }
    }
    
    private static void AssertNotAttached(string member, AxHost.ActiveXInvokeKind kind, Action call) {
        AxHost.InvalidActiveXStateException e = Assert.Throws<AxHost.InvalidActiveXStateException>(call);
        Assert.Contains(member, e.ToString());
        // The invoke kind is not exposed on the exception, so it is read through reflection.
        // Single requires exactly one non-public instance field of type ActiveXInvokeKind and
        // throws otherwise.
        FieldInfo kindField = typeof(AxHost.InvalidActiveXStateException).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Single(f => f.FieldType == typeof(AxHost.ActiveXInvokeKind));
        Assert.Equal(kind, kindField.GetValue(e));
    }
    
    [Fact]
    public void MembersOfAControlThatIsNotAttachedThrowNamingMemberAndKind() {
        AxCommPoint control = new AxCommPoint();
        int state = 0;
        // The value is read into a local only to force the property getter to run.
        AssertNotAttached("CurrencyCode", AxHost.ActiveXInvokeKind.PropertyGet, () => { string code = control.CurrencyCode; });
        AssertNotAttached("Baud", AxHost.ActiveXInvokeKind.PropertySet, () => control.Baud = "9600");
        AssertNotAttached("OpenDevice", AxHost.ActiveXInvokeKind.MethodInvoke, () => control.OpenDevice("COM1", ref state));
    }
    
    [Fact]
    public void AttachWithoutAControlLeavesItUnattachedAndDetachWithoutASinkDoesNotThrow() {
        HostedAxCommPoint control = new HostedAxCommPoint();
        // With no underlying control created, attaching leaves the wrapper unattached, so
        // StartCount still throws. The following DetachSink, with no sink to remove, must return
        // without throwing.
        control.CallAttachInterfaces();
        int state = 0;
        AssertNotAttached("StartCount", AxHost.ActiveXInvokeKind.MethodInvoke, () => control.StartCount(1, ref state));
        control.CallDetachSink();
    }
}
