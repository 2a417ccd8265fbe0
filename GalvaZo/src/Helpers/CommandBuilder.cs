/*
 * Builds the HTTP POST requests sent to the PDU's JSON model API. Each factory method pairs a
 * resource path with a method name from MethodMap, and optionally one parameter or a list of them,
 * into a new Command. BuildWebRequest then turns that Command into a WebRequest. The non-Direct
 * builders prefix the path with API_URL_BASE, while the Direct ones use the path as given; the
 * peripheral and event-log helpers use the Direct form. No state is kept between calls.
 */
using System;
using Crestron.SimplSharp.Net.Https;
using System.Collections.Generic;
using CCI_Library;
using Newtonsoft.Json;
using GalvaZo.Maps;
using GalvaZo.Model;


namespace GalvaZo.Helpers
{
    public class CommandBuilder
    {
        /// <summary>
        /// Prefix added by the non-Direct builders, so "/pdu/0" is sent as "/model/pdu/0".
        /// </summary>
        public const string API_URL_BASE = "/model";

        /// <summary>
        /// The request target is command.path as it stands. The body is whatever
        /// command.request.ToString() returns, sent with JSON Accept and Content-Type headers.
        /// </summary>
        public static WebRequest BuildWebRequest(Command command)
        {
            WebRequest webRequest = new WebRequest(RequestType.Post, command.path);
            webRequest.AddHttpsHeader("Accept", "application/json");
            webRequest.AddHttpsHeader("Content-Type", "application/json");
            webRequest.AddData(command.request.ToString());
            return webRequest;
        }

        public static Command BuildStandardCommand(string path, string method)
        {
            return new Command(
                $"{API_URL_BASE}{path}",
                new Request(method)
                );
        }

        /// <summary>
        /// Unlike BuildStandardCommand, no prefix is added, so the caller must pass the complete
        /// path.
        /// </summary>
        public static Command BuildDirectCommand(string path, string method)
        {
            return new Command(
                path,
                new Request(method)
                );
        }

        /// <summary>
        /// Wraps a single parameter object together with the method in a ParameterRequest, and the
        /// path gets the API_URL_BASE prefix.
        /// </summary>
        public static Command BuildParameterCommand(string path, string method, Parameter @params)
        {
            return new Command(
                $"{API_URL_BASE}{path}",
                new ParameterRequest(method, @params)
                );
        }

        public static Command BuildDirectParameterCommand(string path, string method, Parameter @params)
        {
            return new Command(
                path,
                new ParameterRequest(method, @params)
                );
        }

        /// <summary>
        /// Same as BuildParameterCommand, but a whole list of parameters is carried through a
        /// ParameterListRequest.
        /// </summary>
        public static Command BuildParameterListCommand(string path, string method, List<Parameter> @params)
        {
            return new Command(
                $"{API_URL_BASE}{path}",
                new ParameterListRequest(method, @params)
                );
        }

        public static Command BuildDirectParameterListCommand(string path, string method, List<Parameter> @params)
        {
            return new Command(
                path,
                new ParameterListRequest(method, @params)
                );
        }

        /// <summary>
        /// Every /pdu path in this class hard-codes PDU index 0, so only that PDU is addressed.
        /// </summary>
        public static Command GetPduMetadata()
        {
            return CommandBuilder.BuildStandardCommand("/pdu/0", MethodMap.GET_METADATA.cmd);
        }

        public static Command GetPduSettings()
        {
            return CommandBuilder.BuildStandardCommand("/pdu/0", MethodMap.GET_SETTINGS.cmd);
        }

        public static Command GetPduOutlets()
        {
            return CommandBuilder.BuildStandardCommand("/pdu/0", MethodMap.GET_OUTLETS.cmd);
        }

        public static Command GetOutletMetadata(ushort outlet)
        {
            return CommandBuilder.BuildStandardCommand($"/pdu/0/outlet/{outlet}", MethodMap.GET_METADATA.cmd);
        }

        /// <summary>
        /// The reading's cmd becomes the last path segment. For outlet 3 the path is
        /// "/model/pdu/0/outlet/3/" followed by type.cmd, and the method is getReading.
        /// </summary>
        public static Command GetOutletReading(ushort outlet, ReadingMap type)
        {
            return CommandBuilder.BuildStandardCommand($"/pdu/0/outlet/{outlet}/{type.cmd}", MethodMap.GET_READING.cmd);
        }

        public static Command GetOutletState(ushort outlet)
        {
            return CommandBuilder.BuildStandardCommand($"/pdu/0/outlet/{outlet}/outletState", MethodMap.GET_STATE.cmd);
        }

        /// <summary>
        /// The state number is passed unchanged into OutletPowerParameter, which decides how it is
        /// encoded. The path ends at the outlet, not at outletState.
        /// </summary>
        public static Command SetOutletState(ushort outlet, ushort state)
        {
            return CommandBuilder.BuildParameterCommand($"/pdu/0/outlet/{outlet}", MethodMap.SET_OUTLET.cmd, new OutletPowerParameter(state));
        }

        /// <summary>
        /// Inlet 0 is fixed. This reading request and GetInletThreshold use the same path and
        /// differ only in the method name.
        /// </summary>
        public static Command GetInletReading(ReadingMap type)
        {
            return CommandBuilder.BuildStandardCommand($"/pdu/0/inlet/0/{type.cmd}", MethodMap.GET_READING.cmd);
        }

        public static Command GetInletThreshold(ReadingMap type)
        {
            return CommandBuilder.BuildStandardCommand($"/pdu/0/inlet/0/{type.cmd}", MethodMap.GET_THRESHOLD.cmd);
        }

        public static Command GetPeripheralsList()
        {
            return CommandBuilder.BuildStandardCommand("/peripheraldevicemanager", MethodMap.GET_SLOTS.cmd);
        }

        /// <summary>
        /// The slot index goes into the path, which gets the /model prefix. The peripheral reading,
        /// threshold and state helpers below take an unprefixed path instead.
        /// </summary>
        public static Command GetPeripheralDeviceInfo(ushort index)
        {
            return CommandBuilder.BuildStandardCommand($"/peripheraldeviceslot/{index}", MethodMap.GET_DEVICE.cmd);
        }

        /// <summary>
        /// The path is used exactly as given, so it must already be complete.
        /// </summary>
        public static Command GetPeripheralDeviceReading(string path)
        {
            return CommandBuilder.BuildDirectCommand(path, MethodMap.GET_READING.cmd);
        }

        public static Command GetPeripheralDeviceThreshold(string path)
        {
            return CommandBuilder.BuildDirectCommand(path, MethodMap.GET_THRESHOLD.cmd);
        }

        public static Command GetPeripheralDeviceState(string path)
        {
            return CommandBuilder.BuildDirectCommand(path, MethodMap.GET_STATE.cmd);
        }

        /// <summary>
        /// Sends setState to the given unprefixed path, wrapping the state number in a
        /// DryContactStateParameter.
        /// </summary>
        public static Command SetDryContactState(string path, ushort state)
        {
            return CommandBuilder.BuildDirectParameterCommand(path, MethodMap.SET_DRY_CONTACT.cmd, new DryContactStateParameter(state));
        }

        public static Command GetEventLogInfo()
        {
            return CommandBuilder.BuildDirectCommand("/eventlog", MethodMap.GET_INFO.cmd);
        }

        /// <summary>
        /// start and count go into an EventLogChunkParameter. Like the other event-log helpers,
        /// "/eventlog" is sent without the model prefix.
        /// </summary>
        public static Command GetEventLogChunk(int start, int count)
        {
            return CommandBuilder.BuildDirectParameterCommand("/eventlog", MethodMap.GET_CHUNK.cmd, new EventLogChunkParameter(start, count));
        }

        public static Command ClearEventLog()
        {
            return CommandBuilder.BuildDirectCommand("/eventlog", MethodMap.CLEAR.cmd);
        }
    }
}
