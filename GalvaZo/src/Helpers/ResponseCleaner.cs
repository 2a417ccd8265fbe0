/*
 * Extracts the outermost JSON object from a response by cutting from its first '{' to its last
 * '}'.
 */
using System;

using Crestron.SimplSharp;
using Crestron.SimplSharp.Net.Http;
using Crestron.SimplSharp.Net.Https;
using Crestron.SimplSharp.CrestronIO;

namespace GalvaZo.Helpers
{
    public class ResponseCleaner
    {
        public static string CleanResponse(string response)
        {
            int start = response.IndexOf("{");
            int stop = response.LastIndexOf("}");
            // Example: xx{"a":1}yy gives start 2, stop 8 and length 7; the result is null if
            // either brace is missing.
            if (start >= 0 && stop >= 0) return response.Substring(start, stop - start + 1); else return null;
        }
    }
}
