/*
 * Loads an assembly at runtime, creates one of its types by reflection, runs one fixed command on
 * it and prints the returned text.
 */
using System;
using System.Reflection;

namespace PPDeviceConfiguration
{
    public class Program
    {
        static void Main(string[] args)
        {
            string output;
            // A first argument, if given, replaces the default assembly path.
            var assembly = Assembly.LoadFile(args.Length > 0 ? args[0] : "C:\\ProgramData\\XpressLink2\\XpressLink2.dll");
            var type = assembly.GetType("XCharge.XpressLink2.XLEmv");
            // Using dynamic means Execute is bound only at runtime.
            dynamic dyninstance = Activator.CreateInstance(type);
            dyninstance.Execute("/TRANSACTIONTYPE:PPDEDITSETUP /EDITSETUPFILTER:RcmDevices", out output);
            Console.WriteLine("output: " + output);
        }
    }
}
