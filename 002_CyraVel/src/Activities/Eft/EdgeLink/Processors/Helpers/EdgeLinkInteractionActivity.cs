using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Enums.Eft.EdgeLink;
using CyraVel.Configuration;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Helpers
{
    /// <summary>
    /// Runs one transaction through EdgeLink PC and gives its reply, which EdgeLink PC writes to
    /// the output file. A transaction EdgeLink PC does not finish within the request timeout, or
    /// that it cannot be started for, gives the reply of a transaction not completed.
    /// </summary>
    public class EdgeLinkInteractionActivity : IResultActivity<string>
    {
        public string Execute()
        {
            try
            {
                var startInfo = new ProcessStartInfo(EdgeLinkPcPath(), BuildTransactionCommand())
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (var process = Process.Start(startInfo))
                {
                    // A timeout of zero or less becomes -1, which waits without limit.
                    var timeout = CyraVelConfiguration.RequestTimeoutMilliseconds > 0 ? CyraVelConfiguration.RequestTimeoutMilliseconds : -1;
                    if (!process.WaitForExit(timeout))
                    {
                        // Killed so a hung EdgeLink PC is not left running.
                        process.Kill();
                        return NotCompleted("EdgeLink PC did not answer in time.");
                    }
                }

                return File.ReadAllText(OutputFileName);
            }
            catch (Exception ex) when (ex is Win32Exception || ex is IOException)
            {
                return NotCompleted(Resources.EdgeLinkPcUnableToConnectDescriptionText + " " + ex.Message);
            }
            finally
            {
                // File.Delete does not throw for a missing file, but it does throw when
                // OutputFileName is null.
                File.Delete(OutputFileName);
            }
        }

        /// <summary>
        /// The transaction's parameters with the output file added.
        /// </summary>
        private string BuildTransactionCommand()
        {
            // The quotes keep a path with spaces as one argument.
            return EdgeLinkPcTransactionCommand + " \"/OUTPUTFILE:" + OutputFileName + "\"";
        }

        private static string EdgeLinkPcPath()
        {
            if (!string.IsNullOrEmpty(CyraVelConfiguration.EdgeLinkPcPath))
            {
                return CyraVelConfiguration.EdgeLinkPcPath;
            }

            var installDirectory = Environment.Is64BitOperatingSystem ? Resources.EdgeLinkDefault64BitInstallDirectory : Resources.EdgeLinkDefault32BitInstallDirectory;
            return Path.Combine(installDirectory, "EdgeLinkPC.exe");
        }

        private static string NotCompleted(string description)
        {
            // The reply takes the form "code~description".
            return (int)EdgeLinkResponseCode.TransactionNotCompleted + "~" + description;
        }

        /// <summary>
        /// The transaction's parameters as EdgeLink PC takes them on its command line.
        /// </summary>
        public string EdgeLinkPcTransactionCommand { get; set; }

        /// <summary>
        /// The file EdgeLink PC writes its reply to.
        /// </summary>
        public string OutputFileName { get; set; }
    }
}
