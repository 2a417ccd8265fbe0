/*
 * End-to-end tests that run the module through ModuleHost against the local PDU server and check
 * outputs by join number. Each test starts its own host, waits for digital 1 as the sign that
 * start has finished, presses input joins, and then waits for the outputs that should follow. The
 * joins used show a pattern: an input at base + k acts on outlet or contact k + 1, and that item's
 * output is at its own base + k. Outlet selection is at 22 and reads back from digital 6; outlet
 * power is at 54, 38 and 70 and reads back from digital 22. Contact selection is at 86 and reads
 * back from digital 38; contact power is at 102, 118 and 134 and reads back from digital 54.
 */
using System.Threading;
using Xunit;

namespace GalvaZo.Tests
{
    /// <summary>
    /// Each thing the module does, tested through the module, the stand-in runtime,
    /// RackLinkPremium and the PDU stand-in. Join numbers are the module's.
    /// </summary>
    public class ModuleTests
    {
        [Fact]
        public void StartReadsThePdu()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Started();
                // digital 0 is high after a successful start; the failure test expects it to stay
                // low.
                Assert.Equal("1", host.Output("digital 0"));
                // Serials 5 to 22 carry the PDU readings in this order, as the local server serves
                // them. The second reading is the address the host connected to.
                string[] pdu = { "PDU-8S", host.Address, "00-00-5E-00-53-01", "100-120V", "15A", "50/60Hz", "1800W", "120", "9", "23.5", "1026", "0.95", "94", "132", "0", "16", "10", "35" };
                for (uint i = 0; i < pdu.Length; i++) Assert.Equal(pdu[i], host.Output("serial " + (5 + i)));
                // The server reports eight outlets, and serial 30 holds the eighth one's name.
                Assert.Equal("8", host.Output("analog 0"));
                Assert.Equal("Outlet 8", host.Output("serial 30"));
                Assert.Equal("2", host.Output("serial 62"));
                Assert.Equal("228", host.Output("serial 78"));
                Assert.Equal("1", host.Output("digital 29"));
                // Two dry contacts are read. The second is named at serial 104 and reads off at
                // digital 55.
                Assert.Equal("2", host.Output("analog 1"));
                Assert.Equal("Dry Contact 2", host.Output("serial 104"));
                Assert.Equal("0", host.Output("digital 55"));
                // 12 log entries over 3 pages works out to 5 rows a page (12 / 5 rounded up). On
                // page 1, serial 123 shows id 5 and serial 124 is empty.
                Assert.Equal("12", host.Output("analog 2"));
                Assert.Equal("1", host.Output("analog 3"));
                Assert.Equal("3", host.Output("analog 4"));
                Assert.Equal("Device started", host.Output("serial 159"));
                Assert.Equal("5", host.Output("serial 123"));
                Assert.Equal("", host.Output("serial 124"));
            }
        }

        [Fact]
        public void WithoutTheAddressOrTheRightPasswordNothingIsRead()
        {
            using (ModuleHost wrongPassword = new ModuleHost(password: "wrong", debug: true))
            using (ModuleHost noAddress = new ModuleHost(address: "", debug: true))
            {
                // Both hosts start in debug mode so traces are written. The wrong-password host
                // waits for a trace containing the 401 refusal.
                wrongPassword.WaitForTrace(t => t.Contains(" 401 "));
                // The extra half second gives any late successful read time to show up before the
                // asserts.
                Thread.Sleep(500);
                Assert.Equal("0", wrongPassword.Output("digital 0"));
                Assert.Equal("", wrongPassword.Output("serial 5"));
                Assert.Equal("0", noAddress.Output("digital 0"));
                // With an empty address no reply is ever traced.
                Assert.DoesNotContain(noAddress.Traces, t => t.StartsWith("Response"));
            }
        }

        [Fact]
        public void OutletSelectionToggles()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Started();
                // Join 22 toggles outlet 1's selection at digital 6. Join 22 + 8 points one past
                // the eight outlets that were read.
                host.Pulse(22);
                host.WaitFor("digital 6", "1");
                host.Pulse(22);
                host.WaitFor("digital 6", "0");
                host.Pulse(22 + 8);
                // After join 6, the eighth outlet (digital 13) is selected while digital 14, one
                // past the last outlet, stays 0. Join 7 clears the selection again.
                host.Pulse(6);
                host.WaitFor("digital 13", "1");
                Assert.Equal("0", host.Output("digital 14"));
                host.Pulse(7);
                host.WaitFor("digital 13", "0");
            }
        }

        [Fact]
        public void OutletPowerSwitchesOneOutlet()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Started();
                // 54 + 2 switches outlet 3 (digital 24) off, and serial 57 then reads 0. 38 + 2
                // switches it back on.
                host.Pulse(54 + 2);
                host.WaitFor("digital 24", "0");
                host.WaitFor("serial 57", "0");
                host.Pulse(38 + 2);
                host.WaitFor("digital 24", "1");
                host.Pulse(70 + 3);
                // 70 + 3 is expected to take outlet 4 off and then on again. Waiting for 0 and
                // then 1 catches both steps, and outlet 1 at digital 22 stays on throughout.
                host.WaitFor("digital 25", "0");
                host.WaitFor("digital 25", "1");
                Assert.Equal("1", host.Output("digital 22"));
            }
        }

        [Fact]
        public void OutletPowerSwitchesTheSelection()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Started();
                // With outlets 2 and 4 selected: join 17 turns both off and leaves outlet 3 on,
                // join 16 turns them on, and join 18 takes them off and back on.
                host.Pulse(22 + 1);
                host.Pulse(22 + 3);
                host.Pulse(17);
                host.WaitFor("digital 23", "0");
                host.WaitFor("digital 25", "0");
                Assert.Equal("1", host.Output("digital 24"));
                host.Pulse(16);
                host.WaitFor("digital 23", "1");
                host.WaitFor("digital 25", "1");
                host.Pulse(18);
                host.WaitFor("digital 25", "0");
                host.WaitFor("digital 25", "1");
                host.WaitFor("digital 23", "1");
            }
        }

        [Fact]
        public void DryContactSelectionToggles()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Started();
                // 86 + 1 selects contact 2 at digital 39, and 86 + 2 points one past the two
                // contacts. Join 8 then selects contact 1 (digital 38) while digital 40 stays 0,
                // and join 9 clears both.
                host.Pulse(86 + 1);
                host.WaitFor("digital 39", "1");
                host.Pulse(86 + 2);
                host.Pulse(8);
                host.WaitFor("digital 38", "1");
                Assert.Equal("0", host.Output("digital 40"));
                host.Pulse(9);
                host.WaitFor("digital 38", "0");
                host.WaitFor("digital 39", "0");
            }
        }

        [Fact]
        public void DryContactPowerSwitchesOneContact()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Started();
                // 102 turns contact 1 on and 118 turns it off. 134 + 1 leaves contact 2 on while
                // contact 1 stays off.
                host.Pulse(102);
                host.WaitFor("digital 54", "1");
                host.Pulse(118);
                host.WaitFor("digital 54", "0");
                host.Pulse(134 + 1);
                host.WaitFor("digital 55", "1");
                Assert.Equal("0", host.Output("digital 54"));
            }
        }

        [Fact]
        public void DryContactPowerSwitchesTheSelection()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Started();
                // With both contacts selected by join 8: join 19 switches them on, 20 switches
                // them off, and 21 switches them on again.
                host.Pulse(8);
                host.Pulse(19);
                host.WaitFor("digital 54", "1");
                host.WaitFor("digital 55", "1");
                host.Pulse(20);
                host.WaitFor("digital 54", "0");
                host.WaitFor("digital 55", "0");
                host.Pulse(21);
                host.WaitFor("digital 54", "1");
                host.WaitFor("digital 55", "1");
            }
        }

        [Fact]
        public void EventLogRefreshesPagesAndClears()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Started();
                // Switching outlet 1 off on the server adds one log entry, so the refresh on join
                // 10 raises the count from 12 to 13.
                host.Rpc("/model/pdu/0/outlet/0", "setPowerState", "{\"pstate\":0}");
                host.Pulse(10);
                host.WaitFor("analog 2", "13");
                // Join 15 goes to the last page. 13 entries at 5 a page make page 3, whose first
                // id is 11 and whose third row is the new entry; row 4 is empty.
                host.Pulse(15);
                host.WaitFor("analog 3", "3");
                Assert.Equal("11", host.Output("serial 119"));
                Assert.Equal("Outlet 1 switched off", host.Output("serial 161"));
                Assert.Equal("", host.Output("serial 122"));
                // Join 13 goes back a page (first id 6), 14 goes forward to page 3 again, and 12
                // goes to page 1. Join 11 clears the log, leaving the count, the page and the
                // total pages at 0 and the rows empty.
                host.Pulse(13);
                host.WaitFor("serial 119", "6");
                host.Pulse(14);
                host.WaitFor("analog 3", "3");
                host.Pulse(12);
                host.WaitFor("serial 119", "1");
                host.Pulse(11);
                host.WaitFor("analog 2", "0");
                host.WaitFor("serial 119", "");
                Assert.Equal("0", host.Output("analog 4"));
                Assert.Equal("0", host.Output("analog 3"));
            }
        }

        [Fact]
        public void PollingShowsChangesMadeOnThePdu()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Started();
                // Joins 2 to 5 are held down, and digital 2 to 5 follow them. While they are held,
                // changes made on the server reach the outputs without any other press: outlet
                // index 4 at digital 26 and serial 59, the PDU reading at serial 13, and the
                // contact at digital 55.
                for (uint join = 2; join <= 5; join++) host.Push(join);
                host.WaitFor("digital 5", "1");
                host.Rpc("/model/pdu/0/outlet/4", "setPowerState", "{\"pstate\":0}");
                host.Rpc("/model/peripheraldevice/2", "setState", "{\"newState\":1}");
                host.WaitFor("digital 26", "0");
                host.WaitFor("serial 59", "0");
                host.WaitFor("serial 13", "7.75");
                host.WaitFor("digital 55", "1");
                // Releasing the joins drops digital 2 to 5 again.
                for (uint join = 2; join <= 5; join++) host.Release(join);
                host.WaitFor("digital 2", "0");
                host.WaitFor("digital 5", "0");
            }
        }

        [Fact]
        public void DebugTracesWhileEnabled()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Started();
                // While join 1 is held, a refresh on join 10 traces both the request and a 200
                // response for /eventlog. After the release, the same refresh must add no trace
                // within a second.
                host.Push(1);
                host.Pulse(10);
                host.WaitForTrace(t => t.StartsWith("Response: /eventlog"));
                Assert.Contains(host.Traces, t => t.StartsWith("Request: path: /eventlog"));
                Assert.Contains(host.Traces, t => t.StartsWith("Response: /eventlog 200"));
                host.Release(1);
                host.Traces.Clear();
                host.Pulse(10);
                Thread.Sleep(1000);
                Assert.Empty(host.Traces);
            }
        }

        [Fact]
        public void ReinitializeReadsThePduAgain()
        {
            using (ModuleHost host = new ModuleHost())
            {
                host.Started();
                host.Pulse(22);
                host.WaitFor("digital 6", "1");
                host.History.Clear();
                // Join 0 reinitializes the module. History shows digital 1 dropping to 0, the
                // outlet 1 selection is cleared, and the model is read into serial 5 again.
                host.Pulse(0);
                host.Started();
                Assert.Contains("digital 1 = 0", host.History);
                Assert.Equal("0", host.Output("digital 6"));
                Assert.Equal("PDU-8S", host.Output("serial 5"));
            }
        }
    }
}
