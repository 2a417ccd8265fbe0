/*
 * Builds JSON-RPC 2.0 request objects whose ToString output, via Newtonsoft, is the JSON body.
 * Each new request takes the next id from one static counter shared by all subclasses.
 */
using System;
using System.Collections.Generic;

using Crestron.SimplSharp;
using Crestron.SimplSharp.Net.Http;

using Newtonsoft.Json;

namespace GalvaZo.Model
{
    public class Request
    {
        public string jsonrpc { get; set; }
        public string method { get; set; }
        public uint id { get; set; }

        static uint idCounter = 0;

        public Request(string method)
        {
            // The counter is bumped before it is read, so the first request created gets id 1.
            IncrementIdCounter();
            jsonrpc = "2.0";
            this.method = method;
            id = idCounter;
        }

        static void IncrementIdCounter()
        {
            // Wraps instead of overflowing: after id 4294967295 the next id is 0.
            if (idCounter == UInt32.MaxValue) idCounter = 0; else idCounter++;
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

    }

    public class ParameterRequest : Request
    {

        /// <summary>
        /// The @ prefix escapes the keyword so the JSON key is params.
        /// </summary>
        public Parameter @params { get; set; }

        public ParameterRequest(string method, Parameter @params) : base(method)
        {
            this.@params = @params;
        }

    }

    public class ParameterListRequest : Request
    {
        public List<Parameter> @params { get; set; }

        public ParameterListRequest(string method, List<Parameter> @params) : base(method)
        {
            this.@params = @params;
        }
    }
}
