/*
 * Pairs a path with the Request sent to it; ToString shows the path beside the request serialized
 * as JSON.
 */
using System;
using Crestron.SimplSharp;

namespace GalvaZo.Model
{
    public class Command
    {
        public string path { get; set; }
        public Request request { get; set; }

        public Command(string path, Request request)
        {
            this.path = path;
            this.request = request;
        }

        public override string ToString()
        {
            return String.Format("path: {0} | request: {1}", path, request.ToString());
        }

    }
}
