/*
 * Checks that AxCommPointEventMulticaster turns each of eight device callbacks into the matching
 * event on the AxCommPoint it was built with. The event's sender is the control, and the event
 * args carry the callback's values. The first test records every raised event as a string and
 * compares the list. The second fires every callback on a control with no handlers and passes as
 * long as none throws.
 */
using System.Collections.Generic;
using AxCOMMPOINTLib;
using Xunit;

public class AxCommPointEventMulticasterTests {
    
    [Fact]
    public void EachCallbackRaisesTheControlsEventWithItsValues() {
        AxCommPoint control = new AxCommPoint();
        List<string> raised = new List<string>();
        // (s == control) prints True only when the sender is that exact control instance, so each
        // expected string also checks the sender.
        control.StackerEmpty += (s, e) => raised.Add((s == control) + " StackerEmpty " + e.status);
        control.StautsUpdate += (s, e) => raised.Add((s == control) + " StautsUpdate " + e.status);
        control.HopperOn += (s, e) => raised.Add((s == control) + " HopperOn " + e.status);
        control.CountEnd += (s, e) => raised.Add((s == control) + " CountEnd " + e.state);
        // DblClick carries no values, so only the sender check and the name are recorded.
        control.DblClick += (s, e) => raised.Add((s == control) + " DblClick");
        control.Alarm += (s, e) => raised.Add((s == control) + " Alarm " + e.error);
        control.LogReadProgress += (s, e) => raised.Add((s == control) + " LogReadProgress " + e.lTotalCount + " " + e.lRecvCount + " " + e.lTotalSize + " " + e.lRecvSize);
        control.CompleteMessage += (s, e) => raised.Add((s == control) + " CompleteMessage " + e.lMethodID + " " + e.lErrorCode);
        AxCommPointEventMulticaster multicaster = new AxCommPointEventMulticaster(control);
        multicaster.StackerEmpty(1);
        multicaster.StautsUpdate(2);
        multicaster.HopperOn(3);
        multicaster.CountEnd(4);
        multicaster.DblClick();
        // A negative value is passed so the expected "Alarm -5" shows that the sign reaches the
        // event args unchanged.
        multicaster.Alarm(-5);
        multicaster.LogReadProgress(10, 4, 300, 120);
        multicaster.CompleteMessage(7, 8);
        // The expected order matches the order of the calls, so each event must already be raised
        // when its callback returns.
        Assert.Equal(new[] {
            "True StackerEmpty 1", "True StautsUpdate 2", "True HopperOn 3", "True CountEnd 4", "True DblClick",
            "True Alarm -5", "True LogReadProgress 10 4 300 120", "True CompleteMessage 7 8" }, raised);
    }
    
    [Fact]
    public void CallbacksWithoutHandlersAreDropped() {
        // No handler is subscribed and there is no assertion; the test fails only if a callback
        // throws on an event with no subscribers.
        AxCommPointEventMulticaster multicaster = new AxCommPointEventMulticaster(new AxCommPoint());
        multicaster.StackerEmpty(1);
        multicaster.StautsUpdate(2);
        multicaster.HopperOn(3);
        multicaster.CountEnd(4);
        multicaster.DblClick();
        multicaster.Alarm(5);
        multicaster.LogReadProgress(10, 4, 300, 120);
        multicaster.CompleteMessage(7, 8);
    }
}
