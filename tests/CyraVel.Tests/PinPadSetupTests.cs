/*
 * Calls the PIN pad setup program's non-public static Main by reflection, passing the location of
 * the assembly that holds XCharge.XpressLink2.XLEmv, and captures the console to check the exact
 * setup answer it prints.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace CyraVel.Tests
{
    public class PinPadSetupTests
    {
        [Fact]
        public void Main_WithStandInLibrary_PrintsTheSetupAnswer()
        {
            var main = typeof(PPDeviceConfiguration.Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            var library = typeof(XCharge.XpressLink2.XLEmv).Assembly.Location;
            var output = new StringWriter();
            var original = Console.Out;
            Console.SetOut(output);
            try
            {
                // Main takes a string array, so that array is wrapped as the one element of the
                // argument array. Passed bare, its strings would count as separate arguments.
                main.Invoke(null, new object[] { new[] { library } });
            }
            finally
            {
                Console.SetOut(original);
            }
            Assert.Equal("output: /RESULT:SUCCESS /TRANSACTIONTYPE:PPDEDITSETUP /EDITSETUPFILTER:RcmDevices /DESCRIPTION:Setup edited for RcmDevices",
                output.ToString().Trim());
        }
    }
}
