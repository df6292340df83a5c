using CyraVel.Activities.Helpers.Converters;
using CyraVel.Activities.LineDisplay;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.Singleton;
using CyraVel.Data.Database;
using CyraVel.Services.Invocation;
using CyraVel.Services.InvocationModels;

namespace CyraVel.Activities.Hooks.Helpers
{
    /// <summary>
    /// Execute does nothing; running this activity has no effect.
    /// </summary>
    public class InitializeLineDisplayActivity : IVoidActivity
    {
        public void Execute()
        {
        }
    }
}
