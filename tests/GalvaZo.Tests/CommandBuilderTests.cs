/*
 * Checks the JSON-RPC commands the library builds for the PDU. It tests that each command gets the
 * expected resource path, whether given an index or a full peripheral path, and that each body
 * carries jsonrpc 2.0, its method name and its parameters. It also tests that a command becomes a
 * JSON POST web request, and that the response cleaner cuts raw reply text down to its outermost
 * braces.
 */
using CCI_Library;
using Crestron.SimplSharp.Net.Https;
using GalvaZo.Helpers;
using GalvaZo.Maps;
using GalvaZo.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GalvaZo.Tests
{
    public class CommandBuilderTests
    {
        [Fact]
        public void StandardPathsAreUnderModelAndDirectPathsAreKept()
        {
            // RMS_LOAD is expected to map to the "current" reading and POWER_FACTOR to
            // "powerFactor", with the outlet number placed in the path as given.
            Assert.Equal("/model/pdu/0/outlet/3/current", CommandBuilder.GetOutletReading(3, ReadingMap.RMS_LOAD).path);
            Assert.Equal("/model/pdu/0/outlet/7/outletState", CommandBuilder.GetOutletState(7).path);
            Assert.Equal("/model/pdu/0/inlet/0/powerFactor", CommandBuilder.GetInletThreshold(ReadingMap.POWER_FACTOR).path);
            Assert.Equal("/model/peripheraldeviceslot/2", CommandBuilder.GetPeripheralDeviceInfo(2).path);
            // A peripheral device path that is already complete is expected back unchanged, not
            // rebuilt from an index.
            Assert.Equal("/model/peripheraldevice/5", CommandBuilder.GetPeripheralDeviceState("/model/peripheraldevice/5").path);
            Assert.Equal("/eventlog", CommandBuilder.ClearEventLog().path);
        }

        [Fact]
        public void BodiesAreJsonRpcWithTheirParameters()
        {
            JObject outlet = JObject.Parse(CommandBuilder.SetOutletState(4, 1).request.ToString());
            Assert.Equal("2.0", (string)outlet["jsonrpc"]);
            Assert.Equal("setPowerState", (string)outlet["method"]);
            Assert.Equal(1, (int)outlet["params"]["pstate"]);

            JObject contact = JObject.Parse(CommandBuilder.SetDryContactState("/model/peripheraldevice/1", 0).request.ToString());
            Assert.Equal("setState", (string)contact["method"]);
            Assert.Equal(0, (int)contact["params"]["newState"]);

            JObject chunk = JObject.Parse(CommandBuilder.GetEventLogChunk(5, 20).request.ToString());
            Assert.Equal(5, (int)chunk["params"]["refId"]);
            Assert.Equal(20, (int)chunk["params"]["count"]);
            Assert.Equal(1, (int)chunk["params"]["direction"]);
            Assert.Empty((JArray)chunk["params"]["categories"]);

            JObject plain = JObject.Parse(CommandBuilder.GetPduSettings().request.ToString());
            // A command without parameters has no params key at all, but still gets an id above
            // zero.
            Assert.Null(plain["params"]);
            Assert.True((uint)plain["id"] > 0);
        }

        [Fact]
        public void WebRequestIsAJsonPostOfTheBody()
        {
            Command command = CommandBuilder.GetEventLogInfo();
            WebRequest request = CommandBuilder.BuildWebRequest(command);
            Assert.Equal(RequestType.Post, request.type);
            Assert.Equal("/eventlog", request.path);
            Assert.Equal(command.request.ToString(), request.data);
            Assert.Contains(request.headers, h => ((HttpsHeader)h).Name == "Content-Type" && ((HttpsHeader)h).Value == "application/json");
        }

        [Fact]
        public void CleanerKeepsTheOutermostBraces()
        {
            // The text before the first brace and the chunked-transfer trailer after the last
            // brace are dropped. Text with no brace, or with only an opening brace, gives null
            // instead of a partial string.
            Assert.Equal("{\"a\":{\"b\":1}}", ResponseCleaner.CleanResponse("HTTP junk {\"a\":{\"b\":1}}\r\n0\r\n"));
            Assert.Null(ResponseCleaner.CleanResponse("no json here"));
            Assert.Null(ResponseCleaner.CleanResponse("{ open only"));
        }
    }
}
