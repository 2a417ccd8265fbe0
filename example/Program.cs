// The host's part, and no more: loads the module through the stand-in runtime, sets its five
// parameters, starts it, then turns "push N" / "release N" lines on standard input into digital
// input changes and prints every output change and trace line.
// Usage: dotnet run --project example -- <COMMAND_PROCESSOR> <IP_ADDRESS> <USERNAME> <PASSWORD> <LOG_ENTRIES_PER_PAGE>
using System;
using Crestron.Logos.SplusObjects;
using UserModule_VALRETIX_RACKLINK_PREMIUM_V1_0;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            UserModuleClass_VALRETIX_RACKLINK_PREMIUM_V1_0 module = new UserModuleClass_VALRETIX_RACKLINK_PREMIUM_V1_0("RACKLINK", "1", CrestronStringEncoding.eEncodingASCII);
            module.OutputChanged += (kind, join, value) => Console.WriteLine("{0} {1} = {2}", kind, join, value);
            module.TraceWritten += text => Console.WriteLine("trace: {0}", text);
            for (uint i = 0; i < 5; i++) module.SetParameter(10 + i, args[i]);
            module.LogosSplusInitialize();
            module.LogosSimplSharpInitialize();
            module.FunctionMain(null);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length != 2 || !uint.TryParse(words[1], out uint join)) continue;
                if (words[0] == "push") module.Push(join);
                if (words[0] == "release") module.Release(join);
            }
        }
    }
}
