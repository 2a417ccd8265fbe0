/*
 * Runs the module against a local HTTPS JSON-RPC PDU server, in the same order a host would: set
 * parameters, run both initializers, then call FunctionMain. Each OutputChanged event overwrites
 * the latest value under a "kind join" key and is also appended to History; each TraceWritten text
 * goes to Traces. These collections are concurrent so the test thread can read them while events
 * are recorded. Tests poll them through WaitFor and WaitForTrace, drive inputs with Push, Release
 * and Pulse, and use Rpc to change the PDU without going through the module.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using Crestron.Logos.SplusObjects;
using Microsoft.AspNetCore.Builder;
using PduStandIn;
using UserModule_VALRETIX_RACKLINK_PREMIUM_V1_0;
using Xunit;

namespace GalvaZo.Tests
{
    /// <summary>
    /// Starts the PDU stand-in on a free port and the module as the example host does, and records
    /// every output change and trace line.
    /// </summary>
    sealed class ModuleHost : IDisposable
    {
        readonly WebApplication pdu;
        /// <summary>
        /// One module instance per host, so tests that build two hosts get two independent modules.
        /// </summary>
        readonly UserModuleClass_VALRETIX_RACKLINK_PREMIUM_V1_0 module = new UserModuleClass_VALRETIX_RACKLINK_PREMIUM_V1_0("RACKLINK", "1", CrestronStringEncoding.eEncodingASCII);
        /// <summary>
        /// Keeps only the latest value per key such as "digital 1" or "serial 5"; Output supplies a
        /// default for keys never raised.
        /// </summary>
        readonly ConcurrentDictionary<string, string> outputs = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Keeps every change in order, repeats included, so a test can see that an output passed
        /// through a value, such as "digital 1 = 0" during a restart.
        /// </summary>
        public readonly ConcurrentQueue<string> History = new ConcurrentQueue<string>();
        public readonly ConcurrentQueue<string> Traces = new ConcurrentQueue<string>();
        /// <summary>
        /// The host and port taken from the server's first URL; both the module parameters and Rpc
        /// use it.
        /// </summary>
        public readonly string Address;

        public ModuleHost(string address = null, string password = "secret", bool debug = false)
        {
            // Port 0 leaves the choice of port to the server start, and the real port is read back
            // from its URLs on the next line.
            pdu = PduServer.Start(0, "admin", "secret");
            Address = new Uri(pdu.Urls.First()).Authority;
            module.OutputChanged += (kind, join, value) =>
            {
                outputs[kind + " " + join] = value;
                History.Enqueue(kind + " " + join + " = " + value);
            };
            module.TraceWritten += text => Traces.Enqueue(text);
            // These go to parameter joins 10 to 14 in order. A null address falls back to the
            // local server, but an empty string is passed through, which is how a host with no
            // address is built.
            string[] parameters = { "1", address ?? Address, "admin", password, "5" };
            for (uint i = 0; i < 5; i++) module.SetParameter(10 + i, parameters[i]);
            module.LogosSplusInitialize();
            module.LogosSimplSharpInitialize();
            // A debug host presses join 1 before FunctionMain, so traces from the very first
            // requests are captured.
            if (debug) module.Push(1);
            module.FunctionMain(null);
        }

        public string Output(string key)
        {
            // An output never raised reads as "" for serial keys and "0" for every other kind, so
            // tests can compare untouched outputs directly.
            return outputs.TryGetValue(key, out string value) ? value : (key.StartsWith("serial") ? "" : "0");
        }

        public void WaitFor(string key, string value)
        {
            // Until gives up silently at its limit, and the assert after it then fails showing the
            // actual value.
            Until(() => Output(key) == value);
            Assert.Equal(value, Output(key));
        }

        public void WaitForTrace(Func<string, bool> match)
        {
            Until(() => Traces.Any(match));
            Assert.Contains(Traces, text => match(text));
        }

        /// <summary>
        /// Waits up to 10 seconds for the condition.
        /// </summary>
        static void Until(Func<bool> done)
        {
            // Polls every 20 ms and counts only the sleep time, so the real wait can run past 10
            // seconds if done() itself is slow.
            for (int waited = 0; !done() && waited < 10000; waited += 20) Thread.Sleep(20);
        }

        public void Started()
        {
            // The start counts as finished once digital 1 reads "1".
            WaitFor("digital 1", "1");
        }

        public void Push(uint join)
        {
            module.Push(join);
        }

        public void Release(uint join)
        {
            module.Release(join);
        }

        public void Pulse(uint join)
        {
            // Press and release come back to back with no wait in between.
            module.Push(join);
            module.Release(join);
        }

        /// <summary>
        /// A change made on the PDU by someone else.
        /// </summary>
        public void Rpc(string path, string method, string parameters)
        {
            // The validation callback accepts any certificate, so the client can reach the local
            // HTTPS server.
            using (HttpClient client = new HttpClient(new HttpClientHandler { ServerCertificateCustomValidationCallback = (m, c, ch, e) => true }))
            {
                // The credentials are always admin/secret, whatever password the module was given,
                // so Rpc still works for a host built with the wrong password.
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("admin:secret")));
                // The parameters are pasted in raw, so callers pass JSON object text such as
                // {"pstate":0}.
                string body = "{\"jsonrpc\":\"2.0\",\"method\":\"" + method + "\",\"params\":" + parameters + ",\"id\":1}";
                // Blocks on the reply and throws on any non-success status, which fails the test.
                client.PostAsync("https://" + Address + path, new StringContent(body)).Result.EnsureSuccessStatusCode();
            }
        }

        public void Dispose()
        {
            // Only the server is stopped; nothing here tears down the module.
            pdu.StopAsync().Wait();
        }
    }
}
