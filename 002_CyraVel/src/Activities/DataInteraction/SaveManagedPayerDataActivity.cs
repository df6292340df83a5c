using CyraVel.Activities.Support;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Saves a card on file to the store database.
    /// </summary>
    public class SaveManagedPayerDataActivity : IVoidActivity
    {
        public ManagedPayerDataEntity ManagedPayerData { get; set; }

        public void Execute()
        {
            ManagedPayerData.Save();
        }
    }
}
