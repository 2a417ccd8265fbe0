// Stand-in for the PDU: holds 8 switched outlets, one inlet, a temperature sensor, two dry contacts,
// settings and an event log in memory, and answers the library's JSON-RPC calls over HTTPS with
// basic authentication, in the reply shapes the library reads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace PduStandIn
{
    public class PduServer
    {
        const int OUTLETS = 8;
        /// <summary>
        /// Every voltage reading is this fixed value, unlike a real PDU, which reports what it
        /// measures.
        /// </summary>
        const double VOLTAGE = 120.0;
        const double POWER_FACTOR = 0.95;
        static readonly object NotFound = new object();

        readonly object sync = new object();
        readonly string expectedAuthorization;
        readonly string[] labels = Enumerable.Range(1, OUTLETS).Select(n => "Outlet " + n).ToArray();
        readonly bool[] outletOn = Enumerable.Repeat(true, OUTLETS).ToArray();
        readonly bool[] contactOn = new bool[3];
        readonly List<(int id, long timestamp, string eventClass, string message)> log = new List<(int, long, string, string)>();
        int nextLogId = 1;

        PduServer(string username, string password)
        {
            expectedAuthorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password));
            foreach (string message in new[] { "Device started", "Network link up", "Time synchronized", "Outlet 1 switched on", "Outlet 2 switched on",
                "Outlet 3 switched on", "Outlet 4 switched on", "Outlet 5 switched on", "Outlet 6 switched on", "Outlet 7 switched on",
                "Outlet 8 switched on", "User logged in" })
                AddLogEntry(message);
        }

        /// <summary>
        /// Starts listening on 127.0.0.1:port (0 takes a free port) with a self-signed certificate.
        /// </summary>
        public static WebApplication Start(int port, string username, string password)
        {
            PduServer pdu = new PduServer(username, password);
            WebApplicationBuilder builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            X509Certificate2 certificate = new CertificateRequest("CN=localhost", RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                .CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port, l => l.UseHttps(certificate)));
            WebApplication app = builder.Build();
            app.MapPost("/{**path}", pdu.Handle);
            app.Start();
            return app;
        }

        async Task Handle(HttpContext context)
        {
            if (context.Request.Headers.Authorization != expectedAuthorization)
            {
                context.Response.StatusCode = 401;
                context.Response.Headers.WWWAuthenticate = "Basic realm=\"PDU\"";
                return;
            }
            JsonNode body = await JsonNode.ParseAsync(context.Request.Body);
            object payload = Answer(context.Request.Path.Value, (string)body["method"], body["params"]);
            JsonNode id = body["id"]?.DeepClone();
            object reply = payload == NotFound
                ? new { jsonrpc = "2.0", error = new { code = -32601, message = "Method Not Found" }, id }
                : new { jsonrpc = "2.0", result = new { _ret_ = payload }, id };
            await context.Response.WriteAsJsonAsync(reply);
        }

        object Answer(string path, string method, JsonNode parameters)
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Match match;
            lock (sync)
            {
                if (path == "/model/pdu/0")
                {
                    if (method == "getMetaData")
                        return new
                        {
                            nameplate = new { manufacturer = "Stand-in", model = "PDU-8S", rating = new { voltage = "100-120V", current = "15A", frequency = "50/60Hz", power = "1800W" } },
                            macAddress = "00-00-5E-00-53-01",
                            hasSwitchableOutlets = true
                        };
                    if (method == "getSettings") return new { name = "Rack PDU", cycleDelay = 1000 };
                    if (method == "getOutlets") return Enumerable.Range(0, OUTLETS).Select(o => "/model/pdu/0/outlet/" + o);
                }
                else if ((match = Regex.Match(path, @"^/model/pdu/0/outlet/(\d+)(/\w+)?$")).Success && int.Parse(match.Groups[1].Value) < OUTLETS)
                {
                    int outlet = int.Parse(match.Groups[1].Value);
                    string part = match.Groups[2].Value;
                    if (part == "" && method == "getMetaData") return new { label = labels[outlet] };
                    if (part == "" && method == "setPowerState")
                    {
                        outletOn[outlet] = (int)parameters["pstate"] == 1;
                        AddLogEntry(String.Format("{0} switched {1}", labels[outlet], outletOn[outlet] ? "on" : "off"));
                        return 0;
                    }
                    if (part == "/outletState" && method == "getState") return new { timestamp = now, available = true, value = outletOn[outlet] ? 1 : 0 };
                    if (method == "getReading" && Reading(part.TrimStart('/'), new[] { outlet }) is double value) return Sensor(now, value);
                }
                else if ((match = Regex.Match(path, @"^/model/pdu/0/inlet/0/(\w+)$")).Success)
                {
                    string reading = match.Groups[1].Value;
                    if (method == "getReading" && Reading(reading, Enumerable.Range(0, OUTLETS).ToArray()) is double value) return Sensor(now, value);
                    if (method == "getThresholds" && reading == "voltage") return Thresholds(94, 132);
                    if (method == "getThresholds" && reading == "current") return Thresholds(0, 16);
                }
                else if (path == "/model/peripheraldevicemanager" && method == "getDeviceSlots")
                    return Enumerable.Range(0, 4).Select(s => new { rid = "/model/peripheraldeviceslot/" + s, type = "peripheral.DeviceSlot" });
                else if ((match = Regex.Match(path, @"^/model/peripheraldeviceslot/([0-3])$")).Success && method == "getDevice")
                {
                    // Slot 0 holds the temperature sensor, slots 1 and 2 the dry contacts; slot 3 is empty.
                    int slot = int.Parse(match.Groups[1].Value);
                    if (slot == 3) return null;
                    return new
                    {
                        type = "peripheral.Device",
                        value = new
                        {
                            deviceID = new { serial = "PD0001", isActuator = slot > 0, channel = slot },
                            device = new { rid = "/model/peripheraldevice/" + slot, type = slot > 0 ? "peripheral.Actuator" : "peripheral.Sensor" }
                        }
                    };
                }
                else if ((match = Regex.Match(path, @"^/model/peripheraldevice/([0-2])$")).Success)
                {
                    int device = int.Parse(match.Groups[1].Value);
                    // The temperature is a fixed 23.5 rather than a measured value.
                    if (device == 0 && method == "getReading") return Sensor(now, 23.5);
                    if (device == 0 && method == "getThresholds") return Thresholds(10, 35);
                    if (device > 0 && method == "getState") return new { timestamp = now, available = true, value = contactOn[device] ? 1 : 0 };
                    if (device > 0 && method == "setState")
                    {
                        contactOn[device] = (int)parameters["newState"] == 1;
                        AddLogEntry(String.Format("Dry contact {0} switched {1}", device, contactOn[device] ? "on" : "off"));
                        return 0;
                    }
                }
                else if (path == "/eventlog")
                {
                    int idFirst = log.Count > 0 ? log[0].id : nextLogId;
                    if (method == "getInfo") return new { creationTime = now, idFirst, idNext = nextLogId };
                    if (method == "getChunk")
                        return new
                        {
                            logCreationTime = now,
                            idFirst,
                            allEntryCnt = log.Count,
                            selEntries = log.Where(e => e.id >= (int)parameters["refId"]).Take((int)parameters["count"])
                                .Select(e => new { e.id, e.timestamp, e.eventClass, e.message }).ToList()
                        };
                    if (method == "clear")
                    {
                        log.Clear();
                        return null;
                    }
                }
            }
            return NotFound;
        }

        /// <summary>
        /// The summed reading of the given outlets; an outlet that is off draws no current and no
        /// power. Null for a reading this stand-in does not have.
        /// </summary>
        double? Reading(string name, int[] outlets)
        {
            // Current is not measured here. Each switched-on outlet draws a fixed 0.25 A times its
            // 1-based number, so outlet index 2 reads 0.75 A. With all eight on, the inlet reads
            // 0.25 × 36 = 9 A, which gives 120 × 9 × 0.95 = 1026 W of active power.
            double current = outlets.Where(o => outletOn[o]).Sum(o => 0.25 * (o + 1));
            switch (name)
            {
                case "voltage": return VOLTAGE;
                case "current": return current;
                case "activePower": return VOLTAGE * current * POWER_FACTOR;
                case "powerFactor": return current > 0 ? POWER_FACTOR : 0;
                default: return null;
            }
        }

        static object Sensor(long now, double value)
        {
            return new { timestamp = now, available = true, valid = true, value };
        }

        static object Thresholds(double low, double high)
        {
            return new { lowerCriticalActive = true, lowerCritical = low, upperCriticalActive = true, upperCritical = high };
        }

        void AddLogEntry(string message)
        {
            log.Add((nextLogId++, DateTimeOffset.UtcNow.ToUnixTimeSeconds(), "Device", message));
        }
    }
}
