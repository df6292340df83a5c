/*
 * Starts the EdgeLink device setup, but only when KillActiveProcess returns false for the
 * device-management process. Any exception from either step is logged and not rethrown, so Execute
 * never fails toward its caller.
 */
using Microsoft.PointOfService;
using System;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Activities.Support.Services;
using CyraVel.Data.Enums;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using CyraVel.Configuration.Logging;

namespace CyraVel.Activities.Eft.Helpers
{
    public class StartRCMProcessActivity : IVoidActivity
    {
        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public void Execute()
        {
            try
            {
                // When KillActiveProcess returns true, no setup request is sent.
                if (!KillRCMProcessActivity.KillActiveProcess("EdgeLinkDeviceManagementApp"))
                    RunDeviceSetup();
            }
            catch (Exception ex)
            {
                // Write to log file
                ex.Log(nameof(KillRCMProcessActivity) + " Execute");
            }

        }

        private bool KillRCMAppProcess()
        {
            return KillRCMProcessActivity.KillActiveProcess("EdgeLinkDeviceManagementApp");
        }

        public void RunDeviceSetup()
        {
            // The request goes through the single shared EdgeLinkServices instance.
            EdgeLinkServices.GetInstance().SendRequest();
        }
    }
}
