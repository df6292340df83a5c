using System.Diagnostics;
using CyraVel.Activities.Support;

namespace CyraVel.Activities.TSTracing
{
    /// <summary>
    /// Traces the method that creates it: its entry is written to the plug-in's message log.
    /// </summary>
    public class TSMethodTracer
    {
        public TSMethodTracer()
        {
            var method = new StackFrame(1).GetMethod();
            Log.LogDebugMessage("Trace", string.Format("{0}.{1}", method.DeclaringType.Name, method.Name));
        }
    }
}
