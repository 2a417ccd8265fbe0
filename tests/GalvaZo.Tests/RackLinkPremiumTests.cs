/*
 * Hands fixed HTTP replies straight to RackLinkPremium.ProcessWebResponse, each paired with the
 * request CommandBuilder builds for the same command, and records the communicating, debug, PDU
 * and contact events the device raises. The device is configured with an empty address and debug
 * on, so every event comes from a reply a test handed in.
 */
using System.Collections.Generic;
using CCI_Library;
using GalvaZo.Helpers;
using GalvaZo.Model;
using GalvaZo.State;
using Xunit;

namespace GalvaZo.Tests
{
    /// <summary>
    /// Replies handed straight to the device class; with no address configured it sends nothing.
    /// </summary>
    public class RackLinkPremiumTests
    {
        readonly RackLinkPremium device = new RackLinkPremium();
        readonly List<ushort> communicating = new List<ushort>();
        readonly List<string> debug = new List<string>();

        public RackLinkPremiumTests()
        {
            // xUnit builds a fresh instance for each test, so each test starts with a new device
            // and empty recorders; events are kept in arrival order.
            device.OnCommunicatingChange += (sender, args) => communicating.Add(args.payload);
            device.OnDebug += (sender, args) => debug.Add(args.payload);
            device.SetDebug(1);
            device.Configure(1, "", "admin", "secret", 5);
        }

        void Reply(Command command, int code, string body)
        {
            // Builds the request for the command and hands it over together with a reply carrying
            // the given status code, an empty byte buffer and the text body.
            device.ProcessWebResponse(CommandBuilder.BuildWebRequest(command), new WebResponse(code, new ByteBuffer(), body));
        }

        [Fact]
        public void OnlyJsonRpcRepliesWithStatus200CountAsCommunicating()
        {
            // A 401, an HTML page and JSON without "jsonrpc" raise no communicating change. The
            // first valid JSON-RPC reply raises 1, and the status 500 reply after it raises 0.
            Reply(CommandBuilder.GetPduSettings(), 401, "");
            Reply(CommandBuilder.GetPduSettings(), 200, "<html>login</html>");
            Reply(CommandBuilder.GetPduSettings(), 200, "{\"status\":\"ok\"}");
            Assert.Empty(communicating);
            Reply(CommandBuilder.GetPduSettings(), 200, "{\"jsonrpc\":\"2.0\",\"result\":{\"_ret_\":{\"cycleDelay\":1000}},\"id\":1}");
            Reply(CommandBuilder.GetPduSettings(), 500, "{\"jsonrpc\":\"2.0\"}");
            Assert.Equal(new List<ushort> { 1, 0 }, communicating);
        }

        [Fact]
        public void ErrorReplyIsTracedAndChangesNothing()
        {
            PduState pdu = null;
            device.OnPduInfoChange += (sender, args) => pdu = args.payload;
            // A JSON-RPC error reply still counts as communicating. It is traced as the path, code
            // and message, and raises no PDU info event.
            Reply(CommandBuilder.GetPduMetadata(), 200, "{\"jsonrpc\":\"2.0\",\"error\":{\"code\":-32601,\"message\":\"Method Not Found\"},\"id\":1}");
            Assert.Equal(new List<ushort> { 1 }, communicating);
            Assert.Contains("Error: /model/pdu/0 -32601 Method Not Found", debug);
            Assert.Null(pdu);
        }

        [Fact]
        public void DryContactsAreListedInSlotOrderSkippingEmptySlots()
        {
            DryContactsState contacts = null;
            device.OnDryContactsListChange += (sender, args) => contacts = args.payload;
            string actuator = "{\"jsonrpc\":\"2.0\",\"result\":{\"_ret_\":{\"value\":{\"deviceID\":{\"isActuator\":true},\"device\":{\"rid\":\"/contact/X\"}}}},\"id\":1}";
            // Three slots are listed: slot 2 answers first and slot 0 answers null, and no list
            // event is raised yet. Only after slot 1 answers does the event list the two actuators
            // in slot order, so B comes second although it arrived first.
            Reply(CommandBuilder.GetPeripheralsList(), 200, "{\"jsonrpc\":\"2.0\",\"result\":{\"_ret_\":[{\"rid\":\"a\"},{\"rid\":\"b\"},{\"rid\":\"c\"}]},\"id\":1}");
            Reply(CommandBuilder.GetPeripheralDeviceInfo(2), 200, actuator.Replace("X", "B"));
            Reply(CommandBuilder.GetPeripheralDeviceInfo(0), 200, "{\"jsonrpc\":\"2.0\",\"result\":{\"_ret_\":null},\"id\":1}");
            Assert.Null(contacts);
            Reply(CommandBuilder.GetPeripheralDeviceInfo(1), 200, actuator.Replace("X", "A"));
            Assert.Equal(2, contacts.GetCount());
            Assert.Equal("/contact/A", contacts.GetPath(1));
            Assert.Equal("/contact/B", contacts.GetPath(2));
        }
    }
}
